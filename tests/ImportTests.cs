/*
 * Checks table import end to end. OpenImportFile reads a delimited file into UploadParams, and the
 * headers get formulas that refer to source columns by index. Extraction through ImportProgress
 * writes the table into the connected bank, which Bank.Upload then reloads to check what was
 * saved. BankManagement.importTableFile is closed after each extraction, before the saved files
 * are read.
 */
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ApexDBMS;
using ApexDBMS.BankTree;
using Xunit;

namespace ApexDBMS.Tests
{
    public class ImportTests
    {
        [Fact]
        public void ImportedTableIsSavedWithRowsAsFormulasSay()
        {
            using (Fixture fx = new Fixture())
            {
                fx.ImportTable("first", "x", "1");
                string src = fx.dir + "\\people.csv";
                // Of the five lines, one is empty and one is short; the header line is not
                // counted, so countRows is 4 and the only separator found is the comma.
                File.WriteAllLines(src, new[] { "a,b,c", "1,y,v1", "2,x,v2", "", "3,x" });
                UploadParams up = BankManagement.OpenImportFile(src);
                Assert.Equal(',', up.seps.Single());
                Assert.Equal(4, up.countRows);
                Assert.Equal(new[] { "a", "b", "c" }, up.newTable.headers.Select(h => h.name));
                // Formulas as Извлечь данные rewrites them: 'c' and 'a'+"-"+'b'.
                up.newTable.headers = new[] { up.newTable.headers[2], up.newTable.headers[0] }.ToList();
                // Column indexes refer to source columns: "2" takes c, and 0+"-"+1 joins a and b
                // with a dash, so 1,y,v1 becomes v1|1-y.
                up.newTable.headers[0].formula = "2";
                up.newTable.headers[1].name = "ab";
                up.newTable.headers[1].formula = "0+\"-\"+1";
                new ImportProgress(up).Extract().GetAwaiter().GetResult();
                BankManagement.importTableFile.Close();

                Bank saved = new Bank { bank = Form1.configApp.dbBank.bank };
                Bank.Upload(ref saved);
                Table t = saved.GetTableByName("people");
                Assert.Equal(new[] { "first", "people" }, saved.tables.Select(tb => tb.name));
                Assert.Equal(new[] { "c", "ab" }, t.headers.Select(h => h.name));
                Assert.Equal(4, t.records);
                Assert.Equal(new[] { "v1|1-y", "v2|2-x", "|-", "|3-x" }, File.ReadAllLines(ConstantPaths.GetTableDataPath(t.path)));
            }
        }

        [Fact]
        public void CopiedStructureLeavesTheSourceTableAsItIs()
        {
            using (Fixture fx = new Fixture())
            {
                fx.ImportTable("first", "x", "1");
                File.WriteAllLines(fx.dir + "\\second.txt", new[] { "y;z", "2;3" });
                UploadParams up = BankManagement.OpenImportFile(fx.dir + "\\second.txt");
                ImportTableStructure its = new ImportTableStructure(up);
                its.Show();
                Fixture.Click(its, "bCopyStructure");
                // The copy is the first tree node's Tag and gets quoted-name formulas associated
                // with the file name "second", while the headers and associated of up.newTable
                // stay null.
                Table copy = (Table)((TreeView)Fixture.Field(its, "tvMain")).Nodes[0].Tag;
                Assert.Equal(new[] { "'y'", "'z'" }, copy.headers.Select(h => h.formula));
                Assert.Equal("second", copy.associated);
                Assert.All(up.newTable.headers, h => Assert.Null(h.formula));
                Assert.Null(up.newTable.associated);
                its.Close();
            }
        }

        [Fact]
        public void ProgressWindowEndsItsDialogByItselfOnceTheTableIsSaved()
        {
            using (Fixture fx = new Fixture())
            {
                fx.ImportTable("first", "x", "1");
                File.WriteAllLines(fx.dir + "\\second.txt", new[] { "y", "2" });
                UploadParams up = BankManagement.OpenImportFile(fx.dir + "\\second.txt");
                // Formula "0" copies the only column y, so the single data row 2 gives records 1.
                up.newTable.headers[0].formula = "0";
                ImportProgress ip = new ImportProgress(up);
                // Shown runs the extraction; the dialog must end with OK, which closes a modal
                // window even while the form that opened it is still the active one.
                ip.Show();
                // Pumps messages for at most 500 rounds of 10 ms, so the extraction can finish and
                // set DialogResult.
                for (int i = 0; i < 500 && ip.DialogResult != DialogResult.OK; i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
                BankManagement.importTableFile.Close();
                Assert.Equal(DialogResult.OK, ip.DialogResult);
                Assert.Equal(1, Form1.configApp.dbBank.GetTableByName("second").records);
            }
        }
    }
}
