using System;
using System.Windows.Forms;

namespace ApexDBMS
{
    public partial class SureDeleteBank : Form
    {
        /// <summary>
        /// Позиция удаляемого банка в Form1.configApp.banks
        /// </summary>
        private int index;

        public SureDeleteBank(int index)
        {
            InitializeComponent();
            this.index = index;
            lQuestion.Text = "Удалить банк " + Form1.configApp.banks[index].name + " из списка?\nФайлы банка останутся на диске.";
        }

        /// <summary>
        /// The connected bank keeps its connection under its new position; removing the
        /// connected bank itself disconnects it. ConnectBank writes Config.dat in both cases.
        /// </summary>
        private void bYes_Click(object sender, EventArgs e)
        {
            int connected = Form1.configApp.bank;
            Form1.configApp.banks.RemoveAt(index);
            if (connected == index)
                StaticTools.ConnectBank(-1);
            else if (connected > index)
                StaticTools.ConnectBank(connected - 1);
            else
                ConfigApp.WriteConfig(ref Form1.configApp);
            Close();
        }

        private void bNo_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
