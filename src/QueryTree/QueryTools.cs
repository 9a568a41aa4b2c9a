/*
 * Defines the condition tree a query evaluates for each row. An Expr answers true or false for a
 * row of field values, and an Expression joins two Exprs with a connective. Each side of a
 * comparison is either a column read from the row through a name-to-index map or a quoted literal.
 */
using System.Collections.Generic;
namespace ApexDBMS.QueryTree
{
    public abstract class Expr
    {
        public abstract bool Analyze(ref string[] row);
        public static bool Analyze(bool left, bool right, BoleanConnectives cn)
        {
            switch (cn)
            {
                case BoleanConnectives.AND: return left && right;
                case BoleanConnectives.OR: return left || right;
                default: throw new System.Exception("Неизвестный логический оператор");
            }
        }
    }
    public class Expression : Expr
    {
        public Expr leftExpr, rightExpr;
        public BoleanConnectives cn;
        public Expression() { }
        public Expression(Expr leftExpr, Expr rightExpr)
        {
            this.leftExpr = leftExpr;
            this.rightExpr = rightExpr;
        }
        /// <summary>
        /// Both subtrees are evaluated before the connective is applied, so there is no
        /// short-circuit.
        /// </summary>
        public override bool Analyze(ref string[] row) => Analyze(leftExpr.Analyze(ref row), rightExpr.Analyze(ref row), cn);
    }
    public class Filter
    {
        public List<QueryHeader> filter;
        public Filter() { }
    }
    public abstract class EquationPart
    {
        public Dictionary<string, int> headerBinding = new Dictionary<string, int>();
        public abstract string GetValue(ref string[] row);
    }
    public class QueryHeader : EquationPart
    {
        public string name;
        public QueryHeader(string name, Dictionary<string, int> dt)
        {
            this.name = name;
            this.headerBinding = dt;
        }
        /// <summary>
        /// Throws if name is not in the map or the row is shorter than its index; AnalyzeLine pads
        /// rows to the header count first.
        /// </summary>
        public override string GetValue(ref string[] row) => row[headerBinding[name]];
    }
    public class StaticHeader : EquationPart
    {
        public string s;
        public StaticHeader(string s) { this.s = s; }
        /// <summary>
        /// Drops the first and last character and undoubles quotes, e.g. "'it''s'" gives "it's".
        /// The row is ignored, which is why the overload below can pass null.
        /// </summary>
        public override string GetValue(ref string[] row) => s.Substring(1, s.Length - 2).Replace("''", "'");
        public string GetValue()
        {
            string[] temp = null;
            return GetValue(ref temp);
        }
    }
}
