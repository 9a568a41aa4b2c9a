/*
 * Lets the user build a query by filling in values next to a table's field names. Every non-empty
 * value becomes an equality condition on its field, and Query.BuildQuery parses the result. A
 * parse error is shown in a message box. On success this form hides and opens QueryProgress, and
 * when that closes, this form either reappears or closes according to editQueryOut.
 */
using ApexDBMS.BankTree;
using ApexDBMS.QueryTree;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
namespace ApexDBMS
{
    public partial class VisualQueryConstructor : Form
    {
        public QueryProgress queryProgress;
        public Table table = new Table();
        public VisualQueryConstructor(string table)
        {
            InitializeComponent();
            this.table = Form1.configApp.dbBank.GetTableByName(table);
        }
        private void VisualQueryConstructor_Load(object sender, EventArgs e)
        {
            // Adds one row per header: its 1-based number, its name and an empty editable value.
            for (int i = 0; i < table.headers.Count; i++)
                dg.Rows.Add(new string[] { (i + 1).ToString(), table.headers[i].name, "" });
        }
        private void tsOK_Click(object sender, EventArgs e)
        {
            string s = $"SELECT * FROM {table.name}";
            List<(string, string)> v = new List<(string, string)>();
            for (int i = 0; i < dg.Rows.Count; i++)
            {
                // Column 2 holds the value; rows left empty or null add no condition.
                if (dg.Rows[i].Cells[2].Value != null && dg.Rows[i].Cells[2].Value.ToString() != "")
                    v.Add((dg.Rows[i].Cells[1].Value.ToString(), dg.Rows[i].Cells[2].Value.ToString()));
            }
            if (v.Count > 0)
            {
                s += " WHERE ";
                for (int i = 0; i < v.Count; i++)
                {
                    // Each condition is field='value', joined with AND, e.g. two filled rows give
                    // "SELECT * FROM T WHERE a='1' AND b='2'". A quote in the value is doubled,
                    // so it stays inside the literal.
                    s += $"{v[i].Item1}='{v[i].Item2.Replace("'", "''")}'";
                    if (i < v.Count - 1) s += " AND ";
                }
            }
            var a = Query.BuildQuery(s);
            // BuildQuery's first item is an error message, set only on failure.
            if (StaticTools.CheckNonNull(a.Item1))
            {
                MessageBox.Show(a.Item1);
                return;
            }
            // Hidden rather than closed so QueryProgress_FormClosed can show it again.
            this.Hide();
            queryProgress = new QueryProgress(a.Item2);
            queryProgress.Show();
            queryProgress.FormClosed += new FormClosedEventHandler(QueryProgress_FormClosed);
        }

        private void QueryProgress_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (queryProgress.editQueryOut)
                Show();
            else
                Close();
        }
    }
}
