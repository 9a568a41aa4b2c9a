/*
 * Describes one table field: its name, its type and an optional formula that associates it with
 * other fields. SetFormula checks a formula against a given list of headers. On the first error it
 * shows a message box rather than throwing. Only a formula that passes every check is stored, and
 * only then is the header marked associated.
 */
using ApexDBMS.BankTree.Types;
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ApexDBMS.BankTree
{
    public class Header : ICloneable
    {
        private string _name;
        [DisplayName("Название поля")]
        public string name
        {
            get
            {
                return _name;
            }
            // Every character found in StaticTools.delimiters is dropped; for example, if ',' is a
            // delimiter, "a,b" is stored as "ab". A null value throws on value.Length.
            set
            {
                _name = "";
                for (int i = 0; i < value.Length; i++)
                    if (StaticTools.delimiters.IndexOf(value[i]) == -1)
                        _name += value[i].ToString();
            }
        }
        public string formula { get; set; }
        public bool isAssociated { get; set; }
        public bool isIndexed { get; set; }
        [DisplayName("Тип поля")]
        public HeaderType type { get; set; }
        public Header() { name = ""; type = HeaderType.GetType("Текстовое"); }
        public Header(string name, HeaderType type)
        {
            this.name = name;
            this.type = type;
            Deassociate();
        }
        public void Associate(string s, List<Header> lh) => SetFormula(s, lh);
        public void Deassociate() => isAssociated = false;
        public static void ExcFormulaSyntax()
        {
            MessageBox.Show("Ошибка синтаксиса!");
        }
        public static void ExcFormulaComponents()
        {
            MessageBox.Show("Несуществующее поле источника!");
        }
        /// <summary>
        /// A formula is parts joined by '+'. Each part needs at least two characters, a leading '
        /// or " and a trailing ' or ", and the two quotes need not match. A part in single quotes
        /// must name a header in lh, so 'price'+" $" passes only if lh has a field named price. A
        /// '+' inside quotes still splits the part. On the first failure a message box is shown,
        /// and formula and isAssociated keep their old values.
        /// </summary>
        public void SetFormula(string s, List<Header> lh)
        {
            if (!StaticTools.CheckNonNull(s))
            {
                ExcFormulaSyntax();
                return;
            }
            string[] comps = s.Split('+');
            for (int i = 0; i < comps.Length; i++)
            {
                if (comps[i].Length < 2 || comps[i][0] != '\'' && comps[i][0] != '"' ||
                    comps[i][comps[i].Length - 1] != '\'' && comps[i][comps[i].Length - 1] != '"')
                {
                    ExcFormulaSyntax();
                    return;
                }
                if (comps[i][0] == '\'')
                {
                    int j = -1;
                    for (int a = 0; a < lh.Count; a++)
                        if (lh[a].name == comps[i].Substring(1, comps[i].Length - 2))
                        {
                            j = i;
                            break;
                        }
                    if (j == -1)
                    {
                        ExcFormulaComponents();
                        return;
                    }
                }
            }
            this.formula = string.Join("+", comps);
            this.isAssociated = true;
        }
        public object Clone() => this.MemberwiseClone();
    }
    public abstract class HeaderType
    {
        public string dName { get; set; }
        [DisplayName("Тип поля")]
        public string sdName { get; set; }
        /// <summary>
        /// Only this one name maps to a type, giving a new Text on each call; any other string
        /// gives null.
        /// </summary>
        public static HeaderType GetType(string s)
        {
            if (s == "Текстовое")
                return new Text();
            return null;
        }
        public abstract string Format(string s);
    }
}
