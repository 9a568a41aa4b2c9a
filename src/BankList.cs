using System;
using System.Linq;
using System.Windows.Forms;
using ApexDBMS.BankTree;

namespace ApexDBMS
{
    public partial class BankList : Form
    {
        public BankList()
        {
            InitializeComponent();
            BackColor = ColorScheme.bankList;
        }

        private void BankList_Load(object sender, EventArgs e)
        {
            RefreshBanks();
        }

        /// <summary>
        /// Shows Form1.configApp.banks; the columns take the DisplayName of BankDeclaration.
        /// </summary>
        public void RefreshBanks()
        {
            dgBanks.DataSource = Form1.configApp.banks.ToList();
            dg_SelectionChanged(null, null);
        }

        private int SelectedIndex()
        {
            if (dgBanks.CurrentRow == null)
                return -1;
            return dgBanks.CurrentRow.Index;
        }

        private void dg_SelectionChanged(object sender, EventArgs e)
        {
            // Only another bank than the connected one can be connected.
            bConnect.Enabled = SelectedIndex() != -1 && SelectedIndex() != Form1.configApp.bank;
            bDelete.Enabled = SelectedIndex() != -1;
        }

        private void bBrowse_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog fbd = new FolderBrowserDialog())
            {
                if (fbd.ShowDialog() == DialogResult.OK)
                    tbPath.Text = fbd.SelectedPath;
            }
        }

        /// <summary>
        /// A folder that already holds a bank is listed as it is; otherwise an empty bank is
        /// created there.
        /// </summary>
        private void bAdd_Click(object sender, EventArgs e)
        {
            if (!StaticTools.CheckReq(tbName.Text, "Введите имя банка!") || !StaticTools.CheckReq(tbPath.Text, "Укажите адрес банка!"))
                return;
            BankDeclaration bd = new BankDeclaration(tbName.Text, tbPath.Text);
            if (!bd.CheckComposition())
                new Bank(bd).WriteChanges();
            Form1.configApp.banks.Add(bd);
            ConfigApp.WriteConfig(ref Form1.configApp);
            tbName.Text = tbPath.Text = "";
            RefreshBanks();
        }

        private void bConnect_Click(object sender, EventArgs e)
        {
            if (SelectedIndex() == -1)
                return;
            StaticTools.ConnectBank(SelectedIndex());
        }

        private void bDelete_Click(object sender, EventArgs e)
        {
            if (SelectedIndex() == -1)
                return;
            SureDeleteBank sdb = new SureDeleteBank(SelectedIndex());
            sdb.ShowDialog();
            RefreshBanks();
        }
    }
}
