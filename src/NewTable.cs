using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ApexDBMS.BankTree;

namespace ApexDBMS
{
    public partial class NewTable : Form
    {
        /// <summary>
        /// Хранит основную таблицу
        /// </summary>
        private Table table;

        /// <summary>
        /// Хранит новую таблицу
        /// </summary>
        public Table newTableOut;

        /// <summary>
        /// Список таблиц, имена которых нельзя повторять
        /// </summary>
        private List<Table> otherTables;

        /// <summary>
        /// Имя, которое можно использовать
        /// </summary>
        string allowedName;

        public NewTable(Table table, string allowedName, List<Table> otherTables)
        {
            InitializeComponent();

            this.table = table;
            this.allowedName = allowedName;
            this.otherTables = otherTables;
            tbName.Text = table.name;
        }

        /// <summary>
        /// Checked as NewHeader checks a field's name. The table passed in stays untouched.
        /// </summary>
        private void bOK_Click(object sender, EventArgs e)
        {
            if (!StaticTools.CheckNonNull(tbName.Text))
            {
                MessageBox.Show("Имя должно быть непустым!");
                return;
            }

            if (StaticTools.FindIn(tbName.Text, ref StaticTools.delimiters) != -1)
            {
                MessageBox.Show("Вы использовали запрещенные символы в названии таблицы");
                return;
            }

            if (tbName.Text != allowedName)
            {
                foreach (Table item in otherTables)
                {
                    if (item.name == tbName.Text)
                    {
                        MessageBox.Show("Таблица с таким именем уже существует!");
                        return;
                    }
                }
            }
            newTableOut = (Table)table.Clone();
            newTableOut.name = tbName.Text;
            Close();
        }

        private void bCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
