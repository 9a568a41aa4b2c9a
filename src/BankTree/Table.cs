using ApexDBMS.QueryTree;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;

namespace ApexDBMS.BankTree
{
    public class Table : ICloneable
    {
        [DisplayName("Название таблицы")]
        public string name { get; set; }
        /// <summary>
        /// Папка таблицы в банке, в ней лежат TableData.dat и индексные файлы
        /// </summary>
        public string path { get; set; }
        public List<Header> headers { get; set; }
        /// <summary>
        /// Число строк в TableData.dat
        /// </summary>
        public int records { get; set; }
        /// <summary>
        /// Имя источника, из которого скопирована структура
        /// </summary>
        public string associated { get; set; }
        public Table()
        {
            name = "";
            headers = new List<Header>();
        }
        public void Associate(string s) => associated = s;
        /// <summary>
        /// Creates the table's folder and an empty data file there.
        /// </summary>
        public void CreateData() => StaticTools.CreateFile(ConstantPaths.GetTableDataPath(path));
        /// <summary>
        /// "TableData_index.dat" for field 2 gives "TableData_index2.dat", which none of the
        /// "TableData_index_part_k.dat" names of SortDatabase can take.
        /// </summary>
        public string GetIndexPath(int i) => path + "\\" + Path.GetFileNameWithoutExtension(ConstantPaths.dataIndexName) + i + Path.GetExtension(ConstantPaths.dataIndexName);
        /// <summary>
        /// Looks for field='value' on an indexed field in the tree of conditions. Returns the
        /// value and the field index, or (null, -1) when there is none.
        /// </summary>
        public (string, int) FindIndexedHeader(Expr expr)
        {
            if (expr is Expression ex)
            {
                var left = FindIndexedHeader(ex.leftExpr);
                return left.Item2 != -1 ? left : FindIndexedHeader(ex.rightExpr);
            }
            if (expr is Equation eq && eq.cm == Comparisons.Equal)
            {
                // One side a field, the other a literal; the query's binding gives the field index.
                QueryHeader qh = eq.left as QueryHeader ?? eq.right as QueryHeader;
                StaticHeader sh = eq.left as StaticHeader ?? eq.right as StaticHeader;
                if (qh != null && sh != null && headers[qh.headerBinding[qh.name]].isIndexed)
                    return (sh.GetValue(), qh.headerBinding[qh.name]);
            }
            return (null, -1);
        }
        /// <summary>
        /// Shallow copy: the headers list is shared with the original.
        /// </summary>
        public object Clone() => this.MemberwiseClone();
    }
}
