// Stand-in for the central dispatch service's SOAP endpoint (/engine.asmx): SOAP 1.1 document/literal,
// wrapped, namespace http://tempuri.org/. Each operation's parameters and result are read from the app's
// own client class (talvalix.TalvaLix.WebService.Engine) by reflection and (de)serialised with the same
// XmlSerializer mappings the client uses; the handler is Centrale's method of the same name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Web.Services.Protocols;
using System.Xml;
using System.Xml.Serialization;
using talvalix.TalvaLix.WebService;

namespace EngineServer
{
    class Soap
    {
        public const string Tns = "http://tempuri.org/";
        const string SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";

        class Operazione
        {
            public MethodInfo Client, Gestore;
            public XmlSerializer In, Out;
        }

        readonly Dictionary<string, Operazione> operazioni = new Dictionary<string, Operazione>(StringComparer.OrdinalIgnoreCase);
        readonly Centrale centrale;
        public readonly object Lock;
        public bool Silenzioso;   // "log quiet": no line for WatchEvent2 polls that bring nothing
        public readonly List<string> SenzaGestore = new List<string>();

        public Soap(Centrale c, object lockStato)
        {
            centrale = c;
            Lock = lockStato;
            foreach (var m in typeof(Engine).GetMethods(BindingFlags.Public | BindingFlags.Instance))
            {
                if (m.GetCustomAttribute<SoapDocumentMethodAttribute>() == null) continue;
                var tipi = m.GetParameters().Select(p => p.ParameterType).ToArray();
                var g = typeof(Centrale).GetMethod(m.Name, tipi);
                if (g == null || g.ReturnType != m.ReturnType) { SenzaGestore.Add(m.Name); continue; }
                operazioni[m.Name] = new Operazione { Client = m, Gestore = g };
            }
        }

        public int Gestite => operazioni.Count;

        static XmlSerializer Serializzatore(Operazione op, bool richiesta)
        {
            // The same mapping SoapHttpClientProtocol builds for a wrapped literal method.
            var importer = new XmlReflectionImporter(Tns);
            XmlReflectionMember[] membri;
            string elemento;
            if (richiesta)
            {
                elemento = op.Client.Name;
                membri = op.Client.GetParameters().Select(p => new XmlReflectionMember
                {
                    MemberName = p.Name, MemberType = p.ParameterType, XmlAttributes = new XmlAttributes(p),
                }).ToArray();
            }
            else
            {
                elemento = op.Client.Name + "Response";
                membri = new[] { new XmlReflectionMember
                {
                    MemberName = op.Client.Name + "Result", MemberType = op.Client.ReturnType, XmlAttributes = new XmlAttributes(op.Client.ReturnParameter),
                } };
            }
            var mapping = importer.ImportMembersMapping(elemento, Tns, membri, true);
            return XmlSerializer.FromMappings(new XmlMapping[] { mapping })[0];
        }

