/*
 * Dialog that edits one field's name and type. On load the form shows the given header's values.
 * Save checks the name and, if the checks pass, puts a changed clone in headerOut and closes.
 * Cancel closes with headerOut left unset, so callers can tell the two outcomes apart by null.
 */
using System;
using System.Windows.Forms;
using ApexDBMS.BankTree;
using System.Collections.Generic;

namespace ApexDBMS
{
    public partial class NewHeader : Form
    {
        /// <summary>
        /// Хранит основное поле
        /// </summary>
        private Header header;

        /// <summary>
        /// Хранит новое поле
        /// </summary>
        public Header headerOut;

        /// <summary>
        /// Список полей, имена которых нельзя повторять
        /// </summary>
        private List<Header> otherHeaders;

        /// <summary>
        /// Имя, которое можно использовать
        /// </summary>
        string allowedName;

        public NewHeader(Header header, string allowedName, List<Header> otherHeaders)
        {
            InitializeComponent();

            this.header = header;
            this.allowedName = allowedName;
            this.otherHeaders = otherHeaders;
        }

        private void bOK_Click(object sender, EventArgs e)
        {
            if (!StaticTools.CheckNonNull(tbName.Text))
            {
                MessageBox.Show("Имя должно быть непустым!");
                return;
            }

            // A result other than -1 means the name contains one of StaticTools.delimiters, the
            // same test that tints the box red while typing.
            if (StaticTools.FindIn(tbName.Text,ref StaticTools.delimiters)!=-1)
            {
                MessageBox.Show("Вы использовали запрещенные символы в названии поля");
                return;
            }


            // The name equal to allowedName is exempt from the duplicate check, so keeping that
            // name passes even if a header in otherHeaders has it.
            if (tbName.Text != allowedName)
            {
                foreach (Header item in otherHeaders)
                {
                    if (item.name == tbName.Text)
                    {
                        MessageBox.Show("Поле с таким именем уже существует!");
                        return;
                    }
                }
            }
            headerOut = (Header)header.Clone();
            headerOut.name = tbName.Text;
            headerOut.type = HeaderType.GetType(cbType.Text);
            Close();
        }

        private void NewHeader_Load(object sender, EventArgs e)
        {
            // The enum names replace the designer's two combo items as the choices, and the
            // header's current type is then set as the text by its display name.
            cbType.DataSource = Enum.GetNames(typeof(HeaderTypes));
            cbType.Text = header.type.dName;
            tbName.Text = header.name;
        }

        private void bCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void tbName_TextChanged(object sender, EventArgs e)
        {
            if (StaticTools.FindIn(tbName.Text, ref StaticTools.delimiters) != -1)
                tbName.BackColor = System.Drawing.Color.FromArgb(255, 111, 93);
            else tbName.BackColor = System.Drawing.SystemColors.Window;

        }
    }
}
