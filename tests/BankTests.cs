/*
 * Exercises bank management through the real forms. Each test works in a Fixture directory,
 * fx.dir, and drives BankList and SureDeleteBank by control name. It then checks Form1's caption,
 * status label and Structure button against what ConfigApp reads back from Config.dat.
 */
using System.IO;
using ApexDBMS;
using ApexDBMS.BankTree;
using Xunit;

namespace ApexDBMS.Tests
{
    public class BankTests
    {
        [Fact]
        public void StartCreatesConfigAndShowsNoBank()
        {
            using (Fixture fx = new Fixture())
            {
                Assert.True(File.Exists(fx.dir + "\\Config.dat"));
                Assert.Equal("Apex", Program.form1.Text);
                Assert.Equal("Банк не подключен", Program.form1.toolStripStatusLabel3.Text);
                Assert.False(Program.form1.tsStructure.Enabled);
            }
        }

        [Fact]
        public void AddedBanksConnectAndStayConnectedAfterRestartAndRemoval()
        {
            using (Fixture fx = new Fixture())
            {
                // A fresh BankList replaces the static one, so both banks go through its bAdd
                // handler, and each add must create Inf\bank.dat under the given path.
                Form1.bankList = new BankList();
                foreach (string name in new[] { "first", "second" })
                {
                    Fixture.Invoke(Form1.bankList, "tbName", "Text", name);
                    Fixture.Invoke(Form1.bankList, "tbPath", "Text", fx.dir + "\\" + name);
                    Fixture.Click(Form1.bankList, "bAdd");
                    Assert.True(File.Exists(fx.dir + "\\" + name + "\\Inf\\bank.dat"));
                }
                // Index 1 is the second bank added, so the caption and status label switch to
                // "second" and bConnect on the list turns off.
                StaticTools.ConnectBank(1);
                Assert.Equal("second", Program.form1.Text);
                Assert.Equal("second", Program.form1.toolStripStatusLabel3.Text);
                Assert.True(Program.form1.tsStructure.Enabled);
                Assert.False(Form1.bankList.bConnect.Enabled);

                // A restart reads the connected bank back from Config.dat.
                ConfigApp.UpdateConfig(ref Form1.configApp);
                Assert.Equal(1, Form1.configApp.bank);
                Assert.NotNull(Form1.configApp.dbBank);

                // Removing the bank before the connected one keeps the connected bank.
                Fixture.Click(new SureDeleteBank(0), "bYes");
                // With "first" gone from index 0, the connected bank's index drops from 1 to 0
                // while the caption still shows "second".
                ConfigApp.UpdateConfig(ref Form1.configApp);
                Assert.Single(Form1.configApp.banks);
                Assert.Equal(0, Form1.configApp.bank);
                Assert.Equal("second", Program.form1.Text);
            }
        }

        [Fact]
        public void RemovingConnectedBankDisconnectsIt()
        {
            using (Fixture fx = new Fixture())
            {
                // The test expects the imported table's bank to be the connected one at index 0,
                // so deleting index 0 sets bank to -1 and dbBank to null.
                fx.ImportTable("t", "a", "1");
                Fixture.Click(new SureDeleteBank(0), "bYes");
                Assert.Equal(-1, Form1.configApp.bank);
                Assert.Null(Form1.configApp.dbBank);
                Assert.Equal("Банк не подключен", Program.form1.toolStripStatusLabel3.Text);
            }
        }

        [Fact]
        public void FolderHoldingBankIsListedWithItsTables()
        {
            using (Fixture fx = new Fixture())
            {
                fx.ImportTable("t", "a", "1");
                BankList bl = new BankList();
                Fixture.Invoke(bl, "tbName", "Text", "again");
                // The folder fx.dir\bank already holds the bank made by the import, so adding it
                // again under another name lists it at index 1 with its existing table t.
                Fixture.Invoke(bl, "tbPath", "Text", fx.dir + "\\bank");
                Fixture.Click(bl, "bAdd");
                StaticTools.ConnectBank(1);
                Assert.Equal("t", Form1.configApp.dbBank.tables[0].name);
            }
        }
    }
}
