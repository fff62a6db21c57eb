namespace talvalix.TalvaLix.WebService
{
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace = "http://tempuri.org/")]
    public class Ret_AppGetOut_Login
    {
        public int ErrorID { get; set; }
        public string ErrorDS { get; set; }
        public long TaxiID { get; set; }
        public string TaxiDS { get; set; }
        public int StatoID { get; set; }
        public string StatoDS { get; set; }
    }
}
