namespace ApexDBMS.QueryTree
{
    public enum QueryType
    {
        SELECT
    }
    /// <summary>
    /// Equal comes first: it is the default that Equation.BuildEquation leaves for '='.
    /// </summary>
    public enum Comparisons
    {
        Equal,
        Less,
        Great
    }
    /// <summary>
    /// AND comes first: Expression never sets its connective, so every join is AND.
    /// </summary>
    public enum BoleanConnectives
    {
        AND,
        OR
    }
}
