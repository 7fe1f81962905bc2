/*
 * Copies both text boxes into Program's static paths and the radio choice into wuyan, then calls
 * Program.StartImport, which runs inside the click.
 */
using System;
using System.Windows.Forms;

namespace ImportToAccess
{
    public partial class Form1 : Form
    {
        /* 五言匯入 FullTable，七言匯入 QFullTable */
        public static bool wuyan = true;

        public Form1()
        {
            InitializeComponent();
        }

        private void startButton_Click(object sender, EventArgs e)
        {
            Program.folderPath = folderBox.Text;
            Program.dbPath = dbBox.Text;
            wuyan = wuyanRadio.Checked;
            Program.StartImport();
        }
    }
}
