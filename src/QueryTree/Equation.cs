/*
 * Builds one comparison for a query condition. A side starting with a single quote becomes a
 * literal, and any other side becomes a column read through the name-to-index map. Analyze
 * compares the two values for a row.
 */
using System;
using System.Collections.Generic;
namespace ApexDBMS.QueryTree
{
    public class Equation : Expr
    {
        public EquationPart left, right;
        public Comparisons cm;
        public Equation() { }
        public static Equation BuildEquation(string left, string right, char cm, Dictionary<string, int> dt)
        {
            Equation equation = new Equation();

            if (left[0] == '\'')
                equation.left = new StaticHeader(left);
            else
                equation.left = new QueryHeader(left, dt);

            if (right[0] == '\'')
                equation.right = new StaticHeader(right);
            else
                equation.right = new QueryHeader(right, dt);

            // If parsing fails, cm keeps its default value.
            Enum.TryParse(cm.ToString(), out equation.cm);

            return equation;
        }
        public override bool Analyze(ref string[] row) => StaticTools.CompareStrings(left.GetValue(ref row), right.GetValue(ref row), cm);
    }
}