        /// <summary>Answers one SOAP request: (HTTP status, XML body).</summary>
        public (int Stato, byte[] Corpo) Gestisci(string soapAction, byte[] corpo)
        {
            string nome = (soapAction ?? "").Trim().Trim('"');
            nome = nome.Substring(nome.LastIndexOf('/') + 1);
            XmlElement elemento;
            try
            {
                var doc = new XmlDocument();
                doc.Load(new MemoryStream(corpo));
                var body = doc.DocumentElement?.ChildNodes.OfType<XmlElement>().FirstOrDefault(e => e.LocalName == "Body");
                elemento = body?.ChildNodes.OfType<XmlElement>().FirstOrDefault();
                if (elemento == null) return Errore("soap:Client", "Richiesta SOAP senza corpo.");
            }
            catch (XmlException x) { return Errore("soap:Client", "XML non valido: " + x.Message); }
            if (nome == "") nome = elemento.LocalName;
            if (!operazioni.TryGetValue(nome, out var op))
            {
                Registro.Scrivi($"SOAP {nome}: operazione non gestita");
                return Errore("soap:Client", "Operazione non gestita dal server: " + nome + ".");
            }

            object[] argomenti;
            object risultato;
            try
            {
                lock (op)
                {
                    if (op.In == null) { op.In = Serializzatore(op, true); op.Out = Serializzatore(op, false); }
                }
                argomenti = (object[])op.In.Deserialize(new XmlNodeReader(elemento));
                var pars = op.Client.GetParameters();
                // Parameters missing from the request are padded with null, and missing strings
                // then become empty strings, unlike an ASMX service, which passes null to the web
                // method.
                if (argomenti.Length < pars.Length) Array.Resize(ref argomenti, pars.Length);
                for (int i = 0; i < pars.Length; i++)
                    if (argomenti[i] == null && pars[i].ParameterType == typeof(string)) argomenti[i] = "";
                lock (Lock) risultato = op.Gestore.Invoke(centrale, argomenti);
            }
            catch (Exception x)
            {
                var e = x is TargetInvocationException t && t.InnerException != null ? t.InnerException : x;
                Registro.Scrivi($"SOAP {nome}: ERRORE {e.GetType().Name}: {e.Message}");
                return Errore("soap:Server", e.Message);
            }

            if (!(Silenzioso && nome == "WatchEvent2" && Vuoto(risultato as Ret_WatchEvent2)))
                Registro.Scrivi(Riga(op, argomenti, risultato));

            var ms = new MemoryStream();
            using (var w = XmlWriter.Create(ms, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
            {
                w.WriteStartDocument();
                w.WriteStartElement("soap", "Envelope", SoapNs);
                w.WriteAttributeString("xmlns", "xsi", null, "http://www.w3.org/2001/XMLSchema-instance");
                w.WriteAttributeString("xmlns", "xsd", null, "http://www.w3.org/2001/XMLSchema");
                w.WriteStartElement("Body", SoapNs);
                op.Out.Serialize(w, new[] { risultato });
                w.WriteEndElement();
                w.WriteEndElement();
            }
            return (200, ms.ToArray());
        }

        static bool Vuoto(Ret_WatchEvent2 r) => r != null && r.Refresh == En_Refresh.Nessuno && !r.NotificaAudioMessaggi_aMe
            && !r.NotificaAudioMessaggi_aTutti && r.idAudioMessaggioAscoltoImmediato == 0;

        static (int, byte[]) Errore(string codice, string messaggio)
        {
            var sb = new StringBuilder();
            sb.Append("<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"").Append(SoapNs).Append("\"><soap:Body><soap:Fault>");
            sb.Append("<faultcode>").Append(codice).Append("</faultcode><faultstring>").Append(System.Security.SecurityElement.Escape(messaggio)).Append("</faultstring>");
            sb.Append("</soap:Fault></soap:Body></soap:Envelope>");
            return (500, Encoding.UTF8.GetBytes(sb.ToString()));
        }

        /// <summary>One log line: operation, arguments, and what the answer says.</summary>
        static string Riga(Operazione op, object[] argomenti, object risultato)
        {
            var pars = op.Client.GetParameters();
            var args = pars.Select((p, i) => p.Name.Contains("Pwd") ? "***" : Breve(argomenti[i]));
            return $"SOAP {op.Client.Name}({string.Join(", ", args)}) -> {Esito(risultato)}";
        }

        static string Breve(object o)
        {
            if (o == null) return "null";
            if (o is IEnumerable e && !(o is string)) return "[" + string.Join(" ", e.Cast<object>().Select(Breve)) + "]";
            var s = Convert.ToString(o, System.Globalization.CultureInfo.InvariantCulture);
            return s.Length > 40 ? s.Substring(0, 37) + "..." : s;
        }

        static string Esito(object r)
        {
            switch (r)
            {
                case null: return "null";
                case DataTable dt: return dt.Rows.Count + " righe";
                case Array a: return "[" + a.Length + "] " + string.Join(" ", a.Cast<object>().Select(x => Prop(x, "Ret")).Distinct());
                case Ret_WatchEvent2 w:
                    return $"Refresh={w.Refresh}" + (w.CorseInBox ? " Box" : "") + (w.PresenzaAudioMessaggi ? " Audio" : "")
                        + (w.NotificaAudioMessaggi_aMe ? " AudioAMe" : "") + (w.NotificaAudioMessaggi_aTutti ? " AudioATutti" : "")
                        + (w.idAudioMessaggioAscoltoImmediato > 0 ? " Immediato=" + w.idAudioMessaggioAscoltoImmediato : "");
                case Ret_RefreshDataMobile d when d.Ret == "1":
                    return "1 " + d.TXSiglaEstesa + (d.IDPosteggioReg > 0 ? $" posteggio {d.IDPosteggioReg} {d.IOrdineReg}/{d.ITotAutoReg}" : "")
                        + (d.BLCorsa == "1" ? " BLCorsa=1" : "") + (d.TXParamVS != "" ? " VS=" + d.TXParamVS : "")
                        + (d.IDMessaggio > 0 ? " IDMessaggio=" + d.IDMessaggio : "") + (d.BLMessaggi == "1" ? " BLMessaggi=1" : "");
                case Ret_RegistrazioneAlPosteggio p when p.Ret == "1": return $"1 posteggio {p.IDPosteggioReg} {p.IOrdineReg}/{p.ITotAutoReg}";
                case Ret_GetCorsa g when g.Ret == "1": return "1 corsa " + (g.DatiCorsa?.IDCorsa == "" ? "(nessuna)" : g.DatiCorsa?.IDCorsa + " " + g.ICorsa);
            }
            string ret = Prop(r, "Ret"), msg = Prop(r, "TXMessageRet");
            return ret == null ? r.GetType().Name : ret + (string.IsNullOrEmpty(msg) ? "" : " \"" + msg + "\"");
        }

        static string Prop(object o, string nome) => o?.GetType().GetProperty(nome)?.GetValue(o) as string;
    }

    /// <summary>The console log, one line per event, with the time.</summary>
    static class Registro
    {
        static readonly object gate = new object();

        public static void Scrivi(string riga)
        {
            lock (gate) Console.WriteLine(DateTime.Now.ToString("HH:mm:ss") + " " + riga);
        }
    }
}
