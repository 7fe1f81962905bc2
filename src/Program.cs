/*
 * Imports XML analysis reports from a folder into one table of an Access database through the ACE
 * OLE DB provider, one row per file. Main only starts the Windows Forms UI; StartImport then runs
 * StartImport_Wuyan or StartImport_Qiyan depending on Form1.wuyan. The chosen routine loads the
 * whole target table and walks every *.xml file. For each file, the Get… helpers fill a dictionary
 * that maps column names to XML nodes found at fixed paths. Each node's text is written into a new
 * row, with percentages turned into fractions and NaN into -1, and the row is inserted before the
 * next file is read. The static folderPath and dbPath must be set before an import starts, and
 * Form1's progress bar and status label are updated as it runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Xml;
using System.Data;
using System.IO;
using System.Globalization;

namespace ImportToAccess
{
    /// <summary>
    /// All members are static; the two path fields are the only shared state, and both import
    /// routines read them.
    /// </summary>
    class Program
    {
        /**
         * 取得基本資料
         */
        static Dictionary<string, XmlNode> GetBasic(XmlDocument doc, ref Dictionary<string, XmlNode> q)
        {
            // Looks up the report's header elements directly under /root. SelectSingleNode returns
            // null for an absent element, and that null is still added, so the import loop later
            // meets it and leaves the column unset. Both routines feed their tables through this
            // method, so these keys must exist as column names in QFullTable and in FullTable.
            XmlNode title = doc.SelectSingleNode("/root/title");
            XmlNode author = doc.SelectSingleNode("/root/author");
            XmlNode firstsentence = doc.SelectSingleNode("/root/firstsentence");
            XmlNode yunshu = doc.SelectSingleNode("/root/yunshu");
            XmlNode yunmulist = doc.SelectSingleNode("/root/yunmulist");
            XmlNode liancount = doc.SelectSingleNode("/root/liancount");
            XmlNode sentencecount = doc.SelectSingleNode("/root/sentencecount");
            XmlNode shengdiao_seq = doc.SelectSingleNode("/root/shengdiao_seq");
            XmlNode vid = doc.SelectSingleNode("/root/vid");
            XmlNode zimu_seq = doc.SelectSingleNode("/root/zimu_seq");
            XmlNode yunmu_seq = doc.SelectSingleNode("/root/yunmu_seq");
            
            // Dictionary.Add throws on a repeated key. These keys differ from every key the other
            // helpers add, so each routine can call all its helpers on one dictionary without
            // collision.
            q.Add("詩題", title);
            q.Add("作者", author);
            q.Add("首句", firstsentence);
            q.Add("韻書", yunshu);
            q.Add("押韻", yunmulist);
            q.Add("聯數", liancount);
            q.Add("句數", sentencecount);
            q.Add("聲調順序", shengdiao_seq);
            q.Add("字母順序", zimu_seq);
            q.Add("韻母順序", yunmu_seq);
            q.Add("序號", vid);
            // Returns the same dictionary it was given, filled in place; both routines ignore the
            // return value and rely on the ref argument.
            return q;
        }
        /* 開始匯入 */
        public static string folderPath = "";
        /// <summary>
        /// folderPath is the folder scanned for *.xml reports, top level only, because GetFiles is
        /// called without a search option. A relative dbPath is resolved against the application's
        /// base directory, while Path.Combine keeps an absolute one as it is.
        /// </summary>
        public static string dbPath = "";
        /// <summary>
        /// Windows Forms needs a single-threaded apartment on the UI thread. Main itself runs no
        /// import; it only shows Form1.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new Form1());
        }

        public static void StartImport()
        {
            // Form1.wuyan chooses the routine, and with it the target table (FullTable or
            // QFullTable) and the set of helpers that fill the row. Both routines share the same
            // conversion and insert steps.
            if (Form1.wuyan) { StartImport_Wuyan(); }
            else { StartImport_Qiyan(); }
       
        }

        /// <summary>
        /// Reads every report in folderPath into QFullTable, one row per file, with columns from
        /// GetBasic, GetQL and GetNewQL. Files are inserted one at a time. If a file raises an
        /// uncaught error, such as unreadable XML, the import stops there, rows from earlier files
        /// stay in the database, and the success text is not shown.
        /// </summary>
        public static void StartImport_Qiyan()
        {
            // Connect With Database
            OleDbConnectionStringBuilder sb = new OleDbConnectionStringBuilder();
            // The ACE OLE DB 12.0 provider must be registered on the machine, otherwise Open below
            // fails.
            sb.Provider = "Microsoft.ACE.OLEDB.12.0";
            sb.DataSource = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, dbPath);
            using (OleDbConnection con = new OleDbConnection())
            {
                con.ConnectionString = sb.ConnectionString;
                con.Open();
                // Selecting every column loads the whole table, and the command builder later
                // derives its INSERT and UPDATE statements from this same query.
                OleDbCommand command = new OleDbCommand("Select * FROM QFullTable", con);
                OleDbDataAdapter adapter = new OleDbDataAdapter(command);
                // AddWithKey brings the table's primary key into the DataSet schema.
                // OleDbCommandBuilder needs that key to generate the update command requested
                // below. The key also makes Rows.Add reject a row that duplicates a loaded key.
                adapter.MissingSchemaAction = MissingSchemaAction.AddWithKey;
                DirectoryInfo folder = new DirectoryInfo(folderPath);
                FileInfo[] fileList = folder.GetFiles("*.xml");
                // The bar is sized before any file is read, so Maximum equals the file count and
                // the per-file increment ends exactly at the top. With no files the loop is
                // skipped and only the success text follows.
                FormBegin(fileList.Count());
                DataSet datasource = new DataSet();
                // Fill copies all existing rows into memory; each new row is added to this copy
                // and pushed back to the database file by file.
                adapter.Fill(datasource, "QFullTable");

                //   讀取XML文件
                foreach (FileInfo file in fileList)
                {
                    // Incremented before the file is loaded, so the bar counts files started, not
                    // files finished.
                    Form1.pBar.Value += 1;
                    XmlDocument doc = new XmlDocument();
                    doc.Load(file.FullName);
                    // A fresh dictionary per file keeps the previous report's nodes out of this
                    // row and lets Add accept the same column names again.
                    Dictionary<string, XmlNode> q = new Dictionary<string, XmlNode>();

                    //   資訊取得
                    GetBasic(doc, ref q);
                    // GetQL and GetNewQL add their metric groups to the dictionary after the
                    // header fields. Call order does not matter for the row, since each key only
                    // names its own column.
                    GetQL(doc, ref q);
                    GetNewQL(doc, ref q);
                    // NewRow gives a detached row holding the columns' default values, so any
                    // column not written below keeps its default (DBNull unless the schema sets
                    // one).
                    DataRow newrow = datasource.Tables["QFullTable"].NewRow();
                    foreach (KeyValuePair<string, XmlNode> p in q)
                    {
                        // Everything for one field sits in this try. A null node from a missing
                        // element, a key with no matching column, a value the column cannot take,
                        // or a percentage that fails to parse is swallowed. The loop then moves on
                        // with that column left as it was.
                        try
                        {
                            XmlNode node = p.Value;
                            XmlNodeReader reader = new XmlNodeReader(node);
                            string field = p.Key;
                            // Read walks the element and all its descendants, and each node with
                            // non-empty text (normally the single text child) is written. If
                            // several such nodes are present, the last one wins.
                            while (reader.Read())
                            {
                                // Skips the element nodes themselves, whose Value is empty, so an
                                // empty element writes nothing and the column keeps its default.
                                if (reader.Value != "")
                                {
                                    // -2 is a sentinel meaning "store the raw text", and the two
                                    // checks below replace it with a number. A percentage that
                                    // itself comes out as -2 (text "-200%") also falls through to
                                    // the text branch.
                                    double number = -2;
                                    // Only trailing percent signs and spaces are trimmed. For
                                    // example, "85.5 %" becomes "85.5", parses to 85.5 and is
                                    // stored as 0.855. Leading white space is left for
                                    // Double.Parse, which accepts it by default.
                                    if (reader.Value.Contains("%"))
                                    {
                                        // The reports are a fixed data format: they are parsed
                                        // in the invariant culture, whatever the machine's settings.
                                        number = Double.Parse(reader.Value.TrimEnd(new char[] { '%', ' ' }), CultureInfo.InvariantCulture) / 100;
                                    }
                                    // Checked after the percentage step, so "NaN%" still ends as
                                    // -1: the invariant culture parses "NaN" to double.NaN,
                                    // dividing by 100 keeps NaN, and this branch overwrites it.
                                    // Any text containing NaN becomes -1, with or without a
                                    // percent sign.
                                    if (reader.Value.Contains("NaN"))
                                    {
                                        number = -1;
                                    }
                                    // A converted value goes into the column as a double. Other
                                    // text, such as an unqualified count, is handed over as a
                                    // string for the DataRow to convert to the column's type, and
                                    // a value that type cannot take throws into the catch.
                                    if (number == -2) { newrow[field] = reader.Value; }
                                    else { newrow[field] = number; }
                                }
                            }
                        }
                        catch
                        {
                        }
                    }
                    // Adding the row checks it against the loaded schema. A row that breaks a
                    // constraint, such as a duplicate primary key, throws here, outside the
                    // per-field try, and ends the import.
                    datasource.Tables["QFullTable"].Rows.Add(newrow);
                    // Prints the row state, which is Added after Rows.Add; that state is what
                    // makes the following Update send an INSERT for this row.
                    Console.WriteLine(newrow.RowState);
                    // The builder attaches to the adapter and supplies the INSERT during Update,
                    // because no InsertCommand is set explicitly. GetUpdateCommand needs the key
                    // columns loaded by AddWithKey and throws without them.
                    OleDbCommandBuilder myBuilder = new OleDbCommandBuilder(adapter);
                    adapter.UpdateCommand = myBuilder.GetUpdateCommand();
                    // Update sends only changed rows and then accepts them, so rows loaded by Fill
                    // and rows inserted for earlier files are not sent again; each file costs one
                    // INSERT.
                    adapter.Update(datasource.Tables["QFullTable"]);
                }
                con.Close();
                con.Dispose();
            }
            // Reached only when every file has been inserted, because any exception escaping the
            // loop leaves the method before this line.
            FormSuccess();
        }

        /// <summary>
        /// Follows the same flow as StartImport_Qiyan, but the rows go to FullTable. Each row is
        /// built from GetBasic plus nine further helpers, and each helper uses its own key prefix,
        /// so no keys collide in the shared dictionary.
        /// </summary>
        public static void StartImport_Wuyan()
        {
            // Connect With Database
            OleDbConnectionStringBuilder sb = new OleDbConnectionStringBuilder();
            sb.Provider = "Microsoft.ACE.OLEDB.12.0";
            sb.DataSource = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, dbPath);
            using (OleDbConnection con = new OleDbConnection())
            {
                con.ConnectionString = sb.ConnectionString;
                con.Open();
                // The table name must agree in this query, in Fill and in every later lookup of
                // datasource.Tables; all the uses in this method say FullTable.
                OleDbCommand command = new OleDbCommand("Select * FROM FullTable", con);
                OleDbDataAdapter adapter = new OleDbDataAdapter(command);
                adapter.MissingSchemaAction = MissingSchemaAction.AddWithKey;
                DirectoryInfo folder = new DirectoryInfo(folderPath);
                FileInfo[] fileList = folder.GetFiles("*.xml");
                FormBegin(fileList.Count());
                DataSet datasource = new DataSet();
                adapter.Fill(datasource, "FullTable");

                //   讀取XML文件
                foreach (FileInfo file in fileList)
                {
                    // Each file adds one row. The bar step, the dictionary and the row are handled
                    // exactly as in StartImport_Qiyan.
                    Form1.pBar.Value += 1;
                    XmlDocument doc = new XmlDocument();
                    doc.Load(file.FullName);
                    Dictionary<string, XmlNode> q = new Dictionary<string, XmlNode>();

                    //   資訊取得
                    GetBasic(doc, ref q);
                    // Helper order has no effect on the row, because keys only pick columns. Their
                    // prefixes (沈約_, 元兢_, 元兢調_, 二四字不同_, 第四字_, 五言略頌_, 新五言略頌_, 十字內…, 五字內…) keep them
                    // apart.
                    GetSY(doc, ref q);
                    GetYJ(doc, ref q);
                    GetYJT(doc, ref q);
                    GetLT(doc, ref q);
                    GetFourth(doc, ref q);
                    GetWL(doc, ref q);
                    GetNewWL(doc, ref q);
                    GetYunnew10(doc, ref q);
                    GetYunnew5(doc, ref q);
                    DataRow newrow = datasource.Tables["FullTable"].NewRow();
                    foreach (KeyValuePair<string, XmlNode> p in q)
                    {
                        try
                        {
                            XmlNode node = p.Value;
                            XmlNodeReader reader = new XmlNodeReader(node);
                            string field = p.Key;
                            while (reader.Read())
                            {
                                if (reader.Value != "")
                                {
                                    // Same conversion as in StartImport_Qiyan: text stays text, a
                                    // value with % becomes a fraction ("40%" gives 0.4), and
                                    // anything containing NaN becomes -1.
                                    double number = -2;
                                    if (reader.Value.Contains("%"))
                                    {
                                        // Parsed in the invariant culture, so a dot is the decimal
                                        // separator and a comma is read as a group separator.
                                        number = Double.Parse(reader.Value.TrimEnd(new char[] { '%', ' ' }), CultureInfo.InvariantCulture) / 100;
                                    }
                                    if (reader.Value.Contains("NaN"))
                                    {
                                        number = -1;
                                    }
                                    if (number == -2) { newrow[field] = reader.Value; }
                                    else { newrow[field] = number; }
                                }
                            }
                        }
                        catch
                        {
                        }
                    }
                    // As in the other routine, a constraint failure here or an error from Update
                    // below ends the import, and the earlier files stay saved.
                    datasource.Tables["FullTable"].Rows.Add(newrow);
                    Console.WriteLine(newrow.RowState);
                    OleDbCommandBuilder myBuilder = new OleDbCommandBuilder(adapter);
                    adapter.UpdateCommand = myBuilder.GetUpdateCommand();
                    adapter.Update(datasource.Tables["FullTable"]);
                }
                con.Close();
                con.Dispose();
            }
            FormSuccess();
        }

        /// <summary>
        /// Resets and shows Form1's static progress bar for count files and sets the status text.
        /// Value is reset first, so a bar left full by a previous import starts empty.
        /// </summary>
        public static void FormBegin(int count)
        {
            Form1.pBar.Value = 0;
            Form1.pBar.Maximum = count;
            Form1.pBar.Show();
            Form1.result.Text = "匯入中…";
        }

        /// <summary>
        /// Sets the finished message and leaves the bar visible at its final value.
        /// </summary>
        public static void FormSuccess()
        {
            Form1.result.Text = "完成！";
        }

        /**
         * 取得沈約資料
         */
        private static Dictionary<string, XmlNode> GetSY(XmlDocument doc, ref Dictionary<string, XmlNode> q)
        {
            // Adds ten entries, two for each of the five checks under /root/sy: the
            // unqualifiedcount node and the qualifiedpercentage node. The paths are absolute, so
            // an element missing from a report yields a null node that the import loop drops,
            // leaving that column unset.
            XmlNode sy_pt1_rw = doc.SelectSingleNode("/root/sy/pingtou1/unqualifiedcount");
            XmlNode sy_pt1_pr = doc.SelectSingleNode("/root/sy/pingtou1/qualifiedpercentage");
            XmlNode sy_pt2_rw = doc.SelectSingleNode("/root/sy/pingtou2/unqualifiedcount");
            XmlNode sy_pt2_pr = doc.SelectSingleNode("/root/sy/pingtou2/qualifiedpercentage");
            XmlNode sy_sw_rw = doc.SelectSingleNode("/root/sy/shangwei/unqualifiedcount");
            XmlNode sy_sw_pr = doc.SelectSingleNode("/root/sy/shangwei/qualifiedpercentage");
            XmlNode sy_fy_rw = doc.SelectSingleNode("/root/sy/fengyao/unqualifiedcount");
            XmlNode sy_fy_pr = doc.SelectSingleNode("/root/sy/fengyao/qualifiedpercentage");
            XmlNode sy_hx_rw = doc.SelectSingleNode("/root/sy/hexi/unqualifiedcount");
            XmlNode sy_hx_pr = doc.SelectSingleNode("/root/sy/hexi/qualifiedpercentage");
            // Keys are FullTable column names. Each _不合格次數 key takes the count node, and each _合格率
            // key takes the percentage node, which the import loop turns into a fraction when its
            // text carries a % sign.
            q.Add("沈約_無平頭一_不合格次數", sy_pt1_rw);
            q.Add("沈約_無平頭一_合格率", sy_pt1_pr);
            q.Add("沈約_無平頭二_不合格次數", sy_pt2_rw);
            q.Add("沈約_無平頭二_合格率", sy_pt2_pr);
            q.Add("沈約_無上尾_不合格次數", sy_sw_rw);
            q.Add("沈約_無上尾_合格率", sy_sw_pr);
            q.Add("沈約_無蜂腰_不合格次數", sy_fy_rw);
            q.Add("沈約_無蜂腰_合格率", sy_fy_pr);
            q.Add("沈約_無鶴膝_不合格次數", sy_hx_rw);
            q.Add("沈約_無鶴膝_合格率", sy_hx_pr);
            return q;
        }

        /**
         * 取得元兢資料
         */
        private static Dictionary<string, XmlNode> GetYJ(XmlDocument doc, ref Dictionary<string, XmlNode> q)
        {
            // Uses the same ten-entry layout as GetSY, but reads from /root/yj and keys with the
            // 元兢_ prefix; the two helpers differ only in source element and column prefix.
            XmlNode yj_pt1_rw = doc.SelectSingleNode("/root/yj/pingtou1/unqualifiedcount");
            XmlNode yj_pt1_pr = doc.SelectSingleNode("/root/yj/pingtou1/qualifiedpercentage");
            XmlNode yj_pt2_rw = doc.SelectSingleNode("/root/yj/pingtou2/unqualifiedcount");
            XmlNode yj_pt2_pr = doc.SelectSingleNode("/root/yj/pingtou2/qualifiedpercentage");
            XmlNode yj_sw_rw = doc.SelectSingleNode("/root/yj/shangwei/unqualifiedcount");
            XmlNode yj_sw_pr = doc.SelectSingleNode("/root/yj/shangwei/qualifiedpercentage");
            XmlNode yj_fy_rw = doc.SelectSingleNode("/root/yj/fengyao/unqualifiedcount");
            XmlNode yj_fy_pr = doc.SelectSingleNode("/root/yj/fengyao/qualifiedpercentage");
            XmlNode yj_hx_rw = doc.SelectSingleNode("/root/yj/hexi/unqualifiedcount");
            XmlNode yj_hx_pr = doc.SelectSingleNode("/root/yj/hexi/qualifiedpercentage");
            q.Add("元兢_無平頭一_不合格次數", yj_pt1_rw);
            q.Add("元兢_無平頭一_合格率", yj_pt1_pr);
            q.Add("元兢_無平頭二_不合格次數", yj_pt2_rw);
            q.Add("元兢_無平頭二_合格率", yj_pt2_pr);
            q.Add("元兢_無上尾_不合格次數", yj_sw_rw);
            q.Add("元兢_無上尾_合格率", yj_sw_pr);
            q.Add("元兢_無蜂腰_不合格次數", yj_fy_rw);
            q.Add("元兢_無蜂腰_合格率", yj_fy_pr);
            q.Add("元兢_無鶴膝_不合格次數", yj_hx_rw);
            q.Add("元兢_無鶴膝_合格率", yj_hx_pr);
            return q;
        }

        /**
         * 取得元兢律資料
         */
        private static Dictionary<string, XmlNode> GetYJT(XmlDocument doc, ref Dictionary<string, XmlNode> q)
        {
            // Reads fifteen entries from /root/yjt. Most checks give a count and a percentage;
            // nian2_four also gives naturalqualified, which is stored in the _自然合格率 column.
            XmlNode yjt_dj_rw = doc.SelectSingleNode("/root/yjt/nian2/unqualifiedcount");
            XmlNode yjt_dj_pr = doc.SelectSingleNode("/root/yjt/nian2/qualifiedpercentage");
            XmlNode yjt_xn_rw = doc.SelectSingleNode("/root/yjt/nian2_same/unqualifiedcount");
            XmlNode yjt_xn_pr = doc.SelectSingleNode("/root/yjt/nian2_same/qualifiedpercentage");
            XmlNode yjt_sj_rw = doc.SelectSingleNode("/root/yjt/nian2_four/unqualifiedcount");
            XmlNode yjt_sj_pr = doc.SelectSingleNode("/root/yjt/nian2_four/qualifiedpercentage");
            XmlNode yjt_sj_pr_nat = doc.SelectSingleNode("/root/yjt/nian2_four/naturalqualified");
            XmlNode yjt_hhy_rw = doc.SelectSingleNode("/root/yjt/changehead/unqualifiedcount");
            XmlNode yjt_hhy_pr = doc.SelectSingleNode("/root/yjt/changehead/qualifiedpercentage");
            XmlNode yjt_hy_rw = doc.SelectSingleNode("/root/yjt/huwaist/unqualifiedcount");
            XmlNode yjt_hy_pr = doc.SelectSingleNode("/root/yjt/huwaist/qualifiedpercentage");
            XmlNode yjt_hy_pzl_rw = doc.SelectSingleNode("/root/yjt/huwaist_pingzhe/unqualifiedcount");
            XmlNode yjt_hy_pzl_pr = doc.SelectSingleNode("/root/yjt/huwaist_pingzhe/qualifiedpercentage");
            XmlNode yjt_hy_pzl_ppno_rw = doc.SelectSingleNode("/root/yjt/huwaist_pingzhe_ping_not_ok/unqualifiedcount");
            XmlNode yjt_hy_pzl_ppno_pr = doc.SelectSingleNode("/root/yjt/huwaist_pingzhe_ping_not_ok/qualifiedpercentage");
            // nian2 feeds the 相對 columns and nian2_same feeds the 相黏 columns. Swapping these paths
            // would store each figure under the other heading without any error.
            q.Add("元兢調_拈二相對_不合格次數", yjt_dj_rw);
            q.Add("元兢調_拈二相對_合格率", yjt_dj_pr);
            q.Add("元兢調_拈二相黏_不合格次數", yjt_xn_rw);
            q.Add("元兢調_拈二相黏_合格率", yjt_xn_pr);
            q.Add("元兢調_拈二四句黏對_不合格次數", yjt_sj_rw);
            q.Add("元兢調_拈二四句黏對_合格率", yjt_sj_pr);
            q.Add("元兢調_拈二四句黏對_自然合格率", yjt_sj_pr_nat);
            q.Add("元兢調_換頭一_不合格次數", yjt_hhy_rw);
            q.Add("元兢調_換頭一_合格率", yjt_hhy_pr);
            q.Add("元兢調_護腰_不合格次數", yjt_hy_rw);
            q.Add("元兢調_護腰_合格率", yjt_hy_pr);
            q.Add("元兢調_護腰_平仄律_可同平_不合格次數", yjt_hy_pzl_rw);
            // This key and the one for the 不可同平 variant end in 合格律 rather than 合格率, and they are
            // used as column names exactly as written. A table without columns of that spelling
            // makes the per-field catch drop both values.
            q.Add("元兢調_護腰_平仄律_可同平_合格律", yjt_hy_pzl_pr);
            q.Add("元兢調_護腰_平仄律_不可同平_不合格次數", yjt_hy_pzl_ppno_rw);
            q.Add("元兢調_護腰_平仄律_不可同平_合格律", yjt_hy_pzl_ppno_pr);

            return q;
        }

        /**
         * 取得二四字不同資料
         */
        private static Dictionary<string, XmlNode> GetLT(XmlDocument doc, ref Dictionary<string, XmlNode> q)
        {
            // Reads the four checks under /root/lt as a count and a percentage each, eight entries
            // in all; the _ping elements feed the 可同平 columns.
            XmlNode lt_fs_rw = doc.SelectSingleNode("/root/lt/foursheng/unqualifiedcount");
            XmlNode lt_fs_pr = doc.SelectSingleNode("/root/lt/foursheng/qualifiedpercentage");
            XmlNode lt_fs_ping_rw = doc.SelectSingleNode("/root/lt/foursheng_ping/unqualifiedcount");
            XmlNode lt_fs_ping_pr = doc.SelectSingleNode("/root/lt/foursheng_ping/qualifiedpercentage");
            XmlNode lt_pz_rw = doc.SelectSingleNode("/root/lt/pingzhe/unqualifiedcount");
            XmlNode lt_pz_pr = doc.SelectSingleNode("/root/lt/pingzhe/qualifiedpercentage");
            XmlNode lt_pz_ping_rw = doc.SelectSingleNode("/root/lt/pingzhe_ping/unqualifiedcount");
            XmlNode lt_pz_ping_pr = doc.SelectSingleNode("/root/lt/pingzhe_ping/qualifiedpercentage");
            q.Add("二四字不同_四聲律_不合格次數", lt_fs_rw);
            q.Add("二四字不同_四聲律_合格率", lt_fs_pr);
            q.Add("二四字不同_四聲律_可同平_不合格次數", lt_fs_ping_rw);
            q.Add("二四字不同_四聲律_可同平_合格率", lt_fs_ping_pr);
            q.Add("二四字不同_平仄律_不合格次數", lt_pz_rw);
            q.Add("二四字不同_平仄律_合格率", lt_pz_pr);
            q.Add("二四字不同_平仄律_可同平_不合格次數", lt_pz_ping_rw);
            q.Add("二四字不同_平仄律_可同平_合格率", lt_pz_ping_pr);
            return q;
        }

        /**
         * 取得第四字資料
         */
        private static Dictionary<string, XmlNode> GetFourth(XmlDocument doc, ref Dictionary<string, XmlNode> q)
        {

            // Reads /root/fourth with the same shape as the nian2 part of GetYJT: nian4 feeds 相對,
            // nian4_same feeds 相黏, and nian4_four adds a naturalqualified value, seven entries in
            // all.
            XmlNode fourth_nian4_rw = doc.SelectSingleNode("/root/fourth/nian4/unqualifiedcount");
            XmlNode fourth_nian4_pr = doc.SelectSingleNode("/root/fourth/nian4/qualifiedpercentage");
            XmlNode fourth_nian4_xiang_rw = doc.SelectSingleNode("/root/fourth/nian4_same/unqualifiedcount");
            XmlNode fourth_nian4_xiang_pr = doc.SelectSingleNode("/root/fourth/nian4_same/qualifiedpercentage");
            XmlNode fourth_nian4_four_rw = doc.SelectSingleNode("/root/fourth/nian4_four/unqualifiedcount");
            XmlNode fourth_nian4_four_pr = doc.SelectSingleNode("/root/fourth/nian4_four/qualifiedpercentage");
            XmlNode fourth_nian4_four_nat = doc.SelectSingleNode("/root/fourth/nian4_four/naturalqualified");
            q.Add("第四字_相對_不合格次數", fourth_nian4_rw);
            q.Add("第四字_相對_合格率", fourth_nian4_pr);
            q.Add("第四字_相黏_不合格次數", fourth_nian4_xiang_rw);
            q.Add("第四字_相黏_合格率", fourth_nian4_xiang_pr);
            q.Add("第四字_四句黏對_不合格次數", fourth_nian4_four_rw);
            q.Add("第四字_四句黏對_合格率", fourth_nian4_four_pr);
            q.Add("第四字_四句黏對_自然合格率", fourth_nian4_four_nat);
            return q;
        }
        /**
         * 取得五言略頌資料
         */
        private static Dictionary<string, XmlNode> GetWL(XmlDocument doc, ref Dictionary<string, XmlNode> q)
        {
            // Reads thirteen entries from /root/wl. Three four-line checks (nian2_four,
            // nian4_four, nian2_nian4_four) give a count, a percentage and a natural rate each,
            // then changehead and shangwei give a count and a percentage each.
            XmlNode wl_nian2_four_rw = doc.SelectSingleNode("/root/wl/nian2_four/unqualifiedcount");
            XmlNode wl_nian2_four_pr = doc.SelectSingleNode("/root/wl/nian2_four/qualifiedpercentage");
            XmlNode wl_nian2_four_nat = doc.SelectSingleNode("/root/wl/nian2_four/naturalqualified");
            XmlNode wl_nian4_four_rw = doc.SelectSingleNode("/root/wl/nian4_four/unqualifiedcount");
            XmlNode wl_nian4_four_pr = doc.SelectSingleNode("/root/wl/nian4_four/qualifiedpercentage");
            XmlNode wl_nian4_four_nat = doc.SelectSingleNode("/root/wl/nian4_four/naturalqualified");
            XmlNode wl_N24_four_rw = doc.SelectSingleNode("/root/wl/nian2_nian4_four/unqualifiedcount");
            XmlNode wl_N24_four_pr = doc.SelectSingleNode("/root/wl/nian2_nian4_four/qualifiedpercentage");
            XmlNode wl_N24_four_nat = doc.SelectSingleNode("/root/wl/nian2_nian4_four/naturalqualified");
            XmlNode wl_hhy_rw = doc.SelectSingleNode("/root/wl/changehead/unqualifiedcount");
            XmlNode wl_hhy_pr = doc.SelectSingleNode("/root/wl/changehead/qualifiedpercentage");
            XmlNode wl_sw_rw = doc.SelectSingleNode("/root/wl/shangwei/unqualifiedcount");
            XmlNode wl_sw_pr = doc.SelectSingleNode("/root/wl/shangwei/qualifiedpercentage");
            q.Add("五言略頌_拈二_四句黏對_不合格次數", wl_nian2_four_rw);
            q.Add("五言略頌_拈二_四句黏對_合格率", wl_nian2_four_pr);
            q.Add("五言略頌_拈二_四句黏對_自然合格率", wl_nian2_four_nat);
            q.Add("五言略頌_第四字_四句黏對_不合格次數", wl_nian4_four_rw);
            q.Add("五言略頌_第四字_四句黏對_合格率", wl_nian4_four_pr);
            q.Add("五言略頌_第四字_四句黏對_自然合格率", wl_nian4_four_nat);
            q.Add("五言略頌_二四字黏對_四句黏對_不合格次數", wl_N24_four_rw);
            q.Add("五言略頌_二四字黏對_四句黏對_合格率", wl_N24_four_pr);
            q.Add("五言略頌_二四字黏對_四句黏對_自然合格率", wl_N24_four_nat);
            q.Add("五言略頌_換頭一_不合格次數", wl_hhy_rw);
            q.Add("五言略頌_換頭一_合格率", wl_hhy_pr);
            q.Add("五言略頌_無上尾_不合格次數", wl_sw_rw);
            q.Add("五言略頌_無上尾_合格率", wl_sw_pr);
            return q;
        }

        /**
         * 取得七言略頌資料
         */
        private static Dictionary<string, XmlNode> GetQL(XmlDocument doc, ref Dictionary<string, XmlNode> q)
        {
            // Reads /root/ql in blocks of lookups followed by their keys, twenty-eight entries in
            // all. Each of the six four-line checks (nian2, nian4, nian6 and their combinations)
            // carries three values. The four changehead and huwaist checks and shangwei carry two
            // values each.
            XmlNode ql_nian2_four_rw = doc.SelectSingleNode("/root/ql/nian2_four/unqualifiedcount");
            XmlNode ql_nian2_four_pr = doc.SelectSingleNode("/root/ql/nian2_four/qualifiedpercentage");
            XmlNode ql_nian2_four_nat = doc.SelectSingleNode("/root/ql/nian2_four/naturalqualified");
            q.Add("七言略頌_拈二_四句黏對_不合格次數", ql_nian2_four_rw);
            q.Add("七言略頌_拈二_四句黏對_合格率", ql_nian2_four_pr);
            q.Add("七言略頌_拈二_四句黏對_自然合格率", ql_nian2_four_nat);

            XmlNode ql_nian4_four_rw = doc.SelectSingleNode("/root/ql/nian4_four/unqualifiedcount");
            XmlNode ql_nian4_four_pr = doc.SelectSingleNode("/root/ql/nian4_four/qualifiedpercentage");
            XmlNode ql_nian4_four_nat = doc.SelectSingleNode("/root/ql/nian4_four/naturalqualified");
            q.Add("七言略頌_第四字_四句黏對_不合格次數", ql_nian4_four_rw);
            q.Add("七言略頌_第四字_四句黏對_合格率", ql_nian4_four_pr);
            q.Add("七言略頌_第四字_四句黏對_自然合格率", ql_nian4_four_nat);

            XmlNode ql_nian6_four_rw = doc.SelectSingleNode("/root/ql/nian6_four/unqualifiedcount");
            XmlNode ql_nian6_four_pr = doc.SelectSingleNode("/root/ql/nian6_four/qualifiedpercentage");
            XmlNode ql_nian6_four_nat = doc.SelectSingleNode("/root/ql/nian6_four/naturalqualified");
            q.Add("七言略頌_第六字_四句黏對_不合格次數", ql_nian6_four_rw);
            q.Add("七言略頌_第六字_四句黏對_合格率", ql_nian6_four_pr);
            q.Add("七言略頌_第六字_四句黏對_自然合格率", ql_nian6_four_nat);

            XmlNode ql_nian24_four_rw = doc.SelectSingleNode("/root/ql/nian2_nian4_four/unqualifiedcount");
            XmlNode ql_nian24_four_pr = doc.SelectSingleNode("/root/ql/nian2_nian4_four/qualifiedpercentage");
            XmlNode ql_nian24_four_nat = doc.SelectSingleNode("/root/ql/nian2_nian4_four/naturalqualified");
            q.Add("七言略頌_二四字黏對_四句黏對_不合格次數", ql_nian24_four_rw);
            q.Add("七言略頌_二四字黏對_四句黏對_合格率", ql_nian24_four_pr);
            q.Add("七言略頌_二四字黏對_四句黏對_自然合格率", ql_nian24_four_nat);

            XmlNode ql_nian46_four_rw = doc.SelectSingleNode("/root/ql/nian4_nian6_four/unqualifiedcount");
            XmlNode ql_nian46_four_pr = doc.SelectSingleNode("/root/ql/nian4_nian6_four/qualifiedpercentage");
            XmlNode ql_nian46_four_nat = doc.SelectSingleNode("/root/ql/nian4_nian6_four/naturalqualified");
            q.Add("七言略頌_四六字黏對_四句黏對_不合格次數", ql_nian46_four_rw);
            q.Add("七言略頌_四六字黏對_四句黏對_合格率", ql_nian46_four_pr);
            q.Add("七言略頌_四六字黏對_四句黏對_自然合格率", ql_nian46_four_nat);

            XmlNode ql_nian246_four_rw = doc.SelectSingleNode("/root/ql/nian2_nian4_nian6_four/unqualifiedcount");
            XmlNode ql_nian246_four_pr = doc.SelectSingleNode("/root/ql/nian2_nian4_nian6_four/qualifiedpercentage");
            XmlNode ql_nian246_four_nat = doc.SelectSingleNode("/root/ql/nian2_nian4_nian6_four/naturalqualified");
            q.Add("七言略頌_二四六字黏對_四句黏對_不合格次數", ql_nian246_four_rw);
            q.Add("七言略頌_二四六字黏對_四句黏對_合格率", ql_nian246_four_pr);
            q.Add("七言略頌_二四六字黏對_四句黏對_自然合格率", ql_nian246_four_nat);

            // changehead_* elements feed the 第一字 columns and huwaist_* elements feed the 第三字
            // columns, so the element names and the column headings do not match word for word.
            XmlNode ql_hhy_fs_rw = doc.SelectSingleNode("/root/ql/changehead_foursheng/unqualifiedcount");
            XmlNode ql_hhy_fs_pr = doc.SelectSingleNode("/root/ql/changehead_foursheng/qualifiedpercentage");
            q.Add("七言略頌_第一字_四聲律_不合格次數", ql_hhy_fs_rw);
            q.Add("七言略頌_第一字_四聲律_合格率", ql_hhy_fs_pr);

            XmlNode ql_hhy_pz_rw = doc.SelectSingleNode("/root/ql/changehead_pingzhe/unqualifiedcount");
            XmlNode ql_hhy_pz_pr = doc.SelectSingleNode("/root/ql/changehead_pingzhe/qualifiedpercentage");
            q.Add("七言略頌_第一字_平仄律_不合格次數", ql_hhy_pz_rw);
            q.Add("七言略頌_第一字_平仄律_合格率", ql_hhy_pz_pr);

            XmlNode ql_hy_fs_rw = doc.SelectSingleNode("/root/ql/huwaist_foursheng/unqualifiedcount");
            XmlNode ql_hy_fs_pr = doc.SelectSingleNode("/root/ql/huwaist_foursheng/qualifiedpercentage");
            q.Add("七言略頌_第三字_四聲律_不合格次數", ql_hy_fs_rw);
            q.Add("七言略頌_第三字_四聲律_合格率", ql_hy_fs_pr);

            XmlNode ql_hy_pz_rw = doc.SelectSingleNode("/root/ql/huwaist_pingzhe/unqualifiedcount");
            XmlNode ql_hy_pz_pr = doc.SelectSingleNode("/root/ql/huwaist_pingzhe/qualifiedpercentage");
            q.Add("七言略頌_第三字_平仄律_不合格次數", ql_hy_pz_rw);
            q.Add("七言略頌_第三字_平仄律_合格率", ql_hy_pz_pr);

            XmlNode ql_sw_rw = doc.SelectSingleNode("/root/ql/shangwei/unqualifiedcount");
            XmlNode ql_sw_pr = doc.SelectSingleNode("/root/ql/shangwei/qualifiedpercentage");
            // The shangwei element has no _pingzhe suffix but is stored in the 平仄律 columns,
            // whereas GetNewQL reads shangwei_pingzhe and shangwei_foursheng separately.
            q.Add("七言略頌_無上尾_平仄律_不合格次數", ql_sw_rw);
            q.Add("七言略頌_無上尾_平仄律_合格率", ql_sw_pr);
            return q;
        }

        /**
         * 取得新七言略頌資料
         */
        private static Dictionary<string, XmlNode> GetNewQL(XmlDocument doc, ref Dictionary<string, XmlNode> q)
        {
            // Reads /root/nql with GetQL's layout and a 新 prefix on each key. It then adds the
            // split shangwei checks and three further checks (avoidthree, hexi, fiveseven),
            // thirty-six entries in all. The local names repeat GetQL's but hold nql nodes.
            XmlNode ql_nian2_four_rw = doc.SelectSingleNode("/root/nql/nian2_four/unqualifiedcount");
            XmlNode ql_nian2_four_pr = doc.SelectSingleNode("/root/nql/nian2_four/qualifiedpercentage");
            XmlNode ql_nian2_four_nat = doc.SelectSingleNode("/root/nql/nian2_four/naturalqualified");
            q.Add("新七言略頌_拈二_四句黏對_不合格次數", ql_nian2_four_rw);
            q.Add("新七言略頌_拈二_四句黏對_合格率", ql_nian2_four_pr);
            q.Add("新七言略頌_拈二_四句黏對_自然合格率", ql_nian2_four_nat);

            XmlNode ql_nian4_four_rw = doc.SelectSingleNode("/root/nql/nian4_four/unqualifiedcount");
            XmlNode ql_nian4_four_pr = doc.SelectSingleNode("/root/nql/nian4_four/qualifiedpercentage");
            XmlNode ql_nian4_four_nat = doc.SelectSingleNode("/root/nql/nian4_four/naturalqualified");
            q.Add("新七言略頌_第四字_四句黏對_不合格次數", ql_nian4_four_rw);
            q.Add("新七言略頌_第四字_四句黏對_合格率", ql_nian4_four_pr);
            q.Add("新七言略頌_第四字_四句黏對_自然合格率", ql_nian4_four_nat);

            XmlNode ql_nian6_four_rw = doc.SelectSingleNode("/root/nql/nian6_four/unqualifiedcount");
            XmlNode ql_nian6_four_pr = doc.SelectSingleNode("/root/nql/nian6_four/qualifiedpercentage");
            XmlNode ql_nian6_four_nat = doc.SelectSingleNode("/root/nql/nian6_four/naturalqualified");
            q.Add("新七言略頌_第六字_四句黏對_不合格次數", ql_nian6_four_rw);
            q.Add("新七言略頌_第六字_四句黏對_合格率", ql_nian6_four_pr);
            q.Add("新七言略頌_第六字_四句黏對_自然合格率", ql_nian6_four_nat);

            XmlNode ql_nian24_four_rw = doc.SelectSingleNode("/root/nql/nian2_nian4_four/unqualifiedcount");
            XmlNode ql_nian24_four_pr = doc.SelectSingleNode("/root/nql/nian2_nian4_four/qualifiedpercentage");
            XmlNode ql_nian24_four_nat = doc.SelectSingleNode("/root/nql/nian2_nian4_four/naturalqualified");
            q.Add("新七言略頌_二四字黏對_四句黏對_不合格次數", ql_nian24_four_rw);
            q.Add("新七言略頌_二四字黏對_四句黏對_合格率", ql_nian24_four_pr);
            q.Add("新七言略頌_二四字黏對_四句黏對_自然合格率", ql_nian24_four_nat);

            XmlNode ql_nian46_four_rw = doc.SelectSingleNode("/root/nql/nian4_nian6_four/unqualifiedcount");
            XmlNode ql_nian46_four_pr = doc.SelectSingleNode("/root/nql/nian4_nian6_four/qualifiedpercentage");
            XmlNode ql_nian46_four_nat = doc.SelectSingleNode("/root/nql/nian4_nian6_four/naturalqualified");
            q.Add("新七言略頌_四六字黏對_四句黏對_不合格次數", ql_nian46_four_rw);
            q.Add("新七言略頌_四六字黏對_四句黏對_合格率", ql_nian46_four_pr);
            q.Add("新七言略頌_四六字黏對_四句黏對_自然合格率", ql_nian46_four_nat);

            XmlNode ql_nian246_four_rw = doc.SelectSingleNode("/root/nql/nian2_nian4_nian6_four/unqualifiedcount");
            XmlNode ql_nian246_four_pr = doc.SelectSingleNode("/root/nql/nian2_nian4_nian6_four/qualifiedpercentage");
            XmlNode ql_nian246_four_nat = doc.SelectSingleNode("/root/nql/nian2_nian4_nian6_four/naturalqualified");
            q.Add("新七言略頌_二四六字黏對_四句黏對_不合格次數", ql_nian246_four_rw);
            q.Add("新七言略頌_二四六字黏對_四句黏對_合格率", ql_nian246_four_pr);
            q.Add("新七言略頌_二四六字黏對_四句黏對_自然合格率", ql_nian246_four_nat);

            XmlNode ql_hhy_fs_rw = doc.SelectSingleNode("/root/nql/changehead_foursheng/unqualifiedcount");
            XmlNode ql_hhy_fs_pr = doc.SelectSingleNode("/root/nql/changehead_foursheng/qualifiedpercentage");
            q.Add("新七言略頌_第一字_四聲律_不合格次數", ql_hhy_fs_rw);
            q.Add("新七言略頌_第一字_四聲律_合格率", ql_hhy_fs_pr);

            XmlNode ql_hhy_pz_rw = doc.SelectSingleNode("/root/nql/changehead_pingzhe/unqualifiedcount");
            XmlNode ql_hhy_pz_pr = doc.SelectSingleNode("/root/nql/changehead_pingzhe/qualifiedpercentage");
            q.Add("新七言略頌_第一字_平仄律_不合格次數", ql_hhy_pz_rw);
            q.Add("新七言略頌_第一字_平仄律_合格率", ql_hhy_pz_pr);

            XmlNode ql_hy_fs_rw = doc.SelectSingleNode("/root/nql/huwaist_foursheng/unqualifiedcount");
            XmlNode ql_hy_fs_pr = doc.SelectSingleNode("/root/nql/huwaist_foursheng/qualifiedpercentage");
            q.Add("新七言略頌_第三字_四聲律_不合格次數", ql_hy_fs_rw);
            q.Add("新七言略頌_第三字_四聲律_合格率", ql_hy_fs_pr);

            XmlNode ql_hy_pz_rw = doc.SelectSingleNode("/root/nql/huwaist_pingzhe/unqualifiedcount");
            XmlNode ql_hy_pz_pr = doc.SelectSingleNode("/root/nql/huwaist_pingzhe/qualifiedpercentage");
            q.Add("新七言略頌_第三字_平仄律_不合格次數", ql_hy_pz_rw);
            q.Add("新七言略頌_第三字_平仄律_合格率", ql_hy_pz_pr);

            XmlNode ql_sw_pz_rw = doc.SelectSingleNode("/root/nql/shangwei_pingzhe/unqualifiedcount");
            XmlNode ql_sw_pz_pr = doc.SelectSingleNode("/root/nql/shangwei_pingzhe/qualifiedpercentage");
            q.Add("新七言略頌_無上尾_平仄律_不合格次數", ql_sw_pz_rw);
            q.Add("新七言略頌_無上尾_平仄律_合格率", ql_sw_pz_pr);

            XmlNode ql_sw_fs_rw = doc.SelectSingleNode("/root/nql/shangwei_foursheng/unqualifiedcount");
            XmlNode ql_sw_fs_pr = doc.SelectSingleNode("/root/nql/shangwei_foursheng/qualifiedpercentage");
            q.Add("新七言略頌_無上尾_四聲律_不合格次數", ql_sw_fs_rw);
            q.Add("新七言略頌_無上尾_四聲律_合格率", ql_sw_fs_pr);

            // These last three checks are read only from the nql section. A report without them
            // yields null nodes, and the matching columns stay unset.
            XmlNode ql_av3_rw = doc.SelectSingleNode("/root/nql/avoidthree/unqualifiedcount");
            XmlNode ql_av3_pr = doc.SelectSingleNode("/root/nql/avoidthree/qualifiedpercentage");
            q.Add("新七言略頌_避下三連_不合格次數", ql_av3_rw);
            q.Add("新七言略頌_避下三連_合格率", ql_av3_pr);

            XmlNode ql_hx_rw = doc.SelectSingleNode("/root/nql/hexi/unqualifiedcount");
            XmlNode ql_hx_pr = doc.SelectSingleNode("/root/nql/hexi/qualifiedpercentage");
            q.Add("新七言略頌_鶴膝_不合格次數", ql_hx_rw);
            q.Add("新七言略頌_鶴膝_合格率", ql_hx_pr);

            XmlNode ql_57_rw = doc.SelectSingleNode("/root/nql/fiveseven/unqualifiedcount");
            XmlNode ql_57_pr = doc.SelectSingleNode("/root/nql/fiveseven/qualifiedpercentage");
            q.Add("新七言略頌_五七異聲_不合格次數", ql_57_rw);
            q.Add("新七言略頌_五七異聲_合格率", ql_57_pr);
            return q;
        }

        /**
         * 取得新五言略頌資料
         */
        private static Dictionary<string, XmlNode> GetNewWL(XmlDocument doc, ref Dictionary<string, XmlNode> q)
        {
            // Reads nineteen entries from /root/nwl, keyed with the 新五言略頌_ prefix. It takes the
            // same three four-line checks and changehead as GetWL, then shangwei split into
            // pingzhe and foursheng, plus avoidthree and threefive.
            XmlNode wl_nian2_four_rw = doc.SelectSingleNode("/root/nwl/nian2_four/unqualifiedcount");
            XmlNode wl_nian2_four_pr = doc.SelectSingleNode("/root/nwl/nian2_four/qualifiedpercentage");
            XmlNode wl_nian2_four_nat = doc.SelectSingleNode("/root/nwl/nian2_four/naturalqualified");
            XmlNode wl_nian4_four_rw = doc.SelectSingleNode("/root/nwl/nian4_four/unqualifiedcount");
            XmlNode wl_nian4_four_pr = doc.SelectSingleNode("/root/nwl/nian4_four/qualifiedpercentage");
            XmlNode wl_nian4_four_nat = doc.SelectSingleNode("/root/nwl/nian4_four/naturalqualified");
            XmlNode wl_N24_four_rw = doc.SelectSingleNode("/root/nwl/nian2_nian4_four/unqualifiedcount");
            XmlNode wl_N24_four_pr = doc.SelectSingleNode("/root/nwl/nian2_nian4_four/qualifiedpercentage");
            XmlNode wl_N24_four_nat = doc.SelectSingleNode("/root/nwl/nian2_nian4_four/naturalqualified");
            XmlNode wl_hhy_rw = doc.SelectSingleNode("/root/nwl/changehead/unqualifiedcount");
            XmlNode wl_hhy_pr = doc.SelectSingleNode("/root/nwl/changehead/qualifiedpercentage");
            XmlNode wl_sw_pz_rw = doc.SelectSingleNode("/root/nwl/shangwei_pingzhe/unqualifiedcount");
            XmlNode wl_sw_pz_pr = doc.SelectSingleNode("/root/nwl/shangwei_pingzhe/qualifiedpercentage");
            XmlNode wl_sw_fs_rw = doc.SelectSingleNode("/root/nwl/shangwei_foursheng/unqualifiedcount");
            XmlNode wl_sw_fs_pr = doc.SelectSingleNode("/root/nwl/shangwei_foursheng/qualifiedpercentage");
            XmlNode wl_av3_rw = doc.SelectSingleNode("/root/nwl/avoidthree/unqualifiedcount");
            XmlNode wl_av3_pr = doc.SelectSingleNode("/root/nwl/avoidthree/qualifiedpercentage");
            XmlNode wl_35_rw = doc.SelectSingleNode("/root/nwl/threefive/unqualifiedcount");
            XmlNode wl_35_pr = doc.SelectSingleNode("/root/nwl/threefive/qualifiedpercentage");
            q.Add("新五言略頌_拈二_四句黏對_不合格次數", wl_nian2_four_rw);
            q.Add("新五言略頌_拈二_四句黏對_合格率", wl_nian2_four_pr);
            q.Add("新五言略頌_拈二_四句黏對_自然合格率", wl_nian2_four_nat);
            q.Add("新五言略頌_第四字_四句黏對_不合格次數", wl_nian4_four_rw);
            q.Add("新五言略頌_第四字_四句黏對_合格率", wl_nian4_four_pr);
            q.Add("新五言略頌_第四字_四句黏對_自然合格率", wl_nian4_four_nat);
            q.Add("新五言略頌_二四字黏對_四句黏對_不合格次數", wl_N24_four_rw);
            q.Add("新五言略頌_二四字黏對_四句黏對_合格率", wl_N24_four_pr);
            q.Add("新五言略頌_二四字黏對_四句黏對_自然合格率", wl_N24_four_nat);
            q.Add("新五言略頌_換頭一_不合格次數", wl_hhy_rw);
            q.Add("新五言略頌_換頭一_合格率", wl_hhy_pr);
            q.Add("新五言略頌_無上尾_平仄律_不合格次數", wl_sw_pz_rw);
            q.Add("新五言略頌_無上尾_平仄律_合格率", wl_sw_pz_pr);
            q.Add("新五言略頌_無上尾_四聲律_不合格次數", wl_sw_fs_rw);
            q.Add("新五言略頌_無上尾_四聲律_合格率", wl_sw_fs_pr);
            q.Add("新五言略頌_避下三連_不合格次數", wl_av3_rw);
            q.Add("新五言略頌_避下三連_合格率", wl_av3_pr);
            q.Add("新五言略頌_三五異聲_不合格次數", wl_35_rw);
            q.Add("新五言略頌_三五異聲_合格率", wl_35_pr);
            return q;
        }
        /**
         * 取得韻紐資料（十字內）
         */
        private static Dictionary<string, XmlNode> GetYunnew10(XmlDocument doc, ref Dictionary<string, XmlNode> q)
        {
            // Reads five checks under /root/yunnew10 (dayun, xiaoyun, pangnew_b, pangnew_a,
            // zhengnew), a count and a percentage each, into ten 十字內 columns.
            XmlNode dayun_rw = doc.SelectSingleNode("/root/yunnew10/dayun/unqualifiedcount");
            XmlNode dayun_pr = doc.SelectSingleNode("/root/yunnew10/dayun/qualifiedpercentage");
            XmlNode xiaoyun_rw = doc.SelectSingleNode("/root/yunnew10/xiaoyun/unqualifiedcount");
            XmlNode xiaoyun_pr = doc.SelectSingleNode("/root/yunnew10/xiaoyun/qualifiedpercentage");

            // pangnew_b feeds the 傍紐B columns and pangnew_a the 傍紐A columns; the order of the Add
            // calls does not affect the row.
            XmlNode pnb_rw = doc.SelectSingleNode("/root/yunnew10/pangnew_b/unqualifiedcount");
            XmlNode pnb_pr = doc.SelectSingleNode("/root/yunnew10/pangnew_b/qualifiedpercentage");
            XmlNode pna_rw = doc.SelectSingleNode("/root/yunnew10/pangnew_a/unqualifiedcount");
            XmlNode pna_pr = doc.SelectSingleNode("/root/yunnew10/pangnew_a/qualifiedpercentage");
            XmlNode zn_rw = doc.SelectSingleNode("/root/yunnew10/zhengnew/unqualifiedcount");
            XmlNode zn_pr = doc.SelectSingleNode("/root/yunnew10/zhengnew/qualifiedpercentage");
            q.Add("十字內韻紐四病_大韻_不合格次數", dayun_rw);
            q.Add("十字內韻紐四病_大韻_合格率", dayun_pr);
            q.Add("十字內韻紐四病_小韻_不合格次數", xiaoyun_rw);
            q.Add("十字內韻紐四病_小韻_合格率", xiaoyun_pr);
            q.Add("十字內韻紐四病_傍紐B_不合格次數", pnb_rw);
            q.Add("十字內韻紐四病_傍紐B_合格率", pnb_pr);
            q.Add("十字內韻紐四病_傍紐A_不合格次數", pna_rw);
            q.Add("十字內韻紐四病_傍紐A_合格率", pna_pr);
            q.Add("十字內韻紐四病_正紐_不合格次數", zn_rw);
            q.Add("十字內韻紐四病_正紐_合格率", zn_pr);
            return q;
        }
        /**
         * 取得韻紐資料（五字內）
         */
        private static Dictionary<string, XmlNode> GetYunnew5(XmlDocument doc, ref Dictionary<string, XmlNode> q)
        {
            // Works like GetYunnew10 but reads /root/yunnew5 into the 五字內 columns, and it has no
            // dayun check, so it adds eight entries.
            XmlNode xiaoyun_rw = doc.SelectSingleNode("/root/yunnew5/xiaoyun/unqualifiedcount");
            XmlNode xiaoyun_pr = doc.SelectSingleNode("/root/yunnew5/xiaoyun/qualifiedpercentage");

            XmlNode pnb_rw = doc.SelectSingleNode("/root/yunnew5/pangnew_b/unqualifiedcount");
            XmlNode pnb_pr = doc.SelectSingleNode("/root/yunnew5/pangnew_b/qualifiedpercentage");
            XmlNode pna_rw = doc.SelectSingleNode("/root/yunnew5/pangnew_a/unqualifiedcount");
            XmlNode pna_pr = doc.SelectSingleNode("/root/yunnew5/pangnew_a/qualifiedpercentage");
            XmlNode zn_rw = doc.SelectSingleNode("/root/yunnew5/zhengnew/unqualifiedcount");
            XmlNode zn_pr = doc.SelectSingleNode("/root/yunnew5/zhengnew/qualifiedpercentage");

            q.Add("五字內韻紐四病_小韻_不合格次數", xiaoyun_rw);
            q.Add("五字內韻紐四病_小韻_合格率", xiaoyun_pr);
            q.Add("五字內韻紐四病_傍紐B_不合格次數", pnb_rw);
            q.Add("五字內韻紐四病_傍紐B_合格率", pnb_pr);
            q.Add("五字內韻紐四病_傍紐A_不合格次數", pna_rw);
            q.Add("五字內韻紐四病_傍紐A_合格率", pna_pr);
            q.Add("五字內韻紐四病_正紐_不合格次數", zn_rw);
            q.Add("五字內韻紐四病_正紐_合格率", zn_pr);
            // Like every helper, returns the dictionary it filled. A report lacking the whole
            // yunnew5 section only leaves these eight columns unset.
            return q;
        }
    }
}
