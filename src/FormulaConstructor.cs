using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ApexDBMS.BankTree;

namespace ApexDBMS
{
    public partial class FormulaConstructor : Form
    {
        /// <summary>
        /// Новая формула или null, если ввод отменён
        /// </summary>
        public string formulaOut;

        /// <summary>
        /// Поля источника, на которые может ссылаться формула
        /// </summary>
        private List<string> sourceNames;

        public FormulaConstructor(string formula, List<string> sourceNames)
        {
            InitializeComponent();
            this.sourceNames = sourceNames;
            tbFormula.Text = formula ?? "";
            lbSource.DataSource = sourceNames;
        }

        /// <summary>
        /// Inserts the chosen source field as 'name' at the cursor, joined by + to what is there.
        /// </summary>
        private void lbSource_DoubleClick(object sender, EventArgs e)
        {
            if (lbSource.SelectedItem == null)
                return;
            string part = "'" + lbSource.SelectedItem + "'";
            if (StaticTools.CheckNonNull(tbFormula.Text))
                part = "+" + part;
            tbFormula.Text += part;
        }

        /// <summary>
        /// The formula is accepted only as Header.SetFormula accepts it, with its messages.
        /// </summary>
        private void bOK_Click(object sender, EventArgs e)
        {
            Header check = new Header();
            check.SetFormula(tbFormula.Text, sourceNames.Select(nm => new Header(nm, null)).ToList());
            if (!check.isAssociated)
                return;
            formulaOut = check.formula;
            Close();
        }

        private void bCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
