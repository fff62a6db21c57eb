namespace talvalix.TalvaLix.WebService
{
    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace = "http://tempuri.org/")]
    public class Ret_WatchEvent2
    {
        public En_Refresh Refresh { get; set; }
        public bool CorseInBox { get; set; }
        public bool PresenzaAudioMessaggi { get; set; }
        public bool NotificaAudioMessaggi_aMe { get; set; }
        public bool NotificaAudioMessaggi_aTutti { get; set; }
        public long idAudioMessaggioAscoltoImmediato { get; set; }
    }
}
