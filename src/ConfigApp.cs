/*
 * Holds the application's settings: the list of known banks and the index of the connected one,
 * stored as one JSON line in the config file. UpdateConfig loads the settings, or falls back to an
 * empty config, and WriteConfig saves them. Setting bank loads the chosen bank into dbBank and
 * updates the main window's title, status label and structure menu through Program.form1, so that
 * form must exist before any ConfigApp is built.
 */
using System.Collections.Generic;
using System.IO;
using ApexDBMS.BankTree;
using Newtonsoft.Json;
using System.Windows.Forms;

namespace ApexDBMS
{
    public class ConfigApp
    {
        /// <summary>
        /// Номер последнего подключенного банка или -1 при отсутствии такового
        /// </summary>
        private int _bank;
        /// <summary>
        /// dbBank is cleared before the check, so it stays null when the bank at that index fails
        /// CheckComposition; the index is still stored and the bank's name still shown.
        /// </summary>
        public int bank
        {
            get
            {
                return _bank;
            }
            set
            {
                dbBank = null;
                if (value != -1 && banks[value].CheckComposition())
                {
                    dbBank = new Bank(new BankDeclaration("", banks[value].path));
                    Bank.Upload(ref dbBank);
                }
                _bank = value;
                if (_bank != -1)
                {
                    Program.form1.toolStripStatusLabel3.Text = Program.form1.Text = banks[_bank].name;
                    Program.form1.tsStructure.Enabled = true;
                }
                else
                {
                    Program.form1.toolStripStatusLabel3.Text = "Банк не подключен";
                    Program.form1.tsStructure.Enabled = false;
                    Program.form1.Text = "Apex";
                }
            }
        }

        /// <summary>
        /// Список всех известных БД
        /// </summary>
        public List<BankDeclaration> banks = new List<BankDeclaration>();

        /// <summary>
        /// Содержит в себе текущий загруженный банк
        /// </summary>
        public Bank dbBank;

        /// <summary>
        /// Конструктор без аргументов для десериализации
        /// </summary>
        public ConfigApp()
        {
            bank = -1;
            banks = new List<BankDeclaration>();
            dbBank = null;
        }

        public ConfigApp(int bank1, List<BankDeclaration> banks1)
        {
            this.bank = bank1;
            this.banks = banks1;
        }

        public static void UpdateConfig(ref ConfigApp configApp)
        {
            configApp = null;
            bool flag = false;
            while (true)
            {
                // A missing file is created empty and gets an empty config at once; otherwise the
                // first line is read, and if it yields no object, flag makes the second pass build
                // the empty config, so the loop runs at most twice.
                if (!File.Exists(ConstantPaths.configPath) || flag)
                {
                    if (!File.Exists(ConstantPaths.configPath))
                        File.Create(ConstantPaths.configPath).Close();
                    configApp = new ConfigApp(-1, new List<BankDeclaration>());

                }
                else
                {
                    using (StreamReader sr = new StreamReader(ConstantPaths.configPath))
                    {
                        string input = sr.ReadLine();
                        if (StaticTools.CheckNonNull(input))
                            configApp = StaticTools.DeserializeObject<ConfigApp>(input);
                    }
                }
                if (configApp != null) break;
                flag = true;
            }
            // A stored bank whose files fail CheckComposition is disconnected through
            // StaticTools.ConnectBank(-1).
            if (configApp.bank != -1 && !configApp.banks[configApp.bank].CheckComposition())
            {
                StaticTools.ConnectBank(-1);
            }
        }


        public static void WriteConfig(ref ConfigApp configApp)
        {
            using (StreamWriter sw = new StreamWriter(ConstantPaths.configPath))
            {
                // SerializeObject without formatting gives a single line, which is what
                // UpdateConfig reads back.
                string res = JsonConvert.SerializeObject(configApp);
                sw.Write(res);
            }
        }
    }
}
