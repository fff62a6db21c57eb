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
        
        public void BasicLoginAsync(string Ext_IMEI, string Ext_User, string Ext_Pwd, object userState) {
            if ((this.BasicLoginOperationCompleted == null)) {
                this.BasicLoginOperationCompleted = new System.Threading.SendOrPostCallback(this.OnBasicLoginOperationCompleted);
            }
            this.InvokeAsync("BasicLogin", new object[] {
                        Ext_IMEI,
                        Ext_User,
                        Ext_Pwd}, this.BasicLoginOperationCompleted, userState);
        }
        
        private void OnBasicLoginOperationCompleted(object arg) {
            if ((this.BasicLoginCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.BasicLoginCompleted(this, new BasicLoginCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/BasicReg", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Ret_BasicReg BasicReg(string Ext_Nome, string Ext_Cognome, string Ext_Cellulare, string Ext_Email, string Ext_ComuneLicenza, string Ext_NumeroLicenza, string Ext_User, string Ext_Pwd) {
            object[] results = this.Invoke("BasicReg", new object[] {
                        Ext_Nome,
                        Ext_Cognome,
                        Ext_Cellulare,
                        Ext_Email,
                        Ext_ComuneLicenza,
                        Ext_NumeroLicenza,
                        Ext_User,
                        Ext_Pwd});
            return ((Ret_BasicReg)(results[0]));
        }
        
        public void BasicRegAsync(string Ext_Nome, string Ext_Cognome, string Ext_Cellulare, string Ext_Email, string Ext_ComuneLicenza, string Ext_NumeroLicenza, string Ext_User, string Ext_Pwd) {
            this.BasicRegAsync(Ext_Nome, Ext_Cognome, Ext_Cellulare, Ext_Email, Ext_ComuneLicenza, Ext_NumeroLicenza, Ext_User, Ext_Pwd, null);
        }
        
        public void BasicRegAsync(string Ext_Nome, string Ext_Cognome, string Ext_Cellulare, string Ext_Email, string Ext_ComuneLicenza, string Ext_NumeroLicenza, string Ext_User, string Ext_Pwd, object userState) {
            if ((this.BasicRegOperationCompleted == null)) {
                this.BasicRegOperationCompleted = new System.Threading.SendOrPostCallback(this.OnBasicRegOperationCompleted);
            }
            this.InvokeAsync("BasicReg", new object[] {
                        Ext_Nome,
                        Ext_Cognome,
                        Ext_Cellulare,
                        Ext_Email,
                        Ext_ComuneLicenza,
                        Ext_NumeroLicenza,
                        Ext_User,
                        Ext_Pwd}, this.BasicRegOperationCompleted, userState);
        }
        
        private void OnBasicRegOperationCompleted(object arg) {
            if ((this.BasicRegCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.BasicRegCompleted(this, new BasicRegCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Disconnetti", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Ret_Disconnetti Disconnetti(string Ext_IDTaxista) {
            object[] results = this.Invoke("Disconnetti", new object[] {
                        Ext_IDTaxista});
            return ((Ret_Disconnetti)(results[0]));
        }
        
        public void DisconnettiAsync(string Ext_IDTaxista) {
            this.DisconnettiAsync(Ext_IDTaxista, null);
        }
        
        public void DisconnettiAsync(string Ext_IDTaxista, object userState) {
            if ((this.DisconnettiOperationCompleted == null)) {
                this.DisconnettiOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDisconnettiOperationCompleted);
            }
            this.InvokeAsync("Disconnetti", new object[] {
                        Ext_IDTaxista}, this.DisconnettiOperationCompleted, userState);
        }
        
        private void OnDisconnettiOperationCompleted(object arg) {
            if ((this.DisconnettiCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DisconnettiCompleted(this, new DisconnettiCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetSetting", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Ret_Setting GetSetting(string Ext_IDTaxista) {
            object[] results = this.Invoke("GetSetting", new object[] {
                        Ext_IDTaxista});
            return ((Ret_Setting)(results[0]));
        }
        
        public void GetSettingAsync(string Ext_IDTaxista) {
            this.GetSettingAsync(Ext_IDTaxista, null);
        }
        
        public void GetSettingAsync(string Ext_IDTaxista, object userState) {
            if ((this.GetSettingOperationCompleted == null)) {
                this.GetSettingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSettingOperationCompleted);
            }
            this.InvokeAsync("GetSetting", new object[] {
                        Ext_IDTaxista}, this.GetSettingOperationCompleted, userState);
        }
        
        private void OnGetSettingOperationCompleted(object arg) {
            if ((this.GetSettingCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSettingCompleted(this, new GetSettingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetScelteAlPosteggio", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Ret_SetScelteAlPosteggio SetScelteAlPosteggio(string Ext_IDTaxista, int Ext_BLPRaggio, int Ext_BLPPost2, int Ext_BLPPost3) {
            object[] results = this.Invoke("SetScelteAlPosteggio", new object[] {
                        Ext_IDTaxista,
                        Ext_BLPRaggio,
                        Ext_BLPPost2,
                        Ext_BLPPost3});
            return ((Ret_SetScelteAlPosteggio)(results[0]));
        }
        
        public void SetScelteAlPosteggioAsync(string Ext_IDTaxista, int Ext_BLPRaggio, int Ext_BLPPost2, int Ext_BLPPost3) {
            this.SetScelteAlPosteggioAsync(Ext_IDTaxista, Ext_BLPRaggio, Ext_BLPPost2, Ext_BLPPost3, null);
        }
        
        public void SetScelteAlPosteggioAsync(string Ext_IDTaxista, int Ext_BLPRaggio, int Ext_BLPPost2, int Ext_BLPPost3, object userState) {
            if ((this.SetScelteAlPosteggioOperationCompleted == null)) {
                this.SetScelteAlPosteggioOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetScelteAlPosteggioOperationCompleted);
            }
            this.InvokeAsync("SetScelteAlPosteggio", new object[] {
                        Ext_IDTaxista,
                        Ext_BLPRaggio,
                        Ext_BLPPost2,
                        Ext_BLPPost3}, this.SetScelteAlPosteggioOperationCompleted, userState);
        }
        
        private void OnSetScelteAlPosteggioOperationCompleted(object arg) {
            if ((this.SetScelteAlPosteggioCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetScelteAlPosteggioCompleted(this, new SetScelteAlPosteggioCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetScelteAlPosteggio", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Ret_GetScelteAlPosteggio GetScelteAlPosteggio(string Ext_IDTaxista) {
            object[] results = this.Invoke("GetScelteAlPosteggio", new object[] {
                        Ext_IDTaxista});
            return ((Ret_GetScelteAlPosteggio)(results[0]));
        }
        
        public void GetScelteAlPosteggioAsync(string Ext_IDTaxista) {
            this.GetScelteAlPosteggioAsync(Ext_IDTaxista, null);
        }
        
        public void GetScelteAlPosteggioAsync(string Ext_IDTaxista, object userState) {
            if ((this.GetScelteAlPosteggioOperationCompleted == null)) {
                this.GetScelteAlPosteggioOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetScelteAlPosteggioOperationCompleted);
            }
            this.InvokeAsync("GetScelteAlPosteggio", new object[] {
                        Ext_IDTaxista}, this.GetScelteAlPosteggioOperationCompleted, userState);
        }
        
        private void OnGetScelteAlPosteggioOperationCompleted(object arg) {
            if ((this.GetScelteAlPosteggioCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetScelteAlPosteggioCompleted(this, new GetScelteAlPosteggioCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RefreshDataMobile", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Ret_RefreshDataMobile RefreshDataMobile(string Ext_IDTaxista, string Ext_GpsFixed, string Ext_Latitudine, string Ext_Longitudine, string Ext_ITassametro, string Ext_IDisponibilita, string Ext_IVisibile, string Ext_IAvvisoTelefonico, int Ext_IDPosteggioDest) {
            object[] results = this.Invoke("RefreshDataMobile", new object[] {
                        Ext_IDTaxista,
                        Ext_GpsFixed,
                        Ext_Latitudine,
                        Ext_Longitudine,
                        Ext_ITassametro,
                        Ext_IDisponibilita,
                        Ext_IVisibile,
                        Ext_IAvvisoTelefonico,
                        Ext_IDPosteggioDest});
            return ((Ret_RefreshDataMobile)(results[0]));
        }
        
        public void RefreshDataMobileAsync(string Ext_IDTaxista, string Ext_GpsFixed, string Ext_Latitudine, string Ext_Longitudine, string Ext_ITassametro, string Ext_IDisponibilita, string Ext_IVisibile, string Ext_IAvvisoTelefonico, int Ext_IDPosteggioDest) {
            this.RefreshDataMobileAsync(Ext_IDTaxista, Ext_GpsFixed, Ext_Latitudine, Ext_Longitudine, Ext_ITassametro, Ext_IDisponibilita, Ext_IVisibile, Ext_IAvvisoTelefonico, Ext_IDPosteggioDest, null);
        }
        
        public void RefreshDataMobileAsync(string Ext_IDTaxista, string Ext_GpsFixed, string Ext_Latitudine, string Ext_Longitudine, string Ext_ITassametro, string Ext_IDisponibilita, string Ext_IVisibile, string Ext_IAvvisoTelefonico, int Ext_IDPosteggioDest, object userState) {
            if ((this.RefreshDataMobileOperationCompleted == null)) {
                this.RefreshDataMobileOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRefreshDataMobileOperationCompleted);
            }
            this.InvokeAsync("RefreshDataMobile", new object[] {
                        Ext_IDTaxista,
                        Ext_GpsFixed,
                        Ext_Latitudine,
                        Ext_Longitudine,
                        Ext_ITassametro,
                        Ext_IDisponibilita,
                        Ext_IVisibile,
                        Ext_IAvvisoTelefonico,
                        Ext_IDPosteggioDest}, this.RefreshDataMobileOperationCompleted, userState);
        }
        
        private void OnRefreshDataMobileOperationCompleted(object arg) {
            if ((this.RefreshDataMobileCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RefreshDataMobileCompleted(this, new RefreshDataMobileCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/StoreStatoTassametroForCorsa", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Ret_StoreStatoTassametroForCorsa StoreStatoTassametroForCorsa(string Ext_IDTaxista, string Ext_Latitudine, string Ext_Longitudine, string Ext_ITassametro) {
            object[] results = this.Invoke("StoreStatoTassametroForCorsa", new object[] {
                        Ext_IDTaxista,
                        Ext_Latitudine,
                        Ext_Longitudine,
                        Ext_ITassametro});
            return ((Ret_StoreStatoTassametroForCorsa)(results[0]));
        }
        
        public void StoreStatoTassametroForCorsaAsync(string Ext_IDTaxista, string Ext_Latitudine, string Ext_Longitudine, string Ext_ITassametro) {
            this.StoreStatoTassametroForCorsaAsync(Ext_IDTaxista, Ext_Latitudine, Ext_Longitudine, Ext_ITassametro, null);
        }
        
        public void StoreStatoTassametroForCorsaAsync(string Ext_IDTaxista, string Ext_Latitudine, string Ext_Longitudine, string Ext_ITassametro, object userState) {
            if ((this.StoreStatoTassametroForCorsaOperationCompleted == null)) {
                this.StoreStatoTassametroForCorsaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnStoreStatoTassametroForCorsaOperationCompleted);
            }
            this.InvokeAsync("StoreStatoTassametroForCorsa", new object[] {
                        Ext_IDTaxista,
                        Ext_Latitudine,
                        Ext_Longitudine,
                        Ext_ITassametro}, this.StoreStatoTassametroForCorsaOperationCompleted, userState);
        }
        
        private void OnStoreStatoTassametroForCorsaOperationCompleted(object arg) {
            if ((this.StoreStatoTassametroForCorsaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.StoreStatoTassametroForCorsaCompleted(this, new StoreStatoTassametroForCorsaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RefreshLatLon", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Ret_RefreshLatLon RefreshLatLon(string Ext_IDTaxista, double Ext_Latitudine, double Ext_Longitudine, int Ext_Velocita) {
            object[] results = this.Invoke("RefreshLatLon", new object[] {
                        Ext_IDTaxista,
                        Ext_Latitudine,
                        Ext_Longitudine,
                        Ext_Velocita});
            return ((Ret_RefreshLatLon)(results[0]));
        }
        
        public void RefreshLatLonAsync(string Ext_IDTaxista, double Ext_Latitudine, double Ext_Longitudine, int Ext_Velocita) {
            this.RefreshLatLonAsync(Ext_IDTaxista, Ext_Latitudine, Ext_Longitudine, Ext_Velocita, null);
        }
        
        public void RefreshLatLonAsync(string Ext_IDTaxista, double Ext_Latitudine, double Ext_Longitudine, int Ext_Velocita, object userState) {
            if ((this.RefreshLatLonOperationCompleted == null)) {
                this.RefreshLatLonOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRefreshLatLonOperationCompleted);
            }
            this.InvokeAsync("RefreshLatLon", new object[] {
                        Ext_IDTaxista,
                        Ext_Latitudine,
                        Ext_Longitudine,
                        Ext_Velocita}, this.RefreshLatLonOperationCompleted, userState);
        }
        
        private void OnRefreshLatLonOperationCompleted(object arg) {
            if ((this.RefreshLatLonCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RefreshLatLonCompleted(this, new RefreshLatLonCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/Ait", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Ret_Ait Ait(string Ext_IDTaxista, string Ext_NSerie, string Ext_VersionSw, int Ext_NImpulsi) {
            object[] results = this.Invoke("Ait", new object[] {
                        Ext_IDTaxista,
                        Ext_NSerie,
                        Ext_VersionSw,
                        Ext_NImpulsi});
            return ((Ret_Ait)(results[0]));
        }
        
        public void AitAsync(string Ext_IDTaxista, string Ext_NSerie, string Ext_VersionSw, int Ext_NImpulsi) {
            this.AitAsync(Ext_IDTaxista, Ext_NSerie, Ext_VersionSw, Ext_NImpulsi, null);
        }
        
        public void AitAsync(string Ext_IDTaxista, string Ext_NSerie, string Ext_VersionSw, int Ext_NImpulsi, object userState) {
            if ((this.AitOperationCompleted == null)) {
                this.AitOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAitOperationCompleted);
            }
            this.InvokeAsync("Ait", new object[] {
                        Ext_IDTaxista,
                        Ext_NSerie,
                        Ext_VersionSw,
                        Ext_NImpulsi}, this.AitOperationCompleted, userState);
        }
        
        private void OnAitOperationCompleted(object arg) {
            if ((this.AitCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AitCompleted(this, new AitCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/PartecipaVS", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Ret_PartecipaVS PartecipaVS(string Ext_IDTaxista, string Ext_IDCorsa, double Ext_Latitudine, double Ext_Longitudine, En_ITypeVSRichiesta Ext_ITypeVSRichiesta, int Ext_ITempo) {
            object[] results = this.Invoke("PartecipaVS", new object[] {
                        Ext_IDTaxista,
                        Ext_IDCorsa,
                        Ext_Latitudine,
                        Ext_Longitudine,
                        Ext_ITypeVSRichiesta,
                        Ext_ITempo});
            return ((Ret_PartecipaVS)(results[0]));
        }
        
        public void PartecipaVSAsync(string Ext_IDTaxista, string Ext_IDCorsa, double Ext_Latitudine, double Ext_Longitudine, En_ITypeVSRichiesta Ext_ITypeVSRichiesta, int Ext_ITempo) {
            this.PartecipaVSAsync(Ext_IDTaxista, Ext_IDCorsa, Ext_Latitudine, Ext_Longitudine, Ext_ITypeVSRichiesta, Ext_ITempo, null);
        }
        
        public void PartecipaVSAsync(string Ext_IDTaxista, string Ext_IDCorsa, double Ext_Latitudine, double Ext_Longitudine, En_ITypeVSRichiesta Ext_ITypeVSRichiesta, int Ext_ITempo, object userState) {
            if ((this.PartecipaVSOperationCompleted == null)) {
                this.PartecipaVSOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPartecipaVSOperationCompleted);
            }
            this.InvokeAsync("PartecipaVS", new object[] {
                        Ext_IDTaxista,
                        Ext_IDCorsa,
                        Ext_Latitudine,
                        Ext_Longitudine,
                        Ext_ITypeVSRichiesta,
                        Ext_ITempo}, this.PartecipaVSOperationCompleted, userState);
        }
        
        private void OnPartecipaVSOperationCompleted(object arg) {
            if ((this.PartecipaVSCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PartecipaVSCompleted(this, new PartecipaVSCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetListTurni", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetListTurni(string Ext_IDTaxista) {
            object[] results = this.Invoke("GetListTurni", new object[] {
                        Ext_IDTaxista});
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void GetListTurniAsync(string Ext_IDTaxista) {
            this.GetListTurniAsync(Ext_IDTaxista, null);
        }
        
        public void GetListTurniAsync(string Ext_IDTaxista, object userState) {
            if ((this.GetListTurniOperationCompleted == null)) {
                this.GetListTurniOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetListTurniOperationCompleted);
            }
            this.InvokeAsync("GetListTurni", new object[] {
                        Ext_IDTaxista}, this.GetListTurniOperationCompleted, userState);
        }
        
        private void OnGetListTurniOperationCompleted(object arg) {
            if ((this.GetListTurniCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetListTurniCompleted(this, new GetListTurniCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SelezionaTurno", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Ret_SelezionaTurno SelezionaTurno(string Ext_IDTaxista, int Ext_ITurno) {
            object[] results = this.Invoke("SelezionaTurno", new object[] {
                        Ext_IDTaxista,
                        Ext_ITurno});
            return ((Ret_SelezionaTurno)(results[0]));
        }
        
        public void SelezionaTurnoAsync(string Ext_IDTaxista, int Ext_ITurno) {
            this.SelezionaTurnoAsync(Ext_IDTaxista, Ext_ITurno, null);
        }
        
        public void SelezionaTurnoAsync(string Ext_IDTaxista, int Ext_ITurno, object userState) {
            if ((this.SelezionaTurnoOperationCompleted == null)) {
                this.SelezionaTurnoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSelezionaTurnoOperationCompleted);
            }
            this.InvokeAsync("SelezionaTurno", new object[] {
                        Ext_IDTaxista,
                        Ext_ITurno}, this.SelezionaTurnoOperationCompleted, userState);
        }
        
        private void OnSelezionaTurnoOperationCompleted(object arg) {
            if ((this.SelezionaTurnoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SelezionaTurnoCompleted(this, new SelezionaTurnoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetListPosteggi", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetListPosteggi(string Ext_IDTaxista) {
            object[] results = this.Invoke("GetListPosteggi", new object[] {
                        Ext_IDTaxista});
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void GetListPosteggiAsync(string Ext_IDTaxista) {
            this.GetListPosteggiAsync(Ext_IDTaxista, null);
        }
        
        public void GetListPosteggiAsync(string Ext_IDTaxista, object userState) {
            if ((this.GetListPosteggiOperationCompleted == null)) {
                this.GetListPosteggiOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetListPosteggiOperationCompleted);
            }
            this.InvokeAsync("GetListPosteggi", new object[] {
                        Ext_IDTaxista}, this.GetListPosteggiOperationCompleted, userState);
        }
        
        private void OnGetListPosteggiOperationCompleted(object arg) {
            if ((this.GetListPosteggiCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetListPosteggiCompleted(this, new GetListPosteggiCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetListTurniPosteggio", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetListTurniPosteggio(string Ext_IDTaxista, long Ext_IDPosteggio) {
            object[] results = this.Invoke("GetListTurniPosteggio", new object[] {
                        Ext_IDTaxista,
                        Ext_IDPosteggio});
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void GetListTurniPosteggioAsync(string Ext_IDTaxista, long Ext_IDPosteggio) {
            this.GetListTurniPosteggioAsync(Ext_IDTaxista, Ext_IDPosteggio, null);
        }
        
        public void GetListTurniPosteggioAsync(string Ext_IDTaxista, long Ext_IDPosteggio, object userState) {
            if ((this.GetListTurniPosteggioOperationCompleted == null)) {
                this.GetListTurniPosteggioOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetListTurniPosteggioOperationCompleted);
            }
            this.InvokeAsync("GetListTurniPosteggio", new object[] {
                        Ext_IDTaxista,
                        Ext_IDPosteggio}, this.GetListTurniPosteggioOperationCompleted, userState);
        }
        
        private void OnGetListTurniPosteggioOperationCompleted(object arg) {
            if ((this.GetListTurniPosteggioCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetListTurniPosteggioCompleted(this, new GetListTurniPosteggioCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetSituazionePosteggi", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetSituazionePosteggi(long Ext_IDTaxista, double Ext_Latitudine, double Ext_Longitudine, int Ext_IDPosteggio) {
            object[] results = this.Invoke("GetSituazionePosteggi", new object[] {
                        Ext_IDTaxista,
                        Ext_Latitudine,
                        Ext_Longitudine,
                        Ext_IDPosteggio});
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void GetSituazionePosteggiAsync(long Ext_IDTaxista, double Ext_Latitudine, double Ext_Longitudine, int Ext_IDPosteggio) {
            this.GetSituazionePosteggiAsync(Ext_IDTaxista, Ext_Latitudine, Ext_Longitudine, Ext_IDPosteggio, null);
        }
        
        public void GetSituazionePosteggiAsync(long Ext_IDTaxista, double Ext_Latitudine, double Ext_Longitudine, int Ext_IDPosteggio, object userState) {
            if ((this.GetSituazionePosteggiOperationCompleted == null)) {
                this.GetSituazionePosteggiOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSituazionePosteggiOperationCompleted);
            }
            this.InvokeAsync("GetSituazionePosteggi", new object[] {
                        Ext_IDTaxista,
                        Ext_Latitudine,
                        Ext_Longitudine,
                        Ext_IDPosteggio}, this.GetSituazionePosteggiOperationCompleted, userState);
        }
        
        private void OnGetSituazionePosteggiOperationCompleted(object arg) {
            if ((this.GetSituazionePosteggiCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSituazionePosteggiCompleted(this, new GetSituazionePosteggiCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetStatistica", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Ret_Statistica GetStatistica(string Ext_IDTaxista, string Ext_Giorno) {
            object[] results = this.Invoke("GetStatistica", new object[] {
                        Ext_IDTaxista,
                        Ext_Giorno});
            return ((Ret_Statistica)(results[0]));
        }
        
        public void GetStatisticaAsync(string Ext_IDTaxista, string Ext_Giorno) {
            this.GetStatisticaAsync(Ext_IDTaxista, Ext_Giorno, null);
        }
        
        public void GetStatisticaAsync(string Ext_IDTaxista, string Ext_Giorno, object userState) {
            if ((this.GetStatisticaOperationCompleted == null)) {
                this.GetStatisticaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetStatisticaOperationCompleted);
            }
            this.InvokeAsync("GetStatistica", new object[] {
                        Ext_IDTaxista,
                        Ext_Giorno}, this.GetStatisticaOperationCompleted, userState);
        }
        
        private void OnGetStatisticaOperationCompleted(object arg) {
            if ((this.GetStatisticaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetStatisticaCompleted(this, new GetStatisticaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetDatiFlotta", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Ret_DatiFlotta GetDatiFlotta(string Ext_IDTaxista) {
            object[] results = this.Invoke("GetDatiFlotta", new object[] {
                        Ext_IDTaxista});
            return ((Ret_DatiFlotta)(results[0]));
        }
        
        public void GetDatiFlottaAsync(string Ext_IDTaxista) {
            this.GetDatiFlottaAsync(Ext_IDTaxista, null);
        }
        
        public void GetDatiFlottaAsync(string Ext_IDTaxista, object userState) {
            if ((this.GetDatiFlottaOperationCompleted == null)) {
                this.GetDatiFlottaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDatiFlottaOperationCompleted);
            }
            this.InvokeAsync("GetDatiFlotta", new object[] {
                        Ext_IDTaxista}, this.GetDatiFlottaOperationCompleted, userState);
        }
        
        private void OnGetDatiFlottaOperationCompleted(object arg) {
            if ((this.GetDatiFlottaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDatiFlottaCompleted(this, new GetDatiFlottaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RegistrazioneAlPosteggio", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Ret_RegistrazioneAlPosteggio RegistrazioneAlPosteggio(string Ext_IDTaxista, string Ext_GpsFixed, string Ext_Latitudine, string Ext_Longitudine, int Ext_IDPosteggio, string Ext_PosizioneVerificata, bool Ext_VerificaUltimaCorsa) {
            object[] results = this.Invoke("RegistrazioneAlPosteggio", new object[] {
                        Ext_IDTaxista,
                        Ext_GpsFixed,
                        Ext_Latitudine,
                        Ext_Longitudine,
                        Ext_IDPosteggio,
                        Ext_PosizioneVerificata,
                        Ext_VerificaUltimaCorsa});
            return ((Ret_RegistrazioneAlPosteggio)(results[0]));
        }
        
        public void RegistrazioneAlPosteggioAsync(string Ext_IDTaxista, string Ext_GpsFixed, string Ext_Latitudine, string Ext_Longitudine, int Ext_IDPosteggio, string Ext_PosizioneVerificata, bool Ext_VerificaUltimaCorsa) {
            this.RegistrazioneAlPosteggioAsync(Ext_IDTaxista, Ext_GpsFixed, Ext_Latitudine, Ext_Longitudine, Ext_IDPosteggio, Ext_PosizioneVerificata, Ext_VerificaUltimaCorsa, null);
        }
        
        public void RegistrazioneAlPosteggioAsync(string Ext_IDTaxista, string Ext_GpsFixed, string Ext_Latitudine, string Ext_Longitudine, int Ext_IDPosteggio, string Ext_PosizioneVerificata, bool Ext_VerificaUltimaCorsa, object userState) {
            if ((this.RegistrazioneAlPosteggioOperationCompleted == null)) {
                this.RegistrazioneAlPosteggioOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRegistrazioneAlPosteggioOperationCompleted);
            }
            this.InvokeAsync("RegistrazioneAlPosteggio", new object[] {
                        Ext_IDTaxista,
                        Ext_GpsFixed,
                        Ext_Latitudine,
                        Ext_Longitudine,
                        Ext_IDPosteggio,
                        Ext_PosizioneVerificata,
                        Ext_VerificaUltimaCorsa}, this.RegistrazioneAlPosteggioOperationCompleted, userState);
        }
        
        private void OnRegistrazioneAlPosteggioOperationCompleted(object arg) {
            if ((this.RegistrazioneAlPosteggioCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RegistrazioneAlPosteggioCompleted(this, new RegistrazioneAlPosteggioCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetPosizioneVerificata", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Ret_SetPosizioneVerificata SetPosizioneVerificata(string Ext_IDTaxista, string Ext_GpsFixed, string Ext_Latitudine, string Ext_Longitudine, int Ext_IDPosteggio, string Ext_PosizioneVerificata) {
            object[] results = this.Invoke("SetPosizioneVerificata", new object[] {
                        Ext_IDTaxista,
                        Ext_GpsFixed,
                        Ext_Latitudine,
                        Ext_Longitudine,
                        Ext_IDPosteggio,
                        Ext_PosizioneVerificata});
            return ((Ret_SetPosizioneVerificata)(results[0]));
        }
        
        public void SetPosizioneVerificataAsync(string Ext_IDTaxista, string Ext_GpsFixed, string Ext_Latitudine, string Ext_Longitudine, int Ext_IDPosteggio, string Ext_PosizioneVerificata) {
            this.SetPosizioneVerificataAsync(Ext_IDTaxista, Ext_GpsFixed, Ext_Latitudine, Ext_Longitudine, Ext_IDPosteggio, Ext_PosizioneVerificata, null);
        }
        
        public void SetPosizioneVerificataAsync(string Ext_IDTaxista, string Ext_GpsFixed, string Ext_Latitudine, string Ext_Longitudine, int Ext_IDPosteggio, string Ext_PosizioneVerificata, object userState) {
            if ((this.SetPosizioneVerificataOperationCompleted == null)) {
                this.SetPosizioneVerificataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetPosizioneVerificataOperationCompleted);
            }
            this.InvokeAsync("SetPosizioneVerificata", new object[] {
                        Ext_IDTaxista,
                        Ext_GpsFixed,
                        Ext_Latitudine,
                        Ext_Longitudine,
                        Ext_IDPosteggio,
                        Ext_PosizioneVerificata}, this.SetPosizioneVerificataOperationCompleted, userState);
        }
        
        private void OnSetPosizioneVerificataOperationCompleted(object arg) {
            if ((this.SetPosizioneVerificataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetPosizioneVerificataCompleted(this, new SetPosizioneVerificataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeRegistrazioneAlPosteggio", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Ret_DeRegistrazioneAlPosteggio DeRegistrazioneAlPosteggio(string Ext_IDTaxista, En_TipoDeregistrazione Ext_TipoDeregistrazione) {
            object[] results = this.Invoke("DeRegistrazioneAlPosteggio", new object[] {
                        Ext_IDTaxista,
                        Ext_TipoDeregistrazione});
            return ((Ret_DeRegistrazioneAlPosteggio)(results[0]));
        }
        
        public void DeRegistrazioneAlPosteggioAsync(string Ext_IDTaxista, En_TipoDeregistrazione Ext_TipoDeregistrazione) {
            this.DeRegistrazioneAlPosteggioAsync(Ext_IDTaxista, Ext_TipoDeregistrazione, null);
        }
        
        public void DeRegistrazioneAlPosteggioAsync(string Ext_IDTaxista, En_TipoDeregistrazione Ext_TipoDeregistrazione, object userState) {
            if ((this.DeRegistrazioneAlPosteggioOperationCompleted == null)) {
                this.DeRegistrazioneAlPosteggioOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeRegistrazioneAlPosteggioOperationCompleted);
            }
            this.InvokeAsync("DeRegistrazioneAlPosteggio", new object[] {
                        Ext_IDTaxista,
                        Ext_TipoDeregistrazione}, this.DeRegistrazioneAlPosteggioOperationCompleted, userState);
        }
        
        private void OnDeRegistrazioneAlPosteggioOperationCompleted(object arg) {
            if ((this.DeRegistrazioneAlPosteggioCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeRegistrazioneAlPosteggioCompleted(this, new DeRegistrazioneAlPosteggioCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RiordinaCodaPosteggio", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Ret_RiordinaCodaPosteggio RiordinaCodaPosteggio(long Ext_IDTaxista, long Ext_IDPosteggio, int Ext_NuovaPosizione) {
            object[] results = this.Invoke("RiordinaCodaPosteggio", new object[] {
                        Ext_IDTaxista,
                        Ext_IDPosteggio,
                        Ext_NuovaPosizione});
            return ((Ret_RiordinaCodaPosteggio)(results[0]));
        }
        
        public void RiordinaCodaPosteggioAsync(long Ext_IDTaxista, long Ext_IDPosteggio, int Ext_NuovaPosizione) {
            this.RiordinaCodaPosteggioAsync(Ext_IDTaxista, Ext_IDPosteggio, Ext_NuovaPosizione, null);
        }
        
        public void RiordinaCodaPosteggioAsync(long Ext_IDTaxista, long Ext_IDPosteggio, int Ext_NuovaPosizione, object userState) {
            if ((this.RiordinaCodaPosteggioOperationCompleted == null)) {
                this.RiordinaCodaPosteggioOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRiordinaCodaPosteggioOperationCompleted);
            }
            this.InvokeAsync("RiordinaCodaPosteggio", new object[] {
                        Ext_IDTaxista,
                        Ext_IDPosteggio,
                        Ext_NuovaPosizione}, this.RiordinaCodaPosteggioOperationCompleted, userState);
        }
        
        private void OnRiordinaCodaPosteggioOperationCompleted(object arg) {
            if ((this.RiordinaCodaPosteggioCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RiordinaCodaPosteggioCompleted(this, new RiordinaCodaPosteggioCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetCorsa", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Ret_GetCorsa GetCorsa(string Ext_IDTaxista, bool Ext_LastCorsa) {
            object[] results = this.Invoke("GetCorsa", new object[] {
                        Ext_IDTaxista,
                        Ext_LastCorsa});
            return ((Ret_GetCorsa)(results[0]));
        }
        
        public void GetCorsaAsync(string Ext_IDTaxista, bool Ext_LastCorsa) {
            this.GetCorsaAsync(Ext_IDTaxista, Ext_LastCorsa, null);
        }
        
        public void GetCorsaAsync(string Ext_IDTaxista, bool Ext_LastCorsa, object userState) {
            if ((this.GetCorsaOperationCompleted == null)) {
                this.GetCorsaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCorsaOperationCompleted);
            }
            this.InvokeAsync("GetCorsa", new object[] {
                        Ext_IDTaxista,
                        Ext_LastCorsa}, this.GetCorsaOperationCompleted, userState);
        }
        
        private void OnGetCorsaOperationCompleted(object arg) {
            if ((this.GetCorsaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCorsaCompleted(this, new GetCorsaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetViewCorsa", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Ret_GetCorsa GetViewCorsa(long Ext_IDTaxista, long Ext_IDCorsa) {
            object[] results = this.Invoke("GetViewCorsa", new object[] {
                        Ext_IDTaxista,
                        Ext_IDCorsa});
            return ((Ret_GetCorsa)(results[0]));
        }
        
        public void GetViewCorsaAsync(long Ext_IDTaxista, long Ext_IDCorsa) {
            this.GetViewCorsaAsync(Ext_IDTaxista, Ext_IDCorsa, null);
        }
        
        public void GetViewCorsaAsync(long Ext_IDTaxista, long Ext_IDCorsa, object userState) {
            if ((this.GetViewCorsaOperationCompleted == null)) {
                this.GetViewCorsaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetViewCorsaOperationCompleted);
            }
            this.InvokeAsync("GetViewCorsa", new object[] {
                        Ext_IDTaxista,
                        Ext_IDCorsa}, this.GetViewCorsaOperationCompleted, userState);
        }
        
        private void OnGetViewCorsaOperationCompleted(object arg) {
            if ((this.GetViewCorsaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetViewCorsaCompleted(this, new GetViewCorsaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetCorsaByID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Ret_GetCorsa GetCorsaByID(string Ext_IDTaxista, long Ext_IDCorsa) {
            object[] results = this.Invoke("GetCorsaByID", new object[] {
                        Ext_IDTaxista,
                        Ext_IDCorsa});
            return ((Ret_GetCorsa)(results[0]));
        }
        
        public void GetCorsaByIDAsync(string Ext_IDTaxista, long Ext_IDCorsa) {
            this.GetCorsaByIDAsync(Ext_IDTaxista, Ext_IDCorsa, null);
        }
        
        public void GetCorsaByIDAsync(string Ext_IDTaxista, long Ext_IDCorsa, object userState) {
            if ((this.GetCorsaByIDOperationCompleted == null)) {
                this.GetCorsaByIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCorsaByIDOperationCompleted);
            }
            this.InvokeAsync("GetCorsaByID", new object[] {
                        Ext_IDTaxista,
                        Ext_IDCorsa}, this.GetCorsaByIDOperationCompleted, userState);
        }
        
        private void OnGetCorsaByIDOperationCompleted(object arg) {
            if ((this.GetCorsaByIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCorsaByIDCompleted(this, new GetCorsaByIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetElencoCorse", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Ret_GetCorsa[] GetElencoCorse(string Ext_IDTaxista, string Ext_Giorno) {
            object[] results = this.Invoke("GetElencoCorse", new object[] {
                        Ext_IDTaxista,
                        Ext_Giorno});
            return ((Ret_GetCorsa[])(results[0]));
        }
        
        public void GetElencoCorseAsync(string Ext_IDTaxista, string Ext_Giorno) {
            this.GetElencoCorseAsync(Ext_IDTaxista, Ext_Giorno, null);
        }
        
        public void GetElencoCorseAsync(string Ext_IDTaxista, string Ext_Giorno, object userState) {
            if ((this.GetElencoCorseOperationCompleted == null)) {
                this.GetElencoCorseOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetElencoCorseOperationCompleted);
            }
            this.InvokeAsync("GetElencoCorse", new object[] {
                        Ext_IDTaxista,
                        Ext_Giorno}, this.GetElencoCorseOperationCompleted, userState);
        }
        
        private void OnGetElencoCorseOperationCompleted(object arg) {
            if ((this.GetElencoCorseCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetElencoCorseCompleted(this, new GetElencoCorseCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/PartecipaCorseNoTaxi", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Ret_PartecipaCorseNoTaxi PartecipaCorseNoTaxi(long Ext_IDTaxista, long Ext_IDCorsa, int Ext_Minuti) {
            object[] results = this.Invoke("PartecipaCorseNoTaxi", new object[] {
                        Ext_IDTaxista,
                        Ext_IDCorsa,
                        Ext_Minuti});
            return ((Ret_PartecipaCorseNoTaxi)(results[0]));
        }
        
        public void PartecipaCorseNoTaxiAsync(long Ext_IDTaxista, long Ext_IDCorsa, int Ext_Minuti) {
            this.PartecipaCorseNoTaxiAsync(Ext_IDTaxista, Ext_IDCorsa, Ext_Minuti, null);
        }
        
        public void PartecipaCorseNoTaxiAsync(long Ext_IDTaxista, long Ext_IDCorsa, int Ext_Minuti, object userState) {
            if ((this.PartecipaCorseNoTaxiOperationCompleted == null)) {
                this.PartecipaCorseNoTaxiOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPartecipaCorseNoTaxiOperationCompleted);
            }
            this.InvokeAsync("PartecipaCorseNoTaxi", new object[] {
                        Ext_IDTaxista,
                        Ext_IDCorsa,
                        Ext_Minuti}, this.PartecipaCorseNoTaxiOperationCompleted, userState);
        }
        
        private void OnPartecipaCorseNoTaxiOperationCompleted(object arg) {
            if ((this.PartecipaCorseNoTaxiCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PartecipaCorseNoTaxiCompleted(this, new PartecipaCorseNoTaxiCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/PrioritaAlPosteggio", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Ret_PrioritaAlPosteggio PrioritaAlPosteggio(long Ext_IDTaxista, long Ext_IDCorsa) {
            object[] results = this.Invoke("PrioritaAlPosteggio", new object[] {
                        Ext_IDTaxista,
                        Ext_IDCorsa});
            return ((Ret_PrioritaAlPosteggio)(results[0]));
        }
        
        public void PrioritaAlPosteggioAsync(long Ext_IDTaxista, long Ext_IDCorsa) {
            this.PrioritaAlPosteggioAsync(Ext_IDTaxista, Ext_IDCorsa, null);
        }
        
        public void PrioritaAlPosteggioAsync(long Ext_IDTaxista, long Ext_IDCorsa, object userState) {
            if ((this.PrioritaAlPosteggioOperationCompleted == null)) {
                this.PrioritaAlPosteggioOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPrioritaAlPosteggioOperationCompleted);
            }
            this.InvokeAsync("PrioritaAlPosteggio", new object[] {
                        Ext_IDTaxista,
                        Ext_IDCorsa}, this.PrioritaAlPosteggioOperationCompleted, userState);
        }
        
        private void OnPrioritaAlPosteggioOperationCompleted(object arg) {
            if ((this.PrioritaAlPosteggioCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PrioritaAlPosteggioCompleted(this, new PrioritaAlPosteggioCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPrioritaAlPosteggio", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Ret_PrioritaAlPosteggio GetPrioritaAlPosteggio(long Ext_IDTaxista) {
            object[] results = this.Invoke("GetPrioritaAlPosteggio", new object[] {
                        Ext_IDTaxista});
            return ((Ret_PrioritaAlPosteggio)(results[0]));
        }
        
        public void GetPrioritaAlPosteggioAsync(long Ext_IDTaxista) {
            this.GetPrioritaAlPosteggioAsync(Ext_IDTaxista, null);
        }
        
        public void GetPrioritaAlPosteggioAsync(long Ext_IDTaxista, object userState) {
            if ((this.GetPrioritaAlPosteggioOperationCompleted == null)) {
                this.GetPrioritaAlPosteggioOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPrioritaAlPosteggioOperationCompleted);
            }
            this.InvokeAsync("GetPrioritaAlPosteggio", new object[] {
                        Ext_IDTaxista}, this.GetPrioritaAlPosteggioOperationCompleted, userState);
        }
        
        private void OnGetPrioritaAlPosteggioOperationCompleted(object arg) {
            if ((this.GetPrioritaAlPosteggioCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPrioritaAlPosteggioCompleted(this, new GetPrioritaAlPosteggioCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AnnullaPrioritaAlPosteggio", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Ret_AnnullaPrioritaAlPosteggio AnnullaPrioritaAlPosteggio(long Ext_IDTaxista, long Ext_IDPriorita) {
            object[] results = this.Invoke("AnnullaPrioritaAlPosteggio", new object[] {
                        Ext_IDTaxista,
                        Ext_IDPriorita});
            return ((Ret_AnnullaPrioritaAlPosteggio)(results[0]));
        }
        
        public void AnnullaPrioritaAlPosteggioAsync(long Ext_IDTaxista, long Ext_IDPriorita) {
            this.AnnullaPrioritaAlPosteggioAsync(Ext_IDTaxista, Ext_IDPriorita, null);
        }
        
        public void AnnullaPrioritaAlPosteggioAsync(long Ext_IDTaxista, long Ext_IDPriorita, object userState) {
            if ((this.AnnullaPrioritaAlPosteggioOperationCompleted == null)) {
                this.AnnullaPrioritaAlPosteggioOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAnnullaPrioritaAlPosteggioOperationCompleted);
            }
            this.InvokeAsync("AnnullaPrioritaAlPosteggio", new object[] {
                        Ext_IDTaxista,
                        Ext_IDPriorita}, this.AnnullaPrioritaAlPosteggioOperationCompleted, userState);
        }
        
        private void OnAnnullaPrioritaAlPosteggioOperationCompleted(object arg) {
            if ((this.AnnullaPrioritaAlPosteggioCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AnnullaPrioritaAlPosteggioCompleted(this, new AnnullaPrioritaAlPosteggioCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetElencoCorseNoTaxi", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Ret_CorsaNoTaxi[] GetElencoCorseNoTaxi(string Ext_IDTaxista) {
            object[] results = this.Invoke("GetElencoCorseNoTaxi", new object[] {
                        Ext_IDTaxista});
            return ((Ret_CorsaNoTaxi[])(results[0]));
        }
        
        public void GetElencoCorseNoTaxiAsync(string Ext_IDTaxista) {
            this.GetElencoCorseNoTaxiAsync(Ext_IDTaxista, null);
        }
        
        public void GetElencoCorseNoTaxiAsync(string Ext_IDTaxista, object userState) {
            if ((this.GetElencoCorseNoTaxiOperationCompleted == null)) {
                this.GetElencoCorseNoTaxiOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetElencoCorseNoTaxiOperationCompleted);
            }
            this.InvokeAsync("GetElencoCorseNoTaxi", new object[] {
                        Ext_IDTaxista}, this.GetElencoCorseNoTaxiOperationCompleted, userState);
        }
        
        private void OnGetElencoCorseNoTaxiOperationCompleted(object arg) {
            if ((this.GetElencoCorseNoTaxiCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetElencoCorseNoTaxiCompleted(this, new GetElencoCorseNoTaxiCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/PartecipaCorseNoTaxiAnnullamento", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Ret_PartecipaCorseNoTaxiAnnullamento PartecipaCorseNoTaxiAnnullamento(long Ext_IDTaxista, long Ext_IDCorsa) {
            object[] results = this.Invoke("PartecipaCorseNoTaxiAnnullamento", new object[] {
                        Ext_IDTaxista,
                        Ext_IDCorsa});
            return ((Ret_PartecipaCorseNoTaxiAnnullamento)(results[0]));
        }
        
        public void PartecipaCorseNoTaxiAnnullamentoAsync(long Ext_IDTaxista, long Ext_IDCorsa) {
            this.PartecipaCorseNoTaxiAnnullamentoAsync(Ext_IDTaxista, Ext_IDCorsa, null);
        }
        
        public void PartecipaCorseNoTaxiAnnullamentoAsync(long Ext_IDTaxista, long Ext_IDCorsa, object userState) {
            if ((this.PartecipaCorseNoTaxiAnnullamentoOperationCompleted == null)) {
                this.PartecipaCorseNoTaxiAnnullamentoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPartecipaCorseNoTaxiAnnullamentoOperationCompleted);
            }
            this.InvokeAsync("PartecipaCorseNoTaxiAnnullamento", new object[] {
                        Ext_IDTaxista,
                        Ext_IDCorsa}, this.PartecipaCorseNoTaxiAnnullamentoOperationCompleted, userState);
        }
        
        private void OnPartecipaCorseNoTaxiAnnullamentoOperationCompleted(object arg) {
            if ((this.PartecipaCorseNoTaxiAnnullamentoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.PartecipaCorseNoTaxiAnnullamentoCompleted(this, new PartecipaCorseNoTaxiAnnullamentoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAudioMessaggi", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Ret_AudioMessaggio[] GetAudioMessaggi(string Ext_IDTaxista) {
            object[] results = this.Invoke("GetAudioMessaggi", new object[] {
                        Ext_IDTaxista});
            return ((Ret_AudioMessaggio[])(results[0]));
        }
        
        public void GetAudioMessaggiAsync(string Ext_IDTaxista) {
            this.GetAudioMessaggiAsync(Ext_IDTaxista, null);
        }
        
        public void GetAudioMessaggiAsync(string Ext_IDTaxista, object userState) {
            if ((this.GetAudioMessaggiOperationCompleted == null)) {
                this.GetAudioMessaggiOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAudioMessaggiOperationCompleted);
            }
            this.InvokeAsync("GetAudioMessaggi", new object[] {
                        Ext_IDTaxista}, this.GetAudioMessaggiOperationCompleted, userState);
        }
        
        private void OnGetAudioMessaggiOperationCompleted(object arg) {
            if ((this.GetAudioMessaggiCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAudioMessaggiCompleted(this, new GetAudioMessaggiCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetAudioMessaggio", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Ret_SetAudioMessaggio SetAudioMessaggio(string Ext_IDTaxista, long Ext_IDAudioMessaggio) {
            object[] results = this.Invoke("SetAudioMessaggio", new object[] {
                        Ext_IDTaxista,
                        Ext_IDAudioMessaggio});
            return ((Ret_SetAudioMessaggio)(results[0]));
        }
        
        public void SetAudioMessaggioAsync(string Ext_IDTaxista, long Ext_IDAudioMessaggio) {
            this.SetAudioMessaggioAsync(Ext_IDTaxista, Ext_IDAudioMessaggio, null);
        }
        
        public void SetAudioMessaggioAsync(string Ext_IDTaxista, long Ext_IDAudioMessaggio, object userState) {
            if ((this.SetAudioMessaggioOperationCompleted == null)) {
                this.SetAudioMessaggioOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetAudioMessaggioOperationCompleted);
            }
            this.InvokeAsync("SetAudioMessaggio", new object[] {
                        Ext_IDTaxista,
                        Ext_IDAudioMessaggio}, this.SetAudioMessaggioOperationCompleted, userState);
        }
        
        private void OnSetAudioMessaggioOperationCompleted(object arg) {
            if ((this.SetAudioMessaggioCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetAudioMessaggioCompleted(this, new SetAudioMessaggioCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AddAudioMessaggio", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Ret_AddAudioMessaggio AddAudioMessaggio(string Ext_IDTaxista, long Ext_IDFile, int Ext_Durata) {
            object[] results = this.Invoke("AddAudioMessaggio", new object[] {
                        Ext_IDTaxista,
                        Ext_IDFile,
                        Ext_Durata});
            return ((Ret_AddAudioMessaggio)(results[0]));
        }
        
        public void AddAudioMessaggioAsync(string Ext_IDTaxista, long Ext_IDFile, int Ext_Durata) {
            this.AddAudioMessaggioAsync(Ext_IDTaxista, Ext_IDFile, Ext_Durata, null);
        }
        
        public void AddAudioMessaggioAsync(string Ext_IDTaxista, long Ext_IDFile, int Ext_Durata, object userState) {
            if ((this.AddAudioMessaggioOperationCompleted == null)) {
                this.AddAudioMessaggioOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddAudioMessaggioOperationCompleted);
            }
            this.InvokeAsync("AddAudioMessaggio", new object[] {
                        Ext_IDTaxista,
                        Ext_IDFile,
                        Ext_Durata}, this.AddAudioMessaggioOperationCompleted, userState);
        }
        
        private void OnAddAudioMessaggioOperationCompleted(object arg) {
            if ((this.AddAudioMessaggioCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AddAudioMessaggioCompleted(this, new AddAudioMessaggioCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RilanciaCorsa", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Ret_RilanciaCorsa RilanciaCorsa(string Ext_IDTaxista, string Ext_IDCorsa, En_TipoRilancio Ext_TipoRilancio) {
            object[] results = this.Invoke("RilanciaCorsa", new object[] {
                        Ext_IDTaxista,
                        Ext_IDCorsa,
                        Ext_TipoRilancio});
            return ((Ret_RilanciaCorsa)(results[0]));
        }
        
        public void RilanciaCorsaAsync(string Ext_IDTaxista, string Ext_IDCorsa, En_TipoRilancio Ext_TipoRilancio) {
            this.RilanciaCorsaAsync(Ext_IDTaxista, Ext_IDCorsa, Ext_TipoRilancio, null);
        }
        
        public void RilanciaCorsaAsync(string Ext_IDTaxista, string Ext_IDCorsa, En_TipoRilancio Ext_TipoRilancio, object userState) {
            if ((this.RilanciaCorsaOperationCompleted == null)) {
                this.RilanciaCorsaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRilanciaCorsaOperationCompleted);
            }
            this.InvokeAsync("RilanciaCorsa", new object[] {
                        Ext_IDTaxista,
                        Ext_IDCorsa,
                        Ext_TipoRilancio}, this.RilanciaCorsaOperationCompleted, userState);
        }
        
        private void OnRilanciaCorsaOperationCompleted(object arg) {
            if ((this.RilanciaCorsaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RilanciaCorsaCompleted(this, new RilanciaCorsaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetCorsaImporto", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Ret_GetCorsa GetCorsaImporto(string Ext_IDTaxista) {
            object[] results = this.Invoke("GetCorsaImporto", new object[] {
                        Ext_IDTaxista});
            return ((Ret_GetCorsa)(results[0]));
        }
        
        public void GetCorsaImportoAsync(string Ext_IDTaxista) {
            this.GetCorsaImportoAsync(Ext_IDTaxista, null);
        }
        
        public void GetCorsaImportoAsync(string Ext_IDTaxista, object userState) {
            if ((this.GetCorsaImportoOperationCompleted == null)) {
                this.GetCorsaImportoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCorsaImportoOperationCompleted);
            }
            this.InvokeAsync("GetCorsaImporto", new object[] {
                        Ext_IDTaxista}, this.GetCorsaImportoOperationCompleted, userState);
        }
        
        private void OnGetCorsaImportoOperationCompleted(object arg) {
            if ((this.GetCorsaImportoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCorsaImportoCompleted(this, new GetCorsaImportoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetCorsaImportoByID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Ret_GetCorsa GetCorsaImportoByID(string Ext_IDTaxista, string Ext_IDCorsa) {
            object[] results = this.Invoke("GetCorsaImportoByID", new object[] {
                        Ext_IDTaxista,
                        Ext_IDCorsa});
            return ((Ret_GetCorsa)(results[0]));
        }
        
        public void GetCorsaImportoByIDAsync(string Ext_IDTaxista, string Ext_IDCorsa) {
            this.GetCorsaImportoByIDAsync(Ext_IDTaxista, Ext_IDCorsa, null);
        }
        
        public void GetCorsaImportoByIDAsync(string Ext_IDTaxista, string Ext_IDCorsa, object userState) {
            if ((this.GetCorsaImportoByIDOperationCompleted == null)) {
                this.GetCorsaImportoByIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCorsaImportoByIDOperationCompleted);
            }
            this.InvokeAsync("GetCorsaImportoByID", new object[] {
                        Ext_IDTaxista,
                        Ext_IDCorsa}, this.GetCorsaImportoByIDOperationCompleted, userState);
        }
        
        private void OnGetCorsaImportoByIDOperationCompleted(object arg) {
            if ((this.GetCorsaImportoByIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCorsaImportoByIDCompleted(this, new GetCorsaImportoByIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetCorsaImporto", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Ret_SetCorsaImporto SetCorsaImporto(string Ext_IDTaxista, string Ext_IDCorsa, decimal Ext_Importo) {
            object[] results = this.Invoke("SetCorsaImporto", new object[] {
                        Ext_IDTaxista,
                        Ext_IDCorsa,
                        Ext_Importo});
            return ((Ret_SetCorsaImporto)(results[0]));
        }
        
        public void SetCorsaImportoAsync(string Ext_IDTaxista, string Ext_IDCorsa, decimal Ext_Importo) {
            this.SetCorsaImportoAsync(Ext_IDTaxista, Ext_IDCorsa, Ext_Importo, null);
        }
        
        public void SetCorsaImportoAsync(string Ext_IDTaxista, string Ext_IDCorsa, decimal Ext_Importo, object userState) {
            if ((this.SetCorsaImportoOperationCompleted == null)) {
                this.SetCorsaImportoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetCorsaImportoOperationCompleted);
            }
            this.InvokeAsync("SetCorsaImporto", new object[] {
                        Ext_IDTaxista,
                        Ext_IDCorsa,
                        Ext_Importo}, this.SetCorsaImportoOperationCompleted, userState);
        }
        
        private void OnSetCorsaImportoOperationCompleted(object arg) {
            if ((this.SetCorsaImportoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetCorsaImportoCompleted(this, new SetCorsaImportoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetCorsaAnswerTime", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Ret_SetCorsaAnswerTime SetCorsaAnswerTime(string Ext_IDTaxista, En_ICorsaAnswer Ext_ICorsaAnswer, int Ext_ITempo) {
            object[] results = this.Invoke("SetCorsaAnswerTime", new object[] {
                        Ext_IDTaxista,
                        Ext_ICorsaAnswer,
                        Ext_ITempo});
            return ((Ret_SetCorsaAnswerTime)(results[0]));
        }
        
        public void SetCorsaAnswerTimeAsync(string Ext_IDTaxista, En_ICorsaAnswer Ext_ICorsaAnswer, int Ext_ITempo) {
            this.SetCorsaAnswerTimeAsync(Ext_IDTaxista, Ext_ICorsaAnswer, Ext_ITempo, null);
        }
        
        public void SetCorsaAnswerTimeAsync(string Ext_IDTaxista, En_ICorsaAnswer Ext_ICorsaAnswer, int Ext_ITempo, object userState) {
            if ((this.SetCorsaAnswerTimeOperationCompleted == null)) {
                this.SetCorsaAnswerTimeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetCorsaAnswerTimeOperationCompleted);
            }
            this.InvokeAsync("SetCorsaAnswerTime", new object[] {
                        Ext_IDTaxista,
                        Ext_ICorsaAnswer,
                        Ext_ITempo}, this.SetCorsaAnswerTimeOperationCompleted, userState);
        }
        
        private void OnSetCorsaAnswerTimeOperationCompleted(object arg) {
            if ((this.SetCorsaAnswerTimeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetCorsaAnswerTimeCompleted(this, new SetCorsaAnswerTimeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/LogShutdownStateApp", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Ret_LogShutdownStateApp LogShutdownStateApp(string Ext_IDTaxista, string Ext_StateApp) {
            object[] results = this.Invoke("LogShutdownStateApp", new object[] {
                        Ext_IDTaxista,
                        Ext_StateApp});
            return ((Ret_LogShutdownStateApp)(results[0]));
        }
        
        public void LogShutdownStateAppAsync(string Ext_IDTaxista, string Ext_StateApp) {
            this.LogShutdownStateAppAsync(Ext_IDTaxista, Ext_StateApp, null);
        }
        
        public void LogShutdownStateAppAsync(string Ext_IDTaxista, string Ext_StateApp, object userState) {
            if ((this.LogShutdownStateAppOperationCompleted == null)) {
                this.LogShutdownStateAppOperationCompleted = new System.Threading.SendOrPostCallback(this.OnLogShutdownStateAppOperationCompleted);
            }
            this.InvokeAsync("LogShutdownStateApp", new object[] {
                        Ext_IDTaxista,
                        Ext_StateApp}, this.LogShutdownStateAppOperationCompleted, userState);
        }
        
        private void OnLogShutdownStateAppOperationCompleted(object arg) {
            if ((this.LogShutdownStateAppCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.LogShutdownStateAppCompleted(this, new LogShutdownStateAppCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetCoordPosteggio", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Ret_SetCoordPosteggio SetCoordPosteggio(string Ext_IDTaxista, long Ext_IDPosteggio, double Ext_Latitudine, double Ext_Longitudine, int Ext_NumberPoint) {
            object[] results = this.Invoke("SetCoordPosteggio", new object[] {
                        Ext_IDTaxista,
                        Ext_IDPosteggio,
                        Ext_Latitudine,
                        Ext_Longitudine,
                        Ext_NumberPoint});
            return ((Ret_SetCoordPosteggio)(results[0]));
        }
        
        public void SetCoordPosteggioAsync(string Ext_IDTaxista, long Ext_IDPosteggio, double Ext_Latitudine, double Ext_Longitudine, int Ext_NumberPoint) {
            this.SetCoordPosteggioAsync(Ext_IDTaxista, Ext_IDPosteggio, Ext_Latitudine, Ext_Longitudine, Ext_NumberPoint, null);
        }
        
        public void SetCoordPosteggioAsync(string Ext_IDTaxista, long Ext_IDPosteggio, double Ext_Latitudine, double Ext_Longitudine, int Ext_NumberPoint, object userState) {
            if ((this.SetCoordPosteggioOperationCompleted == null)) {
                this.SetCoordPosteggioOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetCoordPosteggioOperationCompleted);
            }
            this.InvokeAsync("SetCoordPosteggio", new object[] {
                        Ext_IDTaxista,
                        Ext_IDPosteggio,
                        Ext_Latitudine,
                        Ext_Longitudine,
                        Ext_NumberPoint}, this.SetCoordPosteggioOperationCompleted, userState);
        }
        
        private void OnSetCoordPosteggioOperationCompleted(object arg) {
            if ((this.SetCoordPosteggioCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetCoordPosteggioCompleted(this, new SetCoordPosteggioCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/VerTicket8888", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Ret_VerTicket8888 VerTicket8888(string Ext_IDTaxista, string Ext_Codice) {
            object[] results = this.Invoke("VerTicket8888", new object[] {
                        Ext_IDTaxista,
                        Ext_Codice});
            return ((Ret_VerTicket8888)(results[0]));
        }
        
        public void VerTicket8888Async(string Ext_IDTaxista, string Ext_Codice) {
            this.VerTicket8888Async(Ext_IDTaxista, Ext_Codice, null);
        }
        
        public void VerTicket8888Async(string Ext_IDTaxista, string Ext_Codice, object userState) {
            if ((this.VerTicket8888OperationCompleted == null)) {
                this.VerTicket8888OperationCompleted = new System.Threading.SendOrPostCallback(this.OnVerTicket8888OperationCompleted);
            }
            this.InvokeAsync("VerTicket8888", new object[] {
                        Ext_IDTaxista,
                        Ext_Codice}, this.VerTicket8888OperationCompleted, userState);
        }
        
        private void OnVerTicket8888OperationCompleted(object arg) {
            if ((this.VerTicket8888Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.VerTicket8888Completed(this, new VerTicket8888CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetTicket8888", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Ret_SetTicket8888 SetTicket8888(string Ext_IDTaxista, string Ext_TXID, decimal Ext_MNImporto) {
            object[] results = this.Invoke("SetTicket8888", new object[] {
                        Ext_IDTaxista,
                        Ext_TXID,
                        Ext_MNImporto});
            return ((Ret_SetTicket8888)(results[0]));
        }
        
        public void SetTicket8888Async(string Ext_IDTaxista, string Ext_TXID, decimal Ext_MNImporto) {
            this.SetTicket8888Async(Ext_IDTaxista, Ext_TXID, Ext_MNImporto, null);
        }
        
        public void SetTicket8888Async(string Ext_IDTaxista, string Ext_TXID, decimal Ext_MNImporto, object userState) {
            if ((this.SetTicket8888OperationCompleted == null)) {
                this.SetTicket8888OperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetTicket8888OperationCompleted);
            }
            this.InvokeAsync("SetTicket8888", new object[] {
                        Ext_IDTaxista,
                        Ext_TXID,
                        Ext_MNImporto}, this.SetTicket8888OperationCompleted, userState);
        }
        
        private void OnSetTicket8888OperationCompleted(object arg) {
            if ((this.SetTicket8888Completed != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetTicket8888Completed(this, new SetTicket8888CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetTicketURI", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Ret_SetTicketURI SetTicketURI(string Ext_IDTaxista, string Ext_TXID, decimal Ext_MNImporto, string Ext_TXPartenza, string Ext_TXDestinazione) {
            object[] results = this.Invoke("SetTicketURI", new object[] {
                        Ext_IDTaxista,
                        Ext_TXID,
                        Ext_MNImporto,
                        Ext_TXPartenza,
                        Ext_TXDestinazione});
            return ((Ret_SetTicketURI)(results[0]));
        }
        
        public void SetTicketURIAsync(string Ext_IDTaxista, string Ext_TXID, decimal Ext_MNImporto, string Ext_TXPartenza, string Ext_TXDestinazione) {
            this.SetTicketURIAsync(Ext_IDTaxista, Ext_TXID, Ext_MNImporto, Ext_TXPartenza, Ext_TXDestinazione, null);
        }
        
        public void SetTicketURIAsync(string Ext_IDTaxista, string Ext_TXID, decimal Ext_MNImporto, string Ext_TXPartenza, string Ext_TXDestinazione, object userState) {
            if ((this.SetTicketURIOperationCompleted == null)) {
                this.SetTicketURIOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetTicketURIOperationCompleted);
            }
            this.InvokeAsync("SetTicketURI", new object[] {
                        Ext_IDTaxista,
                        Ext_TXID,
                        Ext_MNImporto,
                        Ext_TXPartenza,
                        Ext_TXDestinazione}, this.SetTicketURIOperationCompleted, userState);
        }
        
        private void OnSetTicketURIOperationCompleted(object arg) {
            if ((this.SetTicketURICompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetTicketURICompleted(this, new SetTicketURICompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetTicketALTRI", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Ret_SetTicketALTRI SetTicketALTRI(string Ext_IDTaxista, string Ext_TXID, long Ext_IDProvenienza, decimal Ext_MNImporto) {
            object[] results = this.Invoke("SetTicketALTRI", new object[] {
                        Ext_IDTaxista,
                        Ext_TXID,
                        Ext_IDProvenienza,
                        Ext_MNImporto});
            return ((Ret_SetTicketALTRI)(results[0]));
        }
        
        public void SetTicketALTRIAsync(string Ext_IDTaxista, string Ext_TXID, long Ext_IDProvenienza, decimal Ext_MNImporto) {
            this.SetTicketALTRIAsync(Ext_IDTaxista, Ext_TXID, Ext_IDProvenienza, Ext_MNImporto, null);
        }
        
        public void SetTicketALTRIAsync(string Ext_IDTaxista, string Ext_TXID, long Ext_IDProvenienza, decimal Ext_MNImporto, object userState) {
            if ((this.SetTicketALTRIOperationCompleted == null)) {
                this.SetTicketALTRIOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetTicketALTRIOperationCompleted);
            }
            this.InvokeAsync("SetTicketALTRI", new object[] {
                        Ext_IDTaxista,
                        Ext_TXID,
                        Ext_IDProvenienza,
                        Ext_MNImporto}, this.SetTicketALTRIOperationCompleted, userState);
        }
        
        private void OnSetTicketALTRIOperationCompleted(object arg) {
            if ((this.SetTicketALTRICompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetTicketALTRICompleted(this, new SetTicketALTRICompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/VerTicketURI", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Ret_VerTicketURI VerTicketURI(string Ext_IDTaxista, string Ext_Codice) {
            object[] results = this.Invoke("VerTicketURI", new object[] {
                        Ext_IDTaxista,
                        Ext_Codice});
            return ((Ret_VerTicketURI)(results[0]));
        }
        
        public void VerTicketURIAsync(string Ext_IDTaxista, string Ext_Codice) {
            this.VerTicketURIAsync(Ext_IDTaxista, Ext_Codice, null);
        }
        
        public void VerTicketURIAsync(string Ext_IDTaxista, string Ext_Codice, object userState) {
            if ((this.VerTicketURIOperationCompleted == null)) {
                this.VerTicketURIOperationCompleted = new System.Threading.SendOrPostCallback(this.OnVerTicketURIOperationCompleted);
            }
            this.InvokeAsync("VerTicketURI", new object[] {
                        Ext_IDTaxista,
                        Ext_Codice}, this.VerTicketURIOperationCompleted, userState);
        }
        
        private void OnVerTicketURIOperationCompleted(object arg) {
            if ((this.VerTicketURICompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.VerTicketURICompleted(this, new VerTicketURICompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EliminaTicket", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Ret_EliminaTicket EliminaTicket(string Ext_IDTaxista, long Ext_IDRicezioneTicket) {
            object[] results = this.Invoke("EliminaTicket", new object[] {
                        Ext_IDTaxista,
                        Ext_IDRicezioneTicket});
            return ((Ret_EliminaTicket)(results[0]));
        }
        
        public void EliminaTicketAsync(string Ext_IDTaxista, long Ext_IDRicezioneTicket) {
            this.EliminaTicketAsync(Ext_IDTaxista, Ext_IDRicezioneTicket, null);
        }
        
        public void EliminaTicketAsync(string Ext_IDTaxista, long Ext_IDRicezioneTicket, object userState) {
            if ((this.EliminaTicketOperationCompleted == null)) {
                this.EliminaTicketOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEliminaTicketOperationCompleted);
            }
            this.InvokeAsync("EliminaTicket", new object[] {
                        Ext_IDTaxista,
                        Ext_IDRicezioneTicket}, this.EliminaTicketOperationCompleted, userState);
        }
        
        private void OnEliminaTicketOperationCompleted(object arg) {
            if ((this.EliminaTicketCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.EliminaTicketCompleted(this, new EliminaTicketCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetListTckProvenienze", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetListTckProvenienze(string Ext_IDTaxista) {
            object[] results = this.Invoke("GetListTckProvenienze", new object[] {
                        Ext_IDTaxista});
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void GetListTckProvenienzeAsync(string Ext_IDTaxista) {
            this.GetListTckProvenienzeAsync(Ext_IDTaxista, null);
        }
        
        public void GetListTckProvenienzeAsync(string Ext_IDTaxista, object userState) {
            if ((this.GetListTckProvenienzeOperationCompleted == null)) {
                this.GetListTckProvenienzeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetListTckProvenienzeOperationCompleted);
            }
            this.InvokeAsync("GetListTckProvenienze", new object[] {
                        Ext_IDTaxista}, this.GetListTckProvenienzeOperationCompleted, userState);
        }
        
        private void OnGetListTckProvenienzeOperationCompleted(object arg) {
            if ((this.GetListTckProvenienzeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetListTckProvenienzeCompleted(this, new GetListTckProvenienzeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMessaggio", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Ret_GetMessaggio GetMessaggio(string Ext_IDTaxista, long Ext_IDMessaggio) {
            object[] results = this.Invoke("GetMessaggio", new object[] {
                        Ext_IDTaxista,
                        Ext_IDMessaggio});
            return ((Ret_GetMessaggio)(results[0]));
        }
        
        public void GetMessaggioAsync(string Ext_IDTaxista, long Ext_IDMessaggio) {
            this.GetMessaggioAsync(Ext_IDTaxista, Ext_IDMessaggio, null);
        }
        
        public void GetMessaggioAsync(string Ext_IDTaxista, long Ext_IDMessaggio, object userState) {
            if ((this.GetMessaggioOperationCompleted == null)) {
                this.GetMessaggioOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetMessaggioOperationCompleted);
            }
            this.InvokeAsync("GetMessaggio", new object[] {
                        Ext_IDTaxista,
                        Ext_IDMessaggio}, this.GetMessaggioOperationCompleted, userState);
        }
        
        private void OnGetMessaggioOperationCompleted(object arg) {
            if ((this.GetMessaggioCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetMessaggioCompleted(this, new GetMessaggioCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/InviaMessaggio", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Ret_InviaMessaggio InviaMessaggio(string Ext_IDTaxista, string Ext_Testo, bool Ext_Tutti) {
            object[] results = this.Invoke("InviaMessaggio", new object[] {
                        Ext_IDTaxista,
                        Ext_Testo,
                        Ext_Tutti});
            return ((Ret_InviaMessaggio)(results[0]));
        }
        
        public void InviaMessaggioAsync(string Ext_IDTaxista, string Ext_Testo, bool Ext_Tutti) {
            this.InviaMessaggioAsync(Ext_IDTaxista, Ext_Testo, Ext_Tutti, null);
        }
        
        public void InviaMessaggioAsync(string Ext_IDTaxista, string Ext_Testo, bool Ext_Tutti, object userState) {
            if ((this.InviaMessaggioOperationCompleted == null)) {
                this.InviaMessaggioOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInviaMessaggioOperationCompleted);
            }
            this.InvokeAsync("InviaMessaggio", new object[] {
                        Ext_IDTaxista,
                        Ext_Testo,
                        Ext_Tutti}, this.InviaMessaggioOperationCompleted, userState);
        }
        
        private void OnInviaMessaggioOperationCompleted(object arg) {
            if ((this.InviaMessaggioCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InviaMessaggioCompleted(this, new InviaMessaggioCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetListMessaggi", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetListMessaggi(string Ext_IDTaxista) {
            object[] results = this.Invoke("GetListMessaggi", new object[] {
                        Ext_IDTaxista});
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void GetListMessaggiAsync(string Ext_IDTaxista) {
            this.GetListMessaggiAsync(Ext_IDTaxista, null);
        }
        
        public void GetListMessaggiAsync(string Ext_IDTaxista, object userState) {
            if ((this.GetListMessaggiOperationCompleted == null)) {
                this.GetListMessaggiOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetListMessaggiOperationCompleted);
            }
            this.InvokeAsync("GetListMessaggi", new object[] {
                        Ext_IDTaxista}, this.GetListMessaggiOperationCompleted, userState);
        }
        
        private void OnGetListMessaggiOperationCompleted(object arg) {
            if ((this.GetListMessaggiCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetListMessaggiCompleted(this, new GetListMessaggiCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetListMessaggiPrecompilati", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetListMessaggiPrecompilati(string Ext_IDTaxista) {
            object[] results = this.Invoke("GetListMessaggiPrecompilati", new object[] {
                        Ext_IDTaxista});
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void GetListMessaggiPrecompilatiAsync(string Ext_IDTaxista) {
            this.GetListMessaggiPrecompilatiAsync(Ext_IDTaxista, null);
        }
        
        public void GetListMessaggiPrecompilatiAsync(string Ext_IDTaxista, object userState) {
            if ((this.GetListMessaggiPrecompilatiOperationCompleted == null)) {
                this.GetListMessaggiPrecompilatiOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetListMessaggiPrecompilatiOperationCompleted);
            }
            this.InvokeAsync("GetListMessaggiPrecompilati", new object[] {
                        Ext_IDTaxista}, this.GetListMessaggiPrecompilatiOperationCompleted, userState);
        }
        
        private void OnGetListMessaggiPrecompilatiOperationCompleted(object arg) {
            if ((this.GetListMessaggiPrecompilatiCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetListMessaggiPrecompilatiCompleted(this, new GetListMessaggiPrecompilatiCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetDatiTassista", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Ret_DatiTassista GetDatiTassista(string Ext_IDTaxista) {
            object[] results = this.Invoke("GetDatiTassista", new object[] {
                        Ext_IDTaxista});
            return ((Ret_DatiTassista)(results[0]));
        }
        
        public void GetDatiTassistaAsync(string Ext_IDTaxista) {
            this.GetDatiTassistaAsync(Ext_IDTaxista, null);
        }
        
        public void GetDatiTassistaAsync(string Ext_IDTaxista, object userState) {
            if ((this.GetDatiTassistaOperationCompleted == null)) {
                this.GetDatiTassistaOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDatiTassistaOperationCompleted);
            }
            this.InvokeAsync("GetDatiTassista", new object[] {
                        Ext_IDTaxista}, this.GetDatiTassistaOperationCompleted, userState);
        }
        
        private void OnGetDatiTassistaOperationCompleted(object arg) {
            if ((this.GetDatiTassistaCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDatiTassistaCompleted(this, new GetDatiTassistaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetScelteOperative", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetScelteOperative(string Ext_IDTaxista) {
            object[] results = this.Invoke("GetScelteOperative", new object[] {
                        Ext_IDTaxista});
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void GetScelteOperativeAsync(string Ext_IDTaxista) {
            this.GetScelteOperativeAsync(Ext_IDTaxista, null);
        }
        
        public void GetScelteOperativeAsync(string Ext_IDTaxista, object userState) {
            if ((this.GetScelteOperativeOperationCompleted == null)) {
                this.GetScelteOperativeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetScelteOperativeOperationCompleted);
            }
            this.InvokeAsync("GetScelteOperative", new object[] {
                        Ext_IDTaxista}, this.GetScelteOperativeOperationCompleted, userState);
        }
        
        private void OnGetScelteOperativeOperationCompleted(object arg) {
            if ((this.GetScelteOperativeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetScelteOperativeCompleted(this, new GetScelteOperativeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetListaRegistrati", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataTable GetListaRegistrati(string Ext_IDTaxista, long Ext_IDPosteggio) {
            object[] results = this.Invoke("GetListaRegistrati", new object[] {
                        Ext_IDTaxista,
                        Ext_IDPosteggio});
            return ((System.Data.DataTable)(results[0]));
        }
        
        public void GetListaRegistratiAsync(string Ext_IDTaxista, long Ext_IDPosteggio) {
            this.GetListaRegistratiAsync(Ext_IDTaxista, Ext_IDPosteggio, null);
        }
        
        public void GetListaRegistratiAsync(string Ext_IDTaxista, long Ext_IDPosteggio, object userState) {
            if ((this.GetListaRegistratiOperationCompleted == null)) {
                this.GetListaRegistratiOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetListaRegistratiOperationCompleted);
            }
            this.InvokeAsync("GetListaRegistrati", new object[] {
                        Ext_IDTaxista,
                        Ext_IDPosteggio}, this.GetListaRegistratiOperationCompleted, userState);
        }
        
        private void OnGetListaRegistratiOperationCompleted(object arg) {
            if ((this.GetListaRegistratiCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetListaRegistratiCompleted(this, new GetListaRegistratiCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetScelteOperative", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Ret_SetScelteOperative SetScelteOperative(string Ext_IDTaxista, string Ext_IDCaratCorsa) {
            object[] results = this.Invoke("SetScelteOperative", new object[] {
                        Ext_IDTaxista,
                        Ext_IDCaratCorsa});
            return ((Ret_SetScelteOperative)(results[0]));
        }
        
        public void SetScelteOperativeAsync(string Ext_IDTaxista, string Ext_IDCaratCorsa) {
            this.SetScelteOperativeAsync(Ext_IDTaxista, Ext_IDCaratCorsa, null);
        }
        
        public void SetScelteOperativeAsync(string Ext_IDTaxista, string Ext_IDCaratCorsa, object userState) {
            if ((this.SetScelteOperativeOperationCompleted == null)) {
                this.SetScelteOperativeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSetScelteOperativeOperationCompleted);
            }
            this.InvokeAsync("SetScelteOperative", new object[] {
                        Ext_IDTaxista,
                        Ext_IDCaratCorsa}, this.SetScelteOperativeOperationCompleted, userState);
        }
    }
}
