/*
 * Starts the program and drives the main window. Main keeps the window in Program.form1 before
 * running it, because ConfigApp.bank writes to that window. On load the window colours itself,
 * reads the config, and asks whether to remove each known bank whose files fail CheckComposition.
 * Its menu handlers open the bank list, structure, query and index dialogs; the query and index
 * handlers do nothing while no bank is loaded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ApexDBMS.BankTree;
using Newtonsoft.Json;

namespace ApexDBMS
{
    public static class Program
    {
        /// <summary>
        /// Главное окно; ConfigApp.bank обновляет его заголовок и строку состояния
        /// </summary>
        public static Form1 form1;

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Must be assigned before Application.Run, since Form1_Load builds ConfigApp objects
            // whose bank setter uses form1.
            form1 = new Form1();
            Application.Run(form1);
        }
    }

    internal class ColorScheme
    {
        public static System.Drawing.Color mainPanel = System.Drawing.Color.FromArgb(164, 195, 235);
        public static System.Drawing.Color mainToolStrip = System.Drawing.Color.FromArgb(191, 219, 255);
        public static System.Drawing.Color mainStatusStrip = System.Drawing.Color.FromArgb(182, 209, 245);
        public static System.Drawing.Color mainStatusStripText = System.Drawing.Color.FromArgb(9, 32, 90);
        public static System.Drawing.Color mainToolStripText = System.Drawing.Color.FromArgb(21, 66, 139);
        public static System.Drawing.Color bankList = System.Drawing.Color.FromArgb(213, 228, 242);
    }

    public partial class Form1 : Form
    {
        public Form1()
        {
            InitializeComponent();
        }

        public void ColorSetup()
        {
            toolStrip1.BackColor = toolStrip2.BackColor = ColorScheme.mainToolStrip;
            statusStrip1.BackColor = ColorScheme.mainStatusStrip;
            toolStripStatusLabel1.ForeColor = ColorScheme.mainStatusStripText;
            tsBanks.ForeColor = tsBanksList1.ForeColor = ColorScheme.mainToolStripText;
        }

        /// <summary>
        /// Static, so code outside this form can reach the bank list and the config; configApp is
        /// set in Form1_Load.
        /// </summary>
        public static BankList bankList;
        public static ConfigApp configApp;
        private void Form1_Load(object sender, EventArgs e)
        {
            ColorSetup();
            // The object built here runs the setter with -1, which shows the no-bank state;
            // UpdateConfig then replaces it with the loaded config.
            configApp = new ConfigApp();
            ConfigApp.UpdateConfig(ref configApp);
            List<BankDeclaration> copyBanks = new List<BankDeclaration>();
            for (int i = 0; i < configApp.banks.Count; i++)
            {
                copyBanks.Add(configApp.banks[i]);
            }
            // The loop walks a copy of configApp.banks, so the list can change during the loop
            // without breaking the enumeration. A bank is removed by its current position in
            // configApp.banks, which moves down after each removal.
            foreach (var item in copyBanks)
            {
                if (!item.CheckComposition())
                {
                    if (MessageBox.Show("Файлы банка " + item.name + " повреждены.\nУдалить банк из списка?", "", MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        // IndexOf gives the bank's current position, and the removal is left to
                        // SureDeleteBank.
                        SureDeleteBank sdb = new SureDeleteBank(configApp.banks.IndexOf(item));
                        sdb.ShowDialog();
                    }
                }
            }
        }

        private void tsBanksList_Click(object sender, EventArgs e)
        {
            bankList = new BankList();
            bankList.ShowDialog();
        }

        private void ChangeStatusBarIn(object sender, EventArgs e)
        {
            // Shows the hovered item's text; the designer wires this only to menu items, and
            // ChangeStatusBarOut puts the default text back.
            toolStripStatusLabel1.Text = (sender as ToolStripMenuItem).Text;
        }

        private void ChangeStatusBarOut(object sender, EventArgs e)
        {
            toolStripStatusLabel1.Text = "F1 - Помощь";
        }

        private void tsStructure_Click(object sender, EventArgs e)
        {
            BankManagement bm = new BankManagement();
            bm.ShowDialog();
        }

        private void tsNewQuery_Click(object sender, EventArgs e)
        {
            if (configApp.dbBank==null)
            {
                return;
            }
            // The dialog gets only the names of the loaded bank's tables, in their order.
            TableSelect ts = new TableSelect(configApp.dbBank.tables.Select(tb => tb.name).ToList());
            ts.ShowDialog();
            // The query window opens only when the dialog leaves a result, and as a child of this
            // MDI container.
            if (ts.resOut != null)
            {
                VisualQueryConstructor vqc = new VisualQueryConstructor(ts.resOut);
                vqc.MdiParent = this;
                vqc.Show();
            }
        }

        private void tsIndices_Click(object sender, EventArgs e)
        {
            if (configApp.dbBank == null)
            {
                return;
            }
            // Index building is offered on the same table names as a new query.
            IndicesBuild indb = new IndicesBuild(configApp.dbBank.tables.Select(tb => tb.name).ToList());
            indb.ShowDialog();
        }
    }
}
