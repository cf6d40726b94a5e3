/*
 * Holds one row as twelve string properties, Col1 to Col12, matching the twelve-column limit that
 * ReadConfigFile enforces.
 */
namespace WF_TEST_DATAFORM1
{
    public class UserData
    {
        public string Col1 { get; set; }
        public string Col2 { get; set; }
        public string Col3 { get; set; }
        public string Col4 { get; set; }
        public string Col5 { get; set; }
        public string Col6 { get; set; }
        public string Col7 { get; set; }
        public string Col8 { get; set; }
        public string Col9 { get; set; }
        public string Col10 { get; set; }
        public string Col11 { get; set; }
        public string Col12 { get; set; }
    }
}
