using System;
using System.IO;
using System.Reflection;
using ApexDBMS;
using ApexDBMS.BankTree;
using Xunit;

// The forms share static state (Form1.configApp, Program.form1), so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ApexDBMS.Tests
{
    /// <summary>
    /// A working folder of its own with the main window started in it, as Program.Main starts it.
    /// </summary>
    public class Fixture : IDisposable
    {
        public readonly string dir = Path.Combine(Path.GetTempPath(), "apex-" + Guid.NewGuid().ToString("N"));

        public Fixture()
        {
            Directory.CreateDirectory(dir);
            ConstantPaths.configPath = dir + "\\Config.dat";
            ConstantPaths.currentDirectory = dir;
            Form1.bankList = null;
            Program.form1 = new Form1();
            Program.form1.Show();
        }

        /// <summary>
        /// A bank added and connected as the bank list does it, with one table imported from the
        /// lines given (the first names the fields), every field copied whole.
        /// </summary>
        public Table ImportTable(string name, params string[] lines)
        {
            if (Form1.configApp.dbBank == null)
            {
                BankList bl = new BankList();
                Invoke(bl, "tbName", "Text", "bank");
                Invoke(bl, "tbPath", "Text", dir + "\\bank");
                Click(bl, "bAdd");
                StaticTools.ConnectBank(Form1.configApp.banks.Count - 1);
            }
            string src = dir + "\\" + name + ".txt";
            File.WriteAllLines(src, lines);
            UploadParams up = BankManagement.OpenImportFile(src);
            for (int i = 0; i < up.newTable.headers.Count; i++)
                up.newTable.headers[i].formula = i.ToString();
            new ImportProgress(up).Extract().GetAwaiter().GetResult();
            BankManagement.importTableFile.Close();
            return Form1.configApp.dbBank.GetTableByName(name);
        }

        public static object Field(object form, string name) =>
            form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(form);

        public static void Invoke(object form, string field, string property, object value) =>
            Field(form, field).GetType().GetProperty(property).SetValue(Field(form, field), value);

        /// <summary>
        /// Runs the Click handler of a button, as a click on it does.
        /// </summary>
        public static void Click(object form, string button) =>
            form.GetType().GetMethod(button + "_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });

        public void Dispose()
        {
            Program.form1.Close();
            GC.Collect();
            GC.WaitForPendingFinalizers();
            try { Directory.Delete(dir, true); } catch (IOException) { }
        }
    }
}
