namespace ApexDBMS.BankTree
{
    /// <summary>
    /// Имена типов полей, которые понимает HeaderType.GetType
    /// </summary>
    public enum HeaderTypes
    {
        Текстовое
    }
}
