/*
 * Lets the user map the columns of an external source (tvSource, filled from up.newTable) onto a
 * target table built in tvMain, then starts the import. The target is made either by copying the
 * source structure or with the table and field dialogs. A target field's formula refers to source
 * columns by name in single quotes, joined with '+'. Both trees keep the Table in the root node's
 * Tag and one Header per child node, and selecting a node in one tree selects the matching node in
 * the other. On extraction, each quoted name in a formula is replaced by that column's index in
 * the source list, up.newTable is replaced by the target table, and ImportProgress runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;
using ApexDBMS.BankTree;


namespace ApexDBMS
{
    public partial class ImportTableStructure : Form
    {

        #region instance
        /// <summary>
        /// up is stored before InitializeComponent, and ImportTableStructure_Load reads up.newTable
        /// and RefreshDgSource reads up.countRows.
        /// </summary>
        public ImportTableStructure(UploadParams up)
        {
            this.up = up;
            InitializeComponent();
        }

        private void ImportTableStructure_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs however the form is closed, including the Close at the end of bExtract_Click,
            // which happens only after ImportProgress returns.
            BankManagement.importTableFile.Close();
        }

        /// <summary>
        /// Builds a two-level tvSource: a root tagged with the source Table and one child per
        /// header, in header order. That order later fixes the column indexes used in
        /// bExtract_Click.
        /// </summary>
        private void ImportTableStructure_Load(object sender, EventArgs e)
        {
            tvSource.Nodes.Add(up.newTable.name);
            tvSource.Nodes[0].Tag = up.newTable;
            foreach (Header t in up.newTable.headers)
            {
                tvSource.Nodes[0].Nodes.Add(t.name);
                tvSource.Nodes[0].Nodes[tvSource.Nodes[0].Nodes.Count - 1].Tag = t;
            }
        }
        #endregion


        #region tvSource
        /// <summary>
        /// isTable picks between table rows and field rows. The field branch needs a selected
        /// tvSource node whose Tag is a Header, which holds for every child node built in
        /// ImportTableStructure_Load.
        /// </summary>
        private void RefreshDgSource(bool isTable)
        {
            dgSource.Rows.Clear();
            if (isTable)
            {
                dgSource.Rows.Add("Название таблицы", up.newTable.name);
                dgSource.Rows.Add("Кол-во записей", up.countRows.ToString());
            }
            else
            {
                Header header = tvSource.SelectedNode.Tag as Header;
                dgSource.Rows.Add("Название поля", header.name);
                dgSource.Rows.Add("Тип", header.type.dName);
            }
            dgSource.Refresh();
        }

        /// <summary>
        /// Also called directly with e == null from bCopyStructure_Click, which works because only
        /// tvSource.SelectedNode is read.
        /// </summary>
        private void tvSource_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (tvSource.SelectedNode == null)
            {
                dgSource.Rows.Clear();
                dgSource.Refresh();
                return;
            }

            if (tvSource.SelectedNode.Level == 0)
            {
                RefreshDgSource(true);

                // Selecting the source root selects the target root, whose own AfterSelect selects
                // the source root again. That source root is already selected, so the sync stops
                // there.
                if (tvMain.Nodes.Count > 0)
                    tvMain.SelectedNode = tvMain.Nodes[0];
            }
            else
            {
                RefreshDgSource(false);

                // The matching target field is the first one whose formula is exactly the quoted
                // source name. For example, source field Price matches a field with formula
                // 'Price'. When no field matches, null becomes tvMain's selection.
                TreeNode nodeTofind = FindNodeByFormula(tvMain.Nodes, "'" + tvSource.SelectedNode.Text + "'");
                // This return, together with the one in tvMain_AfterSelect, stops the two handlers
                // from setting each other's selection over and over.
                if (tvMain.SelectedNode == nodeTofind)
                    return;
                tvMain.SelectedNode = nodeTofind;
            }
        }
        #endregion


        #region common
        /// <summary>
        /// Returns true only when the user answers Yes to both prompts. Then tvMain is emptied, and
        /// any answer of No leaves it unchanged.
        /// </summary>
        private bool ClearTvMain()
        {
            if (MessageBox.Show("Этот источник уже используется.\nАссоциировать новую таблицу вместо текущей?",
                                "",
                                MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
            {
                if (MessageBox.Show("Вы уверены? Это приведет к потере текущей структуры.",
                                    "",
                                    MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                {
                    tvMain.Nodes.Clear();
                    // With tvMain empty, no node is selected, so this call takes the null branch
                    // and clears dgMain.
                    tvMain_AfterSelect(null, null);
                    return true;
                }
                return false;
            }
            else
                return false;
        }

        private void bCopyStructure_Click(object sender, EventArgs e)
        {
            // The copy has fields of its own, so the changes below and later edits leave the
            // source table as it is.
            Table copiedTable = (Table)BuildTable(tvSource).Clone();
            copiedTable.headers = copiedTable.headers.Select(h => (Header)h.Clone()).ToList();
            // Called before the name is cleaned and renamed, so it receives the source table's
            // name. RefreshDgMain later shows this value as the associated table.
            copiedTable.Associate(copiedTable.name);

            // Every delimiter except '.' is passed to DropDels, so dots are left out of that list.
            List<char> localDelimiters = new List<char>();
            for (int i = 0; i < StaticTools.delimiters.Count; i++)
                if (StaticTools.delimiters[i] != '.')
                    localDelimiters.Add(StaticTools.delimiters[i]);
            copiedTable.name = StaticTools.DropDels(copiedTable.name, ref localDelimiters);

            //проверка конфликта с именем таблицы.
            List<string> tables = new List<string>();
            // With no bank or no tables, the list stays empty and GetFirstFreeName compares
            // against nothing.
            if (Form1.configApp.dbBank != null && Form1.configApp.dbBank.tables.Count > 0)
                tables = Form1.configApp.dbBank.tables.Select(nt => nt.name).ToList();
            string firstFreeName = StaticTools.GetFirstFreeName(copiedTable.name, tables);
            bool nameChanged = firstFreeName != copiedTable.name;
            copiedTable.name = firstFreeName;


            // The free name is found before asking, but tvMain is only changed once both
            // ClearTvMain prompts are answered Yes.
            if (tvMain.Nodes.Count > 0)
                if (!ClearTvMain()) return;

            // Each copied field maps to the source column of the same name. A field A gets the
            // formula 'A', which bExtract_Click later turns into A's index.
            for (int i = 0; i < copiedTable.headers.Count; i++)
                copiedTable.headers[i].formula = "'" + copiedTable.headers[i].name + "'";
            Disband(copiedTable, tvMain);

            // Re-syncs tvMain with whatever is selected in tvSource, now that the target fields
            // have matching formulas.
            tvSource_AfterSelect(sender, null);

            if (nameChanged)
                MessageBox.Show("Заметьте, что имя таблицы было автоматически изменено, так как в банке уже присутствует таблица с таким названием");

        }
        #endregion

        #region tvMain
        //вспомогательная кэш-переменная
        List<Header> sourceHeaders = new List<Header>();
        /// <summary>
        /// Callers refresh this cache right before they use sourceHeaders, so it reflects tvSource
        /// at that moment.
        /// </summary>
        private void UpdateSourceHeaderList()
        {
            sourceHeaders = GetSourceHeaderList();
        }

        /// <summary>
        /// Copies the node hierarchy into treeview2 without clearing it first. The copied nodes
        /// share their Tag objects with the originals.
        /// </summary>
        public void CopyTreeNodes(TreeView treeview1, TreeView treeview2)
        {
            UpdateSourceHeaderList();
            TreeNode newTreeNode;
            foreach (TreeNode node in treeview1.Nodes)
            {
                //If the node has child nodes, use the recursive
                //function to copy the nodes.
                newTreeNode = new TreeNode(node.Text, node.ImageIndex,
                            node.SelectedImageIndex);
                // The root Tag is passed on by reference, and no Table copy is made.
                newTreeNode.Tag = node.Tag;
                CopyChildren(newTreeNode, node);

                //Add the node to the TreeView.
                treeview2.Nodes.Add(newTreeNode);
            }
        }
        /// <summary>
        /// Expects tvSource to have a root node, which ImportTableStructure_Load always adds. Tags
        /// are returned in tree order.
        /// </summary>
        List<Header> GetSourceHeaderList()
        {
            List<Header> ret = new List<Header>();
            foreach (TreeNode node in tvSource.Nodes[0].Nodes)
            {
                ret.Add(node.Tag as Header);
            }
            return ret;
        }
        /// <summary>
        /// Every child Tag must be a Header, because Associate is called on it without a null
        /// check.
        /// </summary>
        public void CopyChildren(TreeNode parent,
                    TreeNode original)
        {
            TreeNode newTreeNode;
            foreach (TreeNode child in original.Nodes)
            {
                Header currentHeader = child.Tag as Header;
                // Changes the shared Header itself, using its own quoted name and the
                // sourceHeaders cache that CopyTreeNodes refreshed.
                currentHeader.Associate("'" + currentHeader.name + "'", sourceHeaders);
                newTreeNode = new TreeNode(child.Text,
                        child.ImageIndex, child.SelectedImageIndex);
                newTreeNode.Tag = currentHeader;
                parent.Nodes.Add(newTreeNode);
                CopyChildren(newTreeNode, child);
            }
        }

        /// <summary>
        /// Also called as tvMain_AfterSelect(null, null) from ClearTvMain, and only SelectedNode is
        /// read.
        /// </summary>
        private void tvMain_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (tvMain.SelectedNode == null)
            {
                dgMain.Rows.Clear();
                dgMain.Refresh();
                return;
            }

            if (tvMain.SelectedNode.Level == 0)
            {
                RefreshDgMain(true);
                if (tvSource.Nodes.Count > 0)
                    tvSource.SelectedNode = tvSource.Nodes[0];
            }
            else
            {
                RefreshDgMain(false);

                // Only a formula with no '+' and at least two characters is treated as a single
                // quoted source name. Its first and last characters are removed: 'Price' becomes
                // Price. A combined formula such as 'A'+'B' clears the tvSource selection instead.
                string fmla = (tvMain.SelectedNode.Tag as Header).formula;
                if (StaticTools.CheckNonNull(fmla) && fmla.Length >= 2 && fmla.Split('+').Length == 1)
                {
                    TreeNode nodeTofind = FindNodeByName(tvSource.Nodes, fmla.Substring(1, fmla.Length - 2));
                    if (tvSource.SelectedNode == nodeTofind)
                        return;
                    tvSource.SelectedNode = nodeTofind;
                }
                else
                    tvSource.SelectedNode = null;
            }
        }



        /// <summary>
        /// The table branch reads the Table from the tvMain root, and the field branch needs a
        /// selected child node tagged with a Header.
        /// </summary>
        private void RefreshDgMain(bool isTable)
        {
            dgMain.Rows.Clear();
            if (isTable)
            {
                Table thisTable = BuildTable(tvMain);
                dgMain.Rows.Add("Название таблицы", thisTable.name);
                // The record count shown is the source's up.countRows, because the target gets its
                // rows from the source.
                dgMain.Rows.Add("Кол-во записей", up.countRows.ToString());
                dgMain.Rows.Add("Ассоциированная таблица", thisTable.associated);
            }
            else
            {
                Header thisHeader = tvMain.SelectedNode.Tag as Header;
                dgMain.Rows.Add("Название поля", thisHeader.name);
                dgMain.Rows.Add("Тип", thisHeader.type.dName);
                dgMain.Rows.Add("Формула", thisHeader.formula);
            }
            dgMain.Refresh();
        }

        #region node treatment
        /// <summary>
        /// A depth-first search that checks each node before its children and returns the first
        /// node with that text, or null. The root is checked first, so a name equal to the table
        /// name matches the root.
        /// </summary>
        private TreeNode FindNodeByName(TreeNodeCollection tnc, string name)
        {
            if (tnc == null) return null;

            foreach (TreeNode node in tnc)
            {
                if (node.Text == name) return node;

                TreeNode tn = FindNodeByName(node.Nodes, name);
                if (tn != null) return tn;
            }
            return null;
        }
        /// <summary>
        /// Same traversal as FindNodeByName. The root's Tag is a Table, so the 'as Header' cast
        /// gives null and the root is skipped.
        /// </summary>
        private TreeNode FindNodeByFormula(TreeNodeCollection tnc, string frml)
        {
            if (tnc == null) return null;

            foreach (TreeNode node in tnc)
            {
                Header header = node.Tag as Header;
                if (header != null && header.formula == frml) return node;

                TreeNode tn = FindNodeByFormula(node.Nodes, frml);
                if (tn != null) return tn;
            }
            return null;
        }

        /// <summary>
        /// Returns null on an empty tree. A root Tag that is not a Table also gives null.
        /// </summary>
        private Table BuildTable(TreeView tv)
        {
            if (tv.Nodes.Count == 0) return null;
            return tv.Nodes[0].Tag as Table;
        }
        /// <summary>
        /// Rebuilds tv from t. The nodes hold t and its Header objects themselves, so later edits
        /// through the tree change t.headers.
        /// </summary>
        private void Disband(Table t, TreeView tv)
        {
            tv.Nodes.Clear();
            tv.Nodes.Add(t.name);
            tv.Nodes[0].Tag = t;
            foreach (Header h in t.headers)
            {
                tv.Nodes[0].Nodes.Add(h.name);
                tv.Nodes[0].Nodes[tv.Nodes[0].Nodes.Count - 1].Tag = h;
            }
        }
        #endregion
        #endregion



        #region tvMain events
        /// <summary>
        /// The dialog gets the current table, its name and the bank's table list. A null
        /// newTableOut leaves the tree untouched.
        /// </summary>
        private void bPropsTable_Click(object sender, EventArgs e)
        {
            if (tvMain.Nodes.Count == 0)
                return;

            Table thisTable = BuildTable(tvMain);
            NewTable nt = new NewTable(thisTable, thisTable.name, Form1.configApp.dbBank.tables);
            nt.ShowDialog();
            if (nt.newTableOut != null)
                Disband(nt.newTableOut, tvMain);
        }

        /// <summary>
        /// h takes the place of the node's field in the table's fields, or is added to them when
        /// the node is new, so Извлечь данные extracts what the tree shows. The node is selected.
        /// </summary>
        private void DisbandHeader(Header h, TreeNode selectedNode)
        {
            List<Header> headers = BuildTable(tvMain).headers;
            // The placeholder node from bCreateHeader has a null Tag, so here IndexOf normally
            // returns -1 and h is appended to the table's headers.
            int i = headers.IndexOf(selectedNode.Tag as Header);
            if (i == -1) headers.Add(h); else headers[i] = h;
            selectedNode.Text = h.name;
            selectedNode.Tag = h;
            // A new node is not selected yet, and RefreshDgMain shows the selected node.
            tvMain.SelectedNode = selectedNode;
            RefreshDgMain(false);
        }

        /// <summary>
        /// Acts on tvMain.SelectedNode instead of e, so bPropsHeader_Click can call it with null
        /// arguments. The root node is ignored.
        /// </summary>
        private void tvMain_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (tvMain.SelectedNode == null)
                return;
            if (tvMain.SelectedNode.Level == 0)
                return;

            Header h = tvMain.SelectedNode.Tag as Header;
            // The table's current header list is passed to the dialog along with the field and its
            // name.
            NewHeader nh = new NewHeader(h, h.name, BuildTable(tvMain).headers);
            nh.ShowDialog();
            if (nh.headerOut != null)
                DisbandHeader(nh.headerOut, tvMain.SelectedNode);
        }

        /// <summary>
        /// An existing structure is replaced only after both ClearTvMain confirmations.
        /// </summary>
        private void bCreateTable_Click(object sender, EventArgs e)
        {
            if (tvMain.Nodes.Count != 0)
                if (!ClearTvMain()) return;
            NewTable nt = new NewTable(new Table(), string.Empty, Form1.configApp.dbBank.tables);
            nt.ShowDialog();
            if (nt.newTableOut != null)
                Disband(nt.newTableOut, tvMain);
        }


        private void bPropsHeader_Click(object sender, EventArgs e)
        {
            // Reuses the double-click path, which edits the selected field.
            tvMain_NodeMouseDoubleClick(null, null);
        }

        /// <summary>
        /// Nothing happens until a target table exists, because the new field needs the root node
        /// and BuildTable's headers.
        /// </summary>
        private void bCreateHeader_Click(object sender, EventArgs e)
        {
            if (tvMain.Nodes.Count == 0)
                return;
            NewHeader nh = new NewHeader(new Header(), string.Empty, BuildTable(tvMain).headers);
            nh.ShowDialog();
            if (nh.headerOut != null)
            {
                // An empty placeholder node is added first, and DisbandHeader then fills in its
                // text and Tag and adds the Header to the table's header list.
                tvMain.Nodes[0].Nodes.Add(string.Empty);
                DisbandHeader(nh.headerOut, tvMain.Nodes[0].Nodes[tvMain.Nodes[0].Nodes.Count - 1]);
            }
        }

        /// <summary>
        /// Only a selected field node can get a formula. The root or an empty selection returns at
        /// once.
        /// </summary>
        private void bFormulaHeader_Click(object sender, EventArgs e)
        {
            if (tvMain.SelectedNode == null)
                return;
            if (tvMain.SelectedNode.Level == 0)
                return;

            UpdateSourceHeaderList();
            // The constructor receives the current formula and the source column names, with the
            // cache refreshed just before.
            FormulaConstructor fc = new FormulaConstructor((tvMain.SelectedNode.Tag as Header).formula,
                sourceHeaders.Select(field => field.name).ToList());
            fc.ShowDialog();
            if (fc.formulaOut != null)
            {
                Header thisHeader = tvMain.SelectedNode.Tag as Header;
                thisHeader.formula = fc.formulaOut;
                DisbandHeader(thisHeader, tvMain.SelectedNode);
            }
        }

        #endregion


        #region извлечение данных
        /// <summary>
        /// Without a target table there is nothing to extract, and the form stays open.
        /// </summary>
        private void bExtract_Click(object sender, EventArgs e)
        {
            Table newTable = BuildTable(tvMain);
            if (newTable == null) return;

            //меняем все формулы заголовков
            UpdateSourceHeaderList();
            List<string> sourceNames = new List<string>();
            for (int i = 0; i < sourceHeaders.Count; i++)
            {
                sourceNames.Add(sourceHeaders[i].name);
            }
            // Fields whose formula fails CheckNonNull are left as they are. The others are
            // rewritten in place on the tvMain Headers.
            for (int i = 0; i < newTable.headers.Count; i++)
            {
                if (StaticTools.CheckNonNull(newTable.headers[i].formula))
                {
                    // Parts are split on '+' and joined again with '+' below. So "'B'+1", with
                    // source columns A and B, becomes "1+1".
                    string[] splitted = newTable.headers[i].formula.Split('+');

                    string newFormula = "";
                    for (int j = 0; j < splitted.Length; j++)
                    {
                        // Each part is either a quoted source column name, which becomes the
                        // column's index in sourceNames, or is copied as is. Example: with source
                        // columns A, B, C, the formula 'A'+'C' becomes 0+2. An unknown name gives
                        // -1, and an empty part (from "++" or a trailing "+") throws on the [0]
                        // index.
                        if (splitted[j][0] == '\'')
                        {
                            newFormula += sourceNames.IndexOf(splitted[j].Substring(1, splitted[j].Length - 2));
                        }
                        else
                            newFormula += splitted[j];

                        if (j < splitted.Length - 1)
                            newFormula += "+";
                    }
                    newTable.headers[i].formula = newFormula;
                }
            }



            // The target table with index formulas replaces the source table in up before up is
            // handed to ImportProgress.
            up.newTable = newTable;
            ImportProgress ip = new ImportProgress(up);
            ip.ShowDialog();
            // Closing fires ImportTableStructure_FormClosed, which closes
            // BankManagement.importTableFile.
            Close();
        }
        #endregion

    }
}
