using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using ApexDBMS.BankTree;

namespace ApexDBMS
{
    public partial class ImportProgress : Form
    {
        private UploadParams up;

        public ImportProgress(UploadParams up)
        {
            InitializeComponent();
            this.up = up;
        }

        private async void ImportProgress_Shown(object sender, EventArgs e)
        {
            await Extract();
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// The table gets its own folder in the connected bank; the data is extracted off the UI
        /// thread, then the table is added to the bank and the bank is saved.
        /// </summary>
        public async Task Extract()
        {
            Bank bank = Form1.configApp.dbBank;
            up.newTable.path = bank.bank.path + "\\" + up.newTable.name;
            IProgress<(int, TimeSpan)> progress = new Progress<(int, TimeSpan)>(p =>
                lProgress.Text = $"Обработано строк: {p.Item1} из {up.countRows}\nВремя: {p.Item2:hh\\:mm\\:ss}");
            await Task.Run(() => StaticTools.ExtractData(up, progress)).ConfigureAwait(false);
            // ExtractData writes one row for every line after the first.
            up.newTable.records = up.countRows;
            bank.tables.Add(up.newTable);
            bank.WriteChanges();
        }
    }
}
