/*
 * Keeps a bank (a declaration with name and folder path, plus its tables) and stores it as one
 * JSON line in the file at path + ConstantPaths.bankInfPath. WriteChanges serializes the whole
 * object to that file. Upload reads the first line back in place of the caller's Bank.
 * CheckComposition only tests that the file exists.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;

namespace ApexDBMS.BankTree
{
    public class Bank : ICloneable
    {
        public BankDeclaration bank = new BankDeclaration();
        public List<Table> tables = new List<Table>();
        public Bank() { }
        /// <summary>
        /// Creates the parent folder of the bank info file if it is missing, so the folder exists
        /// before WriteChanges writes there.
        /// </summary>
        public Bank(BankDeclaration bank)
        {
            if (!Directory.Exists(Directory.GetParent(bank.path + ConstantPaths.bankInfPath).FullName))
                Directory.CreateDirectory(Directory.GetParent(bank.path + ConstantPaths.bankInfPath).FullName);
            this.bank = bank;
        }
        /// <summary>
        /// The caller's reference ends null if the file is missing or its first line fails
        /// CheckNonNull; otherwise it holds a newly deserialized Bank. One line is enough because
        /// JsonConvert.SerializeObject writes no line breaks by default.
        /// </summary>
        public static void Upload(ref Bank bank)
        {
            string oldpath = bank.bank.path;
            bank = null;
            if (File.Exists(oldpath + ConstantPaths.bankInfPath))
            {
                using (StreamReader sr = new StreamReader(oldpath + ConstantPaths.bankInfPath))
                {
                    string s = sr.ReadLine();
                    if (StaticTools.CheckNonNull(s))
                        bank = StaticTools.DeserializeObject<Bank>(s);
                }
            }
        }
        public void WriteChanges()
        {
            using (StreamWriter sw = new StreamWriter(StaticTools.CreateFile(bank.path + ConstantPaths.bankInfPath)))
            {
                sw.Write(JsonConvert.SerializeObject(this));
            }
        }
        /// <summary>
        /// Returns the index of the first table whose name matches exactly, or -1 if there is none.
        /// </summary>
        public int GetTableIndexByName(string name)
        {
            for (int i = 0; i < tables.Count; i++)
            {
                if (tables[i].name == name)
                    return i;
            }
            return -1;
        }
        public Table GetTableByName(string name)
        {
            int i = GetTableIndexByName(name);
            if (i == -1) return null;
            return tables[i];
        }
        /// <summary>
        /// This is a shallow copy, so the clone shares the same declaration and table list objects.
        /// </summary>
        public object Clone() => this.MemberwiseClone();
    }
    public class BankDeclaration
    {
        [System.ComponentModel.DisplayName("Имя банка")]
        public string name { get; set; }
        [System.ComponentModel.DisplayName("Адрес банка")]
        public string path { get; set; }
        public BankDeclaration() { }
        public BankDeclaration(string name, string path)
        {
            this.name = name;
            this.path = path;
        }
        public bool CheckComposition()
        {
            if (File.Exists(path + ConstantPaths.bankInfPath))
                return true;
            return false;
        }
    }
}
