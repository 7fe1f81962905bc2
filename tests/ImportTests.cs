/*
 * These tests run whole imports through Form1's own controls. Each test makes a fresh SQLite
 * database from schema.sql and a temporary folder of XML reports. It then sets the folder and
 * database boxes and the radio button, and clicks the start button. Last, it reads the tables back
 * and checks the stored columns, the static progress bar and the result label.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using Xunit;

namespace ImportToAccess.Tests
{
    // One class: the window's fields are static, so the tests must not run side by side.
    public class ImportTests
    {
        /// <summary>
        /// One report with two sy entries. The 87.5% entry should be stored as 0.875, and the NaN%
        /// entry as -1.0.
        /// </summary>
        private const string Report1 =
            "<root><title>春曉</title><author>孟浩然</author><liancount>2</liancount><vid>0012</vid>" +
            "<sy><pingtou1><unqualifiedcount>1</unqualifiedcount><qualifiedpercentage>87.5%</qualifiedpercentage></pingtou1>" +
            "<pingtou2><qualifiedpercentage>NaN%</qualifiedpercentage></pingtou2></sy></root>";
        /// <summary>
        /// This report has only a title and an author, so its row must still be added with the
        /// other columns left empty.
        /// </summary>
        private const string Report2 = "<root><title>靜夜思</title><author>李白</author></root>";

        private static string MakeDatabase()
        {
            // A new Guid name for each call keeps every test's database apart.
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
            using (SqliteConnection con = new SqliteConnection("Data Source=" + path))
            {
                con.Open();
                // schema.sql is read from the test output folder and must create both FullTable
                // and QFullTable.
                string schema = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "schema.sql"));
                new SqliteCommand(schema, con).ExecuteNonQuery();
            }
            return path;
        }

        private static string MakeFolder(params string[] reports)
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(folder);
            for (int i = 0; i < reports.Length; i++)
            {
                File.WriteAllText(Path.Combine(folder, i + ".xml"), reports[i]);
            }
            return folder;
        }

        /// <summary>
        /// Show makes the controls visible. Without it, PerformClick does nothing, because a hidden
        /// button cannot be selected. pBar and result are static, so they can still be read after
        /// the form is disposed.
        /// </summary>
        private static void Import(string folder, string db, bool wuyan)
        {
            using (Form1 form = new Form1())
            {
                form.Show();
                form.Controls["folderBox"].Text = folder;
                form.Controls["dbBox"].Text = db;
                ((RadioButton)form.Controls[wuyan ? "wuyanRadio" : "qiyanRadio"]).Checked = true;
                ((Button)form.Controls["startButton"]).PerformClick();
            }
        }

        private static DataTable Rows(string db, string table)
        {
            DataTable rows = new DataTable();
            using (SqliteConnection con = new SqliteConnection("Data Source=" + db))
            {
                // The table name is joined into the SQL text. Only the fixed names used in these
                // tests are passed in.
                new SqliteDataAdapter("SELECT * FROM " + table + " ORDER BY ID", con).Fill(rows);
            }
            return rows;
        }

        [Fact]
        public void WuyanReportsBecomeFullTableRows()
        {
            string db = MakeDatabase();
            Import(MakeFolder(Report1, Report2), db, true);

            DataTable rows = Rows(db, "FullTable");
            Assert.Equal(2, rows.Rows.Count);
            // The row is found by its title, not by its position.
            DataRow first = rows.Select("詩題 = '春曉'")[0];
            Assert.Equal("孟浩然", first["作者"]);
            Assert.Equal("0012", first["序號"]);
            // SQLite gives back integer columns as Int64, so the expected values are written as
            // longs.
            Assert.Equal(2L, first["聯數"]);
            Assert.Equal(1L, first["沈約_無平頭一_不合格次數"]);
            Assert.Equal(0.875, first["沈約_無平頭一_合格率"]);
            Assert.Equal(-1.0, first["沈約_無平頭二_合格率"]);
            // The report has no first-line element, so this column stays null.
            Assert.Equal(DBNull.Value, first["首句"]);
            Assert.Single(rows.Select("詩題 = '靜夜思' AND 作者 = '李白'"));
            Assert.Empty(Rows(db, "QFullTable").Rows);
            // Two report files give a bar maximum of 2, and the bar ends full.
            Assert.Equal(2, Form1.pBar.Value);
            Assert.Equal(2, Form1.pBar.Maximum);
            Assert.Equal("完成！", Form1.result.Text);
        }

        [Fact]
        public void QiyanReportsBecomeQFullTableRows()
        {
            string db = MakeDatabase();
            // The ql/nian2_four and nql/fiveseven paths should fill the 七言 columns: 50% becomes
            // 0.5, and the count becomes 3.
            const string report = "<root><title>登高</title><ql><nian2_four><qualifiedpercentage>50%</qualifiedpercentage></nian2_four></ql>" +
                "<nql><fiveseven><unqualifiedcount>3</unqualifiedcount></fiveseven></nql></root>";
            Import(MakeFolder(report), db, false);

            DataRow row = Rows(db, "QFullTable").Rows[0];
            Assert.Equal("登高", row["詩題"]);
            Assert.Equal(0.5, row["七言略頌_拈二_四句黏對_合格率"]);
            Assert.Equal(3L, row["新七言略頌_五七異聲_不合格次數"]);
            Assert.Empty(Rows(db, "FullTable").Rows);
        }

        [Fact]
        public void EmptyFolderAddsNoRow()
        {
            string db = MakeDatabase();
            // Even with no files, the label still ends on the done text.
            Import(MakeFolder(), db, true);

            Assert.Empty(Rows(db, "FullTable").Rows);
            Assert.Equal("完成！", Form1.result.Text);
        }

        [Fact]
        public void PercentagesParseTheSameUnderAnotherCulture()
        {
            // The culture is saved so the finally block can restore it for the tests that come
            // after.
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // ru-RU writes decimals with a comma and NaN as "не число".
            Thread.CurrentThread.CurrentCulture = new CultureInfo("ru-RU");
            try
            {
                string db = MakeDatabase();
                Import(MakeFolder(Report1), db, true);

                DataRow row = Rows(db, "FullTable").Rows[0];
                Assert.Equal(0.875, row["沈約_無平頭一_合格率"]);
                Assert.Equal(-1.0, row["沈約_無平頭二_合格率"]);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }
    }
}
