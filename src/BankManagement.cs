using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ApexDBMS.BankTree;

namespace ApexDBMS
{
    public partial class BankManagement : Form
    {
        /// <summary>
        /// Открытый файл импорта; его закрывает ImportTableStructure при закрытии
        /// </summary>
        public static StreamReader importTableFile;

        public BankManagement()
        {
            InitializeComponent();
        }

        private void BankManagement_Load(object sender, EventArgs e)
        {
            RefreshTables();
        }

        /// <summary>
        /// One root per table of the connected bank, with its fields below it.
        /// </summary>
        private void RefreshTables()
        {
            tvTables.Nodes.Clear();
            foreach (Table t in Form1.configApp.dbBank.tables)
            {
                TreeNode node = tvTables.Nodes.Add($"{t.name} (записей: {t.records})");
                foreach (Header h in t.headers)
                    node.Nodes.Add($"{h.name} ({h.type.dName}{(h.isIndexed ? ", индекс" : "")})");
            }
            tvTables.ExpandAll();
        }

        /// <summary>
        /// Opens the file into importTableFile. Its first line names the fields, the separator is
        /// the one Autosep picks there, and the new table is named after the file.
        /// </summary>
        public static UploadParams OpenImportFile(string path)
        {
            UploadParams up = new UploadParams();
            up.path = path;
            up.enc = StaticTools.GetEncoding("UTF-8");
            importTableFile = new StreamReader(path, up.enc);
            string first = importTableFile.ReadLine() ?? "";
            up.seps.Add(StaticTools.Autosep(first));
            while (importTableFile.ReadLine() != null)
                up.countRows++;
            up.newTable.name = Path.GetFileNameWithoutExtension(path);
            up.newTable.headers = StaticTools.Split(first, ref up.seps).Select(nm => new Header(nm, HeaderType.GetType("Текстовое"))).ToList();
            return up;
        }

        private void bImport_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.Filter = "Текстовые файлы|*.txt;*.csv;*.dat|Все файлы|*.*";
                if (ofd.ShowDialog() != DialogResult.OK)
                    return;
                ImportTableStructure its = new ImportTableStructure(OpenImportFile(ofd.FileName));
                its.ShowDialog();
            }
            RefreshTables();
        }
    }
}
