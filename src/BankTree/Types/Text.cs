namespace ApexDBMS.BankTree.Types
{
    public class Text : HeaderType
    {
        public Text()
        {
            dName = "Текстовое";
            sdName = "Т";
        }
        public override string Format(string s) => s;
    }
}
