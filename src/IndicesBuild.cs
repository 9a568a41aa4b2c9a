using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using ApexDBMS.BankTree;

namespace ApexDBMS
{
    public partial class IndicesBuild : Form
    {
        public IndicesBuild(List<string> names)
        {
            InitializeComponent();
            cbTables.DataSource = names;
        }

        private void cbTables_SelectedIndexChanged(object sender, EventArgs e)
        {
            Table t = Form1.configApp.dbBank.GetTableByName(cbTables.Text);
            cbHeaders.DataSource = t == null ? null : t.headers.Select(h => h.name).ToList();
        }

        private async void bBuild_Click(object sender, EventArgs e)
        {
            Table t = Form1.configApp.dbBank.GetTableByName(cbTables.Text);
            if (t == null || cbHeaders.SelectedIndex == -1)
                return;
            bBuild.Enabled = false;
            await BuildIndex(t, cbHeaders.SelectedIndex);
            lProgress.Text = $"Индекс поля {t.headers[cbHeaders.SelectedIndex].name} построен";
            bBuild.Enabled = true;
        }

        /// <summary>
        /// Sorts the field into the table's index file off the UI thread, then marks the field
        /// indexed and saves the bank, so queries on it go through the index.
        /// </summary>
        public async Task BuildIndex(Table t, int headerIndex)
        {
            IProgress<(int, TimeSpan)> progress = new Progress<(int, TimeSpan)>(p =>
                lProgress.Text = $"Обработано строк: {p.Item1} из {t.records}\nВремя: {p.Item2:hh\\:mm\\:ss}");
            await Task.Run(() => StaticTools.SortDatabase(t, headerIndex, progress, t.GetIndexPath(headerIndex))).ConfigureAwait(false);
            t.headers[headerIndex].isIndexed = true;
            Form1.configApp.dbBank.WriteChanges();
        }
    }
}
