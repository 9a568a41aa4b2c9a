/*
 * Lists the given table names for the user to pick one. Выбрать or a double-click copies the
 * selected item's text into resOut and closes, and does nothing while nothing is selected. Отказ
 * closes with resOut left null.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ApexDBMS
{
    public partial class TableSelect : Form
    {
        /// <summary>
        /// Имя выбранной таблицы или null, если выбор отменён
        /// </summary>
        public string resOut;

        public TableSelect(List<string> names)
        {
            InitializeComponent();
            lbTables.DataSource = names;
        }

        private void bOK_Click(object sender, EventArgs e)
        {
            if (lbTables.SelectedItem == null)
                return;
            resOut = lbTables.SelectedItem.ToString();
            Close();
        }

        private void bCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
