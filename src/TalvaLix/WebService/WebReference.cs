#pragma warning disable 1591

namespace talvalix.TalvaLix.WebService {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.6.1055.0")]
    public delegate void PushEventCompletedEventHandler(object sender, PushEventCompletedEventArgs e);
}

#pragma warning restore 1591
