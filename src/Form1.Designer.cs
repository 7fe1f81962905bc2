namespace ImportToAccess
{
    partial class Form1
    {
        /// <summary>
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清除任何使用中的資源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 設計工具產生的程式碼

        private void InitializeComponent()
        {
            this.folderLabel = new System.Windows.Forms.Label();
            this.folderBox = new System.Windows.Forms.TextBox();
            this.dbLabel = new System.Windows.Forms.Label();
            this.dbBox = new System.Windows.Forms.TextBox();
            this.wuyanRadio = new System.Windows.Forms.RadioButton();
            this.qiyanRadio = new System.Windows.Forms.RadioButton();
            this.startButton = new System.Windows.Forms.Button();
            pBar = new System.Windows.Forms.ProgressBar();
            result = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // folderLabel
            // 
            this.folderLabel.AutoSize = true;
            this.folderLabel.Location = new System.Drawing.Point(12, 15);
            this.folderLabel.Name = "folderLabel";
            this.folderLabel.Text = "XML 資料夾：";
            // 
            // folderBox
            // 
            this.folderBox.Location = new System.Drawing.Point(110, 12);
            this.folderBox.Name = "folderBox";
            this.folderBox.Size = new System.Drawing.Size(300, 22);
            this.folderBox.TabIndex = 0;
            // 
            // dbLabel
            // 
            this.dbLabel.AutoSize = true;
            this.dbLabel.Location = new System.Drawing.Point(12, 45);
            this.dbLabel.Name = "dbLabel";
            this.dbLabel.Text = "資料庫檔案：";
            // 
            // dbBox
            // 
            this.dbBox.Location = new System.Drawing.Point(110, 42);
            this.dbBox.Name = "dbBox";
            this.dbBox.Size = new System.Drawing.Size(300, 22);
            this.dbBox.TabIndex = 1;
            // 
            // wuyanRadio
            // 
            this.wuyanRadio.Checked = true;
            this.wuyanRadio.Location = new System.Drawing.Point(110, 72);
            this.wuyanRadio.Name = "wuyanRadio";
            this.wuyanRadio.Size = new System.Drawing.Size(60, 20);
            this.wuyanRadio.TabIndex = 2;
            this.wuyanRadio.TabStop = true;
            this.wuyanRadio.Text = "五言";
            // 
            // qiyanRadio
            // 
            this.qiyanRadio.Location = new System.Drawing.Point(180, 72);
            this.qiyanRadio.Name = "qiyanRadio";
            this.qiyanRadio.Size = new System.Drawing.Size(60, 20);
            this.qiyanRadio.TabIndex = 3;
            this.qiyanRadio.Text = "七言";
            // 
            // startButton
            // 
            this.startButton.Location = new System.Drawing.Point(110, 102);
            this.startButton.Name = "startButton";
            this.startButton.Size = new System.Drawing.Size(100, 28);
            this.startButton.TabIndex = 4;
            this.startButton.Text = "開始匯入";
            this.startButton.Click += new System.EventHandler(this.startButton_Click);
            // 
            // pBar
            // 
            pBar.Location = new System.Drawing.Point(12, 142);
            pBar.Name = "pBar";
            pBar.Size = new System.Drawing.Size(398, 23);
            pBar.Visible = false;
            // 
            // result
            // 
            result.AutoSize = true;
            result.Location = new System.Drawing.Point(12, 175);
            result.Name = "result";
            // 
            // Form1
            // 
            this.ClientSize = new System.Drawing.Size(424, 201);
            this.Controls.Add(this.folderLabel);
            this.Controls.Add(this.folderBox);
            this.Controls.Add(this.dbLabel);
            this.Controls.Add(this.dbBox);
            this.Controls.Add(this.wuyanRadio);
            this.Controls.Add(this.qiyanRadio);
            this.Controls.Add(this.startButton);
            this.Controls.Add(pBar);
            this.Controls.Add(result);
            this.Name = "Form1";
            this.Text = "匯入資料庫";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label folderLabel;
        private System.Windows.Forms.TextBox folderBox;
        private System.Windows.Forms.Label dbLabel;
        private System.Windows.Forms.TextBox dbBox;
        private System.Windows.Forms.RadioButton wuyanRadio;
        private System.Windows.Forms.RadioButton qiyanRadio;
        private System.Windows.Forms.Button startButton;
        public static System.Windows.Forms.ProgressBar pBar;
        public static System.Windows.Forms.Label result;
    }
}
