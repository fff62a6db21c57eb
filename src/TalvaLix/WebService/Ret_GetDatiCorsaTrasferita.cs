namespace talvalix.TalvaLix.WebService
{
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace = "http://tempuri.org/")]
    public class Ret_GetDatiCorsaTrasferita
    {
        public string Ret { get; set; }
        public string TXMessageRet { get; set; }
        public string SiglaTaxi { get; set; }
        public string CP { get; set; }
        public string NominativoTaxi { get; set; }
        public string Telefoni { get; set; }
        public string MarcaModelloAuto { get; set; }
    }
}
