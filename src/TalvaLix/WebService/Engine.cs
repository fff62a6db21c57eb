namespace talvalix.TalvaLix.WebService {
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="EngineSoap", Namespace="http://tempuri.org/")]
    public partial class Engine : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback WatchEventOperationCompleted;
        
        private System.Threading.SendOrPostCallback WatchEvent2OperationCompleted;
        
        private System.Threading.SendOrPostCallback ConnettiOperationCompleted;
        
        private System.Threading.SendOrPostCallback ConnettiNewOperationCompleted;
        
        private System.Threading.SendOrPostCallback AccessOperationCompleted;
        
        private System.Threading.SendOrPostCallback VerTokenOperationCompleted;
        
        private System.Threading.SendOrPostCallback BasicLoginOperationCompleted;
        
        private System.Threading.SendOrPostCallback BasicRegOperationCompleted;
        
        private System.Threading.SendOrPostCallback DisconnettiOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSettingOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetScelteAlPosteggioOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetScelteAlPosteggioOperationCompleted;
        
        private System.Threading.SendOrPostCallback RefreshDataMobileOperationCompleted;
        
        private System.Threading.SendOrPostCallback StoreStatoTassametroForCorsaOperationCompleted;
        
        private System.Threading.SendOrPostCallback RefreshLatLonOperationCompleted;
        
        private System.Threading.SendOrPostCallback AitOperationCompleted;
        
        private System.Threading.SendOrPostCallback PartecipaVSOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetListTurniOperationCompleted;
        
        private System.Threading.SendOrPostCallback SelezionaTurnoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetListPosteggiOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetListTurniPosteggioOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetSituazionePosteggiOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetStatisticaOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDatiFlottaOperationCompleted;
        
        private System.Threading.SendOrPostCallback RegistrazioneAlPosteggioOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetPosizioneVerificataOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeRegistrazioneAlPosteggioOperationCompleted;
        
        private System.Threading.SendOrPostCallback RiordinaCodaPosteggioOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCorsaOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetViewCorsaOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCorsaByIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetElencoCorseOperationCompleted;
        
        private System.Threading.SendOrPostCallback PartecipaCorseNoTaxiOperationCompleted;
        
        private System.Threading.SendOrPostCallback PrioritaAlPosteggioOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPrioritaAlPosteggioOperationCompleted;
        
        private System.Threading.SendOrPostCallback AnnullaPrioritaAlPosteggioOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetElencoCorseNoTaxiOperationCompleted;
        
        private System.Threading.SendOrPostCallback PartecipaCorseNoTaxiAnnullamentoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAudioMessaggiOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetAudioMessaggioOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddAudioMessaggioOperationCompleted;
        
        private System.Threading.SendOrPostCallback RilanciaCorsaOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCorsaImportoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetCorsaImportoByIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetCorsaImportoOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetCorsaAnswerOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetCorsaAnswerTimeOperationCompleted;
        
        private System.Threading.SendOrPostCallback LogShutdownStateAppOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetCoordPosteggioOperationCompleted;
        
        private System.Threading.SendOrPostCallback VerTicket8888OperationCompleted;
        
        private System.Threading.SendOrPostCallback SetTicket8888OperationCompleted;
        
        private System.Threading.SendOrPostCallback SetTicketURIOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetTicketALTRIOperationCompleted;
        
        private System.Threading.SendOrPostCallback VerTicketURIOperationCompleted;
        
        private System.Threading.SendOrPostCallback EliminaTicketOperationCompleted;
        
        private System.Threading.SendOrPostCallback CreaTicketVirtualeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetListTckProvenienzeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetMessaggioOperationCompleted;
        
        private System.Threading.SendOrPostCallback InviaMessaggioOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetListMessaggiOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetListMessaggiPrecompilatiOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDatiTassistaOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetScelteOperativeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetListaRegistratiOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetScelteOperativeOperationCompleted;
        
        private System.Threading.SendOrPostCallback VerPasswordOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetPasswordOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetTurnOffDataMobileOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRimborsiSedeCreditiMaturatiOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetTCKElencoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetRimborsiSedeCreditiNonMaturatiOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetMessaggioArchiviatoOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetStatoRiagganciataOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetTaxiPositionsOperationCompleted;
        
        private System.Threading.SendOrPostCallback MAP_VerLoginOperationCompleted;
        
        private System.Threading.SendOrPostCallback MAP_GetPositionsTaxiInMovOperationCompleted;
        
        private System.Threading.SendOrPostCallback MAP_GetListPosteggiOperationCompleted;
        
        private System.Threading.SendOrPostCallback MAP_InfoPosteggioOperationCompleted;
        
        private System.Threading.SendOrPostCallback MAP_CodaPosteggioOperationCompleted;
        
        private System.Threading.SendOrPostCallback AppCall_TaxiPositionOperationCompleted;
        
        private System.Threading.SendOrPostCallback AppCall_ListGroupsOptionsAllOperationCompleted;
        
        private System.Threading.SendOrPostCallback AppCall_ListGroupsOptionsOperationCompleted;
        
        private System.Threading.SendOrPostCallback AppCall_ListOptionsByGroupIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback AppCall_ListTipologiePuntiFissiOperationCompleted;
        
        private System.Threading.SendOrPostCallback AppCall_ListPuntiFissiOperationCompleted;
        
        private System.Threading.SendOrPostCallback AppCall_PFLoginOperationCompleted;
        
        private System.Threading.SendOrPostCallback AppCall_ListConcordateOperationCompleted;
        
        private System.Threading.SendOrPostCallback AppGetOut_LoginOperationCompleted;
        
        private System.Threading.SendOrPostCallback AppGetOut_LogoutOperationCompleted;
        
        private System.Threading.SendOrPostCallback AppGetOut_MessageResponseOperationCompleted;
        
        private System.Threading.SendOrPostCallback AppCall_InsertRichiestaOperationCompleted;
        
        private System.Threading.SendOrPostCallback AppCall_InsertRichiestaDirectOperationCompleted;
        
        private System.Threading.SendOrPostCallback AppCall_CancelRichiestaOperationCompleted;
        
        private System.Threading.SendOrPostCallback IsMyCorsaOperationCompleted;
        
        private System.Threading.SendOrPostCallback TrasfCorsaOperationCompleted;
        
        private System.Threading.SendOrPostCallback SetStatoCorsaOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDatiCorsaTrasferitaOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        public Engine() {
            this.Url = "http://dispatch-engine.example:9080/engine.asmx";
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public event WatchEventCompletedEventHandler WatchEventCompleted;
        
        public event WatchEvent2CompletedEventHandler WatchEvent2Completed;
        
        public event ConnettiCompletedEventHandler ConnettiCompleted;
        
        public event ConnettiNewCompletedEventHandler ConnettiNewCompleted;
        
        public event AccessCompletedEventHandler AccessCompleted;
        
        public event VerTokenCompletedEventHandler VerTokenCompleted;
        
        public event BasicLoginCompletedEventHandler BasicLoginCompleted;
        
        public event BasicRegCompletedEventHandler BasicRegCompleted;
        
        public event DisconnettiCompletedEventHandler DisconnettiCompleted;
        
        public event GetSettingCompletedEventHandler GetSettingCompleted;
        
        public event SetScelteAlPosteggioCompletedEventHandler SetScelteAlPosteggioCompleted;
        
        public event GetScelteAlPosteggioCompletedEventHandler GetScelteAlPosteggioCompleted;
        
        public event RefreshDataMobileCompletedEventHandler RefreshDataMobileCompleted;
        
        public event StoreStatoTassametroForCorsaCompletedEventHandler StoreStatoTassametroForCorsaCompleted;
        
        public event RefreshLatLonCompletedEventHandler RefreshLatLonCompleted;
        
        public event AitCompletedEventHandler AitCompleted;
        
        public event PartecipaVSCompletedEventHandler PartecipaVSCompleted;
        
        public event GetListTurniCompletedEventHandler GetListTurniCompleted;
        
        public event SelezionaTurnoCompletedEventHandler SelezionaTurnoCompleted;
        
        public event GetListPosteggiCompletedEventHandler GetListPosteggiCompleted;
        
        public event GetListTurniPosteggioCompletedEventHandler GetListTurniPosteggioCompleted;
        
        public event GetSituazionePosteggiCompletedEventHandler GetSituazionePosteggiCompleted;
        
        public event GetStatisticaCompletedEventHandler GetStatisticaCompleted;
        
        public event GetDatiFlottaCompletedEventHandler GetDatiFlottaCompleted;
        
        public event RegistrazioneAlPosteggioCompletedEventHandler RegistrazioneAlPosteggioCompleted;
        
        public event SetPosizioneVerificataCompletedEventHandler SetPosizioneVerificataCompleted;
        
        public event DeRegistrazioneAlPosteggioCompletedEventHandler DeRegistrazioneAlPosteggioCompleted;
        
        public event RiordinaCodaPosteggioCompletedEventHandler RiordinaCodaPosteggioCompleted;
        
        public event GetCorsaCompletedEventHandler GetCorsaCompleted;
        
        public event GetViewCorsaCompletedEventHandler GetViewCorsaCompleted;
        
        public event GetCorsaByIDCompletedEventHandler GetCorsaByIDCompleted;
        
        public event GetElencoCorseCompletedEventHandler GetElencoCorseCompleted;
        
        public event PartecipaCorseNoTaxiCompletedEventHandler PartecipaCorseNoTaxiCompleted;
        
        public event PrioritaAlPosteggioCompletedEventHandler PrioritaAlPosteggioCompleted;
        
        public event GetPrioritaAlPosteggioCompletedEventHandler GetPrioritaAlPosteggioCompleted;
        
        public event AnnullaPrioritaAlPosteggioCompletedEventHandler AnnullaPrioritaAlPosteggioCompleted;
        
        public event GetElencoCorseNoTaxiCompletedEventHandler GetElencoCorseNoTaxiCompleted;
        
        public event PartecipaCorseNoTaxiAnnullamentoCompletedEventHandler PartecipaCorseNoTaxiAnnullamentoCompleted;
        
        public event GetAudioMessaggiCompletedEventHandler GetAudioMessaggiCompleted;
        
        public event SetAudioMessaggioCompletedEventHandler SetAudioMessaggioCompleted;
        
        public event AddAudioMessaggioCompletedEventHandler AddAudioMessaggioCompleted;
        
        public event RilanciaCorsaCompletedEventHandler RilanciaCorsaCompleted;
        
        public event GetCorsaImportoCompletedEventHandler GetCorsaImportoCompleted;
        
        public event GetCorsaImportoByIDCompletedEventHandler GetCorsaImportoByIDCompleted;
        
        public event SetCorsaImportoCompletedEventHandler SetCorsaImportoCompleted;
        
        public event SetCorsaAnswerCompletedEventHandler SetCorsaAnswerCompleted;
        
        public event SetCorsaAnswerTimeCompletedEventHandler SetCorsaAnswerTimeCompleted;
        
        public event LogShutdownStateAppCompletedEventHandler LogShutdownStateAppCompleted;
        
        public event SetCoordPosteggioCompletedEventHandler SetCoordPosteggioCompleted;
        
        public event VerTicket8888CompletedEventHandler VerTicket8888Completed;
        
        public event SetTicket8888CompletedEventHandler SetTicket8888Completed;
        
        public event SetTicketURICompletedEventHandler SetTicketURICompleted;
        
        public event SetTicketALTRICompletedEventHandler SetTicketALTRICompleted;
        
        public event VerTicketURICompletedEventHandler VerTicketURICompleted;
        
        public event EliminaTicketCompletedEventHandler EliminaTicketCompleted;
        
        public event CreaTicketVirtualeCompletedEventHandler CreaTicketVirtualeCompleted;
        
        public event GetListTckProvenienzeCompletedEventHandler GetListTckProvenienzeCompleted;
        
        public event GetMessaggioCompletedEventHandler GetMessaggioCompleted;
        
        public event InviaMessaggioCompletedEventHandler InviaMessaggioCompleted;
        
        public event GetListMessaggiCompletedEventHandler GetListMessaggiCompleted;
        
        public event GetListMessaggiPrecompilatiCompletedEventHandler GetListMessaggiPrecompilatiCompleted;
        
        public event GetDatiTassistaCompletedEventHandler GetDatiTassistaCompleted;
        
        public event GetScelteOperativeCompletedEventHandler GetScelteOperativeCompleted;
        
        public event GetListaRegistratiCompletedEventHandler GetListaRegistratiCompleted;
        
        public event SetScelteOperativeCompletedEventHandler SetScelteOperativeCompleted;
        
        public event VerPasswordCompletedEventHandler VerPasswordCompleted;
        
        public event SetPasswordCompletedEventHandler SetPasswordCompleted;
        
        public event SetTurnOffDataMobileCompletedEventHandler SetTurnOffDataMobileCompleted;
        
        public event GetRimborsiSedeCreditiMaturatiCompletedEventHandler GetRimborsiSedeCreditiMaturatiCompleted;
        
        public event GetTCKElencoCompletedEventHandler GetTCKElencoCompleted;
        
        public event GetRimborsiSedeCreditiNonMaturatiCompletedEventHandler GetRimborsiSedeCreditiNonMaturatiCompleted;
        
        public event SetMessaggioArchiviatoCompletedEventHandler SetMessaggioArchiviatoCompleted;
        
        public event SetStatoRiagganciataCompletedEventHandler SetStatoRiagganciataCompleted;
        
        public event GetTaxiPositionsCompletedEventHandler GetTaxiPositionsCompleted;
        
        public event MAP_VerLoginCompletedEventHandler MAP_VerLoginCompleted;
        
        public event MAP_GetPositionsTaxiInMovCompletedEventHandler MAP_GetPositionsTaxiInMovCompleted;
        
        public event MAP_GetListPosteggiCompletedEventHandler MAP_GetListPosteggiCompleted;
        
        public event MAP_InfoPosteggioCompletedEventHandler MAP_InfoPosteggioCompleted;
        
        public event MAP_CodaPosteggioCompletedEventHandler MAP_CodaPosteggioCompleted;
        
        public event AppCall_TaxiPositionCompletedEventHandler AppCall_TaxiPositionCompleted;
        
        public event AppCall_ListGroupsOptionsAllCompletedEventHandler AppCall_ListGroupsOptionsAllCompleted;
        
        public event AppCall_ListGroupsOptionsCompletedEventHandler AppCall_ListGroupsOptionsCompleted;
        
        public event AppCall_ListOptionsByGroupIDCompletedEventHandler AppCall_ListOptionsByGroupIDCompleted;
        
        public event AppCall_ListTipologiePuntiFissiCompletedEventHandler AppCall_ListTipologiePuntiFissiCompleted;
        
        public event AppCall_ListPuntiFissiCompletedEventHandler AppCall_ListPuntiFissiCompleted;
        
        public event AppCall_PFLoginCompletedEventHandler AppCall_PFLoginCompleted;
        
        public event AppCall_ListConcordateCompletedEventHandler AppCall_ListConcordateCompleted;
        
        public event AppGetOut_LoginCompletedEventHandler AppGetOut_LoginCompleted;
        
        public event AppGetOut_LogoutCompletedEventHandler AppGetOut_LogoutCompleted;
        
        public event AppGetOut_MessageResponseCompletedEventHandler AppGetOut_MessageResponseCompleted;
        
        public event AppCall_InsertRichiestaCompletedEventHandler AppCall_InsertRichiestaCompleted;
        
        public event AppCall_InsertRichiestaDirectCompletedEventHandler AppCall_InsertRichiestaDirectCompleted;
        
        public event AppCall_CancelRichiestaCompletedEventHandler AppCall_CancelRichiestaCompleted;
        
        public event IsMyCorsaCompletedEventHandler IsMyCorsaCompleted;
        
        public event TrasfCorsaCompletedEventHandler TrasfCorsaCompleted;
        
        public event SetStatoCorsaCompletedEventHandler SetStatoCorsaCompleted;
        
        public event GetDatiCorsaTrasferitaCompletedEventHandler GetDatiCorsaTrasferitaCompleted;
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/WatchEvent", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public long WatchEvent(long Ext_IDTaxista, long Ext_Progr) {
            object[] results = this.Invoke("WatchEvent", new object[] {
                        Ext_IDTaxista,
                        Ext_Progr});
            return ((long)(results[0]));
        }
        
        public void WatchEventAsync(long Ext_IDTaxista, long Ext_Progr) {
            this.WatchEventAsync(Ext_IDTaxista, Ext_Progr, null);
        }
        
        public void WatchEventAsync(long Ext_IDTaxista, long Ext_Progr, object userState) {
            if ((this.WatchEventOperationCompleted == null)) {
                this.WatchEventOperationCompleted = new System.Threading.SendOrPostCallback(this.OnWatchEventOperationCompleted);
            }
            this.InvokeAsync("WatchEvent", new object[] {
                        Ext_IDTaxista,
                        Ext_Progr}, this.WatchEventOperationCompleted, userState);
        }
        
        private void OnWatchEventOperationCompleted(object arg) {
            if ((this.WatchEventCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.WatchEventCompleted(this, new WatchEventCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/WatchEvent2", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Ret_WatchEvent2 WatchEvent2(long Ext_IDTaxista) {
            object[] results = this.Invoke("WatchEvent2", new object[] {
                        Ext_IDTaxista});
            return ((Ret_WatchEvent2)(results[0]));
        }
        
        public void WatchEvent2Async(long Ext_IDTaxista) {
            this.WatchEvent2Async(Ext_IDTaxista, null);
        }
        
        public void WatchEvent2Async(long Ext_IDTaxista, object userState) {
            if ((this.WatchEvent2OperationCompleted == null)) {
                this.WatchEvent2OperationCompleted = new System.Threading.SendOrPostCallback(this.OnWatchEvent2OperationCompleted);
            }
            this.InvokeAsync("WatchEvent2", new object[] {
                        Ext_IDTaxista}, this.WatchEvent2OperationCompleted, userState);
        }
        
        private void OnWatchEvent2OperationCompleted(object arg) {
            if ((this.WatchEvent2Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.WatchEvent2Completed(this, new WatchEvent2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Connetti", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Ret_Connetti Connetti(string Ext_IMEI, string Ext_Version, int Ext_FirstConnection, string Ext_OSVersion, string Ext_SimSerialNumber) {
            object[] results = this.Invoke("Connetti", new object[] {
                        Ext_IMEI,
                        Ext_Version,
                        Ext_FirstConnection,
                        Ext_OSVersion,
                        Ext_SimSerialNumber});
            return ((Ret_Connetti)(results[0]));
        }
        
        public void ConnettiAsync(string Ext_IMEI, string Ext_Version, int Ext_FirstConnection, string Ext_OSVersion, string Ext_SimSerialNumber) {
            this.ConnettiAsync(Ext_IMEI, Ext_Version, Ext_FirstConnection, Ext_OSVersion, Ext_SimSerialNumber, null);
        }
        
        public void ConnettiAsync(string Ext_IMEI, string Ext_Version, int Ext_FirstConnection, string Ext_OSVersion, string Ext_SimSerialNumber, object userState) {
            if ((this.ConnettiOperationCompleted == null)) {
                this.ConnettiOperationCompleted = new System.Threading.SendOrPostCallback(this.OnConnettiOperationCompleted);
            }
            this.InvokeAsync("Connetti", new object[] {
                        Ext_IMEI,
                        Ext_Version,
                        Ext_FirstConnection,
                        Ext_OSVersion,
                        Ext_SimSerialNumber}, this.ConnettiOperationCompleted, userState);
        }
        
        private void OnConnettiOperationCompleted(object arg) {
            if ((this.ConnettiCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ConnettiCompleted(this, new ConnettiCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ConnettiNew", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Ret_ConnettiNew ConnettiNew(string Ext_User, string Ext_Version, int Ext_FirstConnection, string Ext_OSVersion) {
            object[] results = this.Invoke("ConnettiNew", new object[] {
                        Ext_User,
                        Ext_Version,
                        Ext_FirstConnection,
                        Ext_OSVersion});
            return ((Ret_ConnettiNew)(results[0]));
        }
        
        public void ConnettiNewAsync(string Ext_User, string Ext_Version, int Ext_FirstConnection, string Ext_OSVersion) {
            this.ConnettiNewAsync(Ext_User, Ext_Version, Ext_FirstConnection, Ext_OSVersion, null);
        }
        
        public void ConnettiNewAsync(string Ext_User, string Ext_Version, int Ext_FirstConnection, string Ext_OSVersion, object userState) {
            if ((this.ConnettiNewOperationCompleted == null)) {
                this.ConnettiNewOperationCompleted = new System.Threading.SendOrPostCallback(this.OnConnettiNewOperationCompleted);
            }
            this.InvokeAsync("ConnettiNew", new object[] {
                        Ext_User,
                        Ext_Version,
                        Ext_FirstConnection,
                        Ext_OSVersion}, this.ConnettiNewOperationCompleted, userState);
        }
        
        private void OnConnettiNewOperationCompleted(object arg) {
            if ((this.ConnettiNewCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ConnettiNewCompleted(this, new ConnettiNewCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Access", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Ret_Access Access(string Ext_User, string Ext_Pwd, string Ext_Token, long Ext_IDFlotta, string Ext_Version, string Ext_OSVersion) {
            object[] results = this.Invoke("Access", new object[] {
                        Ext_User,
                        Ext_Pwd,
                        Ext_Token,
                        Ext_IDFlotta,
                        Ext_Version,
                        Ext_OSVersion});
            return ((Ret_Access)(results[0]));
        }
        
        public void AccessAsync(string Ext_User, string Ext_Pwd, string Ext_Token, long Ext_IDFlotta, string Ext_Version, string Ext_OSVersion) {
            this.AccessAsync(Ext_User, Ext_Pwd, Ext_Token, Ext_IDFlotta, Ext_Version, Ext_OSVersion, null);
        }
        
        public void AccessAsync(string Ext_User, string Ext_Pwd, string Ext_Token, long Ext_IDFlotta, string Ext_Version, string Ext_OSVersion, object userState) {
            if ((this.AccessOperationCompleted == null)) {
                this.AccessOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAccessOperationCompleted);
            }
            this.InvokeAsync("Access", new object[] {
                        Ext_User,
                        Ext_Pwd,
                        Ext_Token,
                        Ext_IDFlotta,
                        Ext_Version,
                        Ext_OSVersion}, this.AccessOperationCompleted, userState);
        }
        
        private void OnAccessOperationCompleted(object arg) {
            if ((this.AccessCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AccessCompleted(this, new AccessCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/VerToken", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Ret_VerToken VerToken(string Ext_IDTaxista, string Ext_Token) {
            object[] results = this.Invoke("VerToken", new object[] {
                        Ext_IDTaxista,
                        Ext_Token});
            return ((Ret_VerToken)(results[0]));
        }
        
        public void VerTokenAsync(string Ext_IDTaxista, string Ext_Token) {
            this.VerTokenAsync(Ext_IDTaxista, Ext_Token, null);
        }
        
        public void VerTokenAsync(string Ext_IDTaxista, string Ext_Token, object userState) {
            if ((this.VerTokenOperationCompleted == null)) {
                this.VerTokenOperationCompleted = new System.Threading.SendOrPostCallback(this.OnVerTokenOperationCompleted);
            }
            this.InvokeAsync("VerToken", new object[] {
                        Ext_IDTaxista,
                        Ext_Token}, this.VerTokenOperationCompleted, userState);
        }
        
        private void OnVerTokenOperationCompleted(object arg) {
            if ((this.VerTokenCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.VerTokenCompleted(this, new VerTokenCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/BasicLogin", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Ret_BasicLogin BasicLogin(string Ext_IMEI, string Ext_User, string Ext_Pwd) {
            object[] results = this.Invoke("BasicLogin", new object[] {
                        Ext_IMEI,
                        Ext_User,
                        Ext_Pwd});
            return ((Ret_BasicLogin)(results[0]));
        }
        
        public void BasicLoginAsync(string Ext_IMEI, string Ext_User, string Ext_Pwd) {
            this.BasicLoginAsync(Ext_IMEI, Ext_User, Ext_Pwd, null);
        }
    }
}
