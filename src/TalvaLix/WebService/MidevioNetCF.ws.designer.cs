#pragma warning disable 1591

namespace talvalix.TalvaLix.WebService {
    using global::System;
    using global::System.ComponentModel;
    using global::System.Diagnostics;
    using global::System.Xml.Serialization;
    using global::System.Web.Services;
    using global::System.Web.Services.Protocols;
    using global::System.Data;


    public partial class Engine : global::System.Web.Services.Protocols.SoapHttpClientProtocol {

        private void OnSetScelteOperativeOperationCompleted(object arg) {
            if ((this.SetScelteOperativeCompleted != null)) {
                global::System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((global::System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetScelteOperativeCompleted(this, new SetScelteOperativeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/VerPassword", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public talvalix.TalvaLix.WebService.Ret_VerPassword VerPassword(string Ext_IDTaxista, string Ext_Pwd) {
            object[] results = this.Invoke("VerPassword", new object[] {Ext_IDTaxista,Ext_Pwd});
            return ((talvalix.TalvaLix.WebService.Ret_VerPassword)(results[0]));
        }

        public void VerPasswordAsync(string Ext_IDTaxista, string Ext_Pwd) {
            this.VerPasswordAsync(Ext_IDTaxista, Ext_Pwd, null);
        }
        
        public void VerPasswordAsync(string Ext_IDTaxista, string Ext_Pwd, object userState) {
            if ((this.VerPasswordOperationCompleted == null)) {
                this.VerPasswordOperationCompleted = new global::System.Threading.SendOrPostCallback(this.OnVerPasswordOperationCompleted);
            }
            this.InvokeAsync("VerPassword", new object[] {
                        Ext_IDTaxista,
                        Ext_Pwd}, this.VerPasswordOperationCompleted, userState);
        }
        
        private void OnVerPasswordOperationCompleted(object arg) {
            if ((this.VerPasswordCompleted != null)) {
                global::System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((global::System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.VerPasswordCompleted(this, new VerPasswordCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetPassword", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public talvalix.TalvaLix.WebService.Ret_SetPassword SetPassword(string Ext_IDTaxista, string Ext_Pwd, string Ext_PwdNew) {
            object[] results = this.Invoke("SetPassword", new object[] {Ext_IDTaxista,Ext_Pwd,Ext_PwdNew});
            return ((talvalix.TalvaLix.WebService.Ret_SetPassword)(results[0]));
        }

        public void SetPasswordAsync(string Ext_IDTaxista, string Ext_Pwd, string Ext_PwdNew) {
            this.SetPasswordAsync(Ext_IDTaxista, Ext_Pwd, Ext_PwdNew, null);
        }
        
        public void SetPasswordAsync(string Ext_IDTaxista, string Ext_Pwd, string Ext_PwdNew, object userState) {
            if ((this.SetPasswordOperationCompleted == null)) {
                this.SetPasswordOperationCompleted = new global::System.Threading.SendOrPostCallback(this.OnSetPasswordOperationCompleted);
            }
            this.InvokeAsync("SetPassword", new object[] {
                        Ext_IDTaxista,
                        Ext_Pwd,
                        Ext_PwdNew}, this.SetPasswordOperationCompleted, userState);
        }
        
        private void OnSetPasswordOperationCompleted(object arg) {
            if ((this.SetPasswordCompleted != null)) {
                global::System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((global::System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetPasswordCompleted(this, new SetPasswordCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetTurnOffDataMobile", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Ret_SetTurnOffDataMobile SetTurnOffDataMobile(string Ext_IDTaxista, string Ext_DateTime) {
            object[] results = this.Invoke("SetTurnOffDataMobile", new object[] {Ext_IDTaxista, Ext_DateTime});
            return ((Ret_SetTurnOffDataMobile)(results[0]));
        }

        public void SetTurnOffDataMobileAsync(string Ext_IDTaxista, string Ext_DateTime) {
            this.SetTurnOffDataMobileAsync(Ext_IDTaxista, Ext_DateTime, null);
        }

        public void SetTurnOffDataMobileAsync(string Ext_IDTaxista, string Ext_DateTime, object userState) {
            if ((this.SetTurnOffDataMobileOperationCompleted == null)) {
                this.SetTurnOffDataMobileOperationCompleted = new global::System.Threading.SendOrPostCallback(this.OnSetTurnOffDataMobileOperationCompleted);
            }
            this.InvokeAsync("SetTurnOffDataMobile", new object[] {
                        Ext_IDTaxista,
                        Ext_DateTime}, this.SetTurnOffDataMobileOperationCompleted, userState);
        }

        private void OnSetTurnOffDataMobileOperationCompleted(object arg) {
            if ((this.SetTurnOffDataMobileCompleted != null)) {
                global::System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((global::System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetTurnOffDataMobileCompleted(this, new SetTurnOffDataMobileCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetRimborsiSedeCreditiMaturati", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public global::System.Data.DataTable GetRimborsiSedeCreditiMaturati(string Ext_IDTaxista) {
            object[] results = this.Invoke("GetRimborsiSedeCreditiMaturati", new object[] {
                        Ext_IDTaxista});
            return ((global::System.Data.DataTable)(results[0]));
        }

        public void GetRimborsiSedeCreditiMaturatiAsync(string Ext_IDTaxista) {
            this.GetRimborsiSedeCreditiMaturatiAsync(Ext_IDTaxista, null);
        }
        
        public void GetRimborsiSedeCreditiMaturatiAsync(string Ext_IDTaxista, object userState) {
            if ((this.GetRimborsiSedeCreditiMaturatiOperationCompleted == null)) {
                this.GetRimborsiSedeCreditiMaturatiOperationCompleted = new global::System.Threading.SendOrPostCallback(this.OnGetRimborsiSedeCreditiMaturatiOperationCompleted);
            }
            this.InvokeAsync("GetRimborsiSedeCreditiMaturati", new object[] {
                        Ext_IDTaxista}, this.GetRimborsiSedeCreditiMaturatiOperationCompleted, userState);
        }
        
        private void OnGetRimborsiSedeCreditiMaturatiOperationCompleted(object arg) {
            if ((this.GetRimborsiSedeCreditiMaturatiCompleted != null)) {
                global::System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((global::System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRimborsiSedeCreditiMaturatiCompleted(this, new GetRimborsiSedeCreditiMaturatiCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetTCKElenco", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public global::System.Data.DataTable GetTCKElenco(string Ext_IDTaxista) {
            object[] results = this.Invoke("GetTCKElenco", new object[] {Ext_IDTaxista});
            return ((global::System.Data.DataTable)(results[0]));
        }

        public void GetTCKElencoAsync(string Ext_IDTaxista) {
            this.GetTCKElencoAsync(Ext_IDTaxista, null);
        }
        
        public void GetTCKElencoAsync(string Ext_IDTaxista, object userState) {
            if ((this.GetTCKElencoOperationCompleted == null)) {
                this.GetTCKElencoOperationCompleted = new global::System.Threading.SendOrPostCallback(this.OnGetTCKElencoOperationCompleted);
            }
            this.InvokeAsync("GetTCKElenco", new object[] {
                        Ext_IDTaxista}, this.GetTCKElencoOperationCompleted, userState);
        }
        
        private void OnGetTCKElencoOperationCompleted(object arg) {
            if ((this.GetTCKElencoCompleted != null)) {
                global::System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((global::System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetTCKElencoCompleted(this, new GetTCKElencoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetRimborsiSedeCreditiNonMaturati", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public global::System.Data.DataTable GetRimborsiSedeCreditiNonMaturati(string Ext_IDTaxista) {
            object[] results = this.Invoke("GetRimborsiSedeCreditiNonMaturati", new object[] {
                        Ext_IDTaxista});
            return ((global::System.Data.DataTable)(results[0]));
        }

        public void GetRimborsiSedeCreditiNonMaturatiAsync(string Ext_IDTaxista) {
            this.GetRimborsiSedeCreditiNonMaturatiAsync(Ext_IDTaxista, null);
        }
        
        public void GetRimborsiSedeCreditiNonMaturatiAsync(string Ext_IDTaxista, object userState) {
            if ((this.GetRimborsiSedeCreditiNonMaturatiOperationCompleted == null)) {
                this.GetRimborsiSedeCreditiNonMaturatiOperationCompleted = new global::System.Threading.SendOrPostCallback(this.OnGetRimborsiSedeCreditiNonMaturatiOperationCompleted);
            }
            this.InvokeAsync("GetRimborsiSedeCreditiNonMaturati", new object[] {
                        Ext_IDTaxista}, this.GetRimborsiSedeCreditiNonMaturatiOperationCompleted, userState);
        }
        
        private void OnGetRimborsiSedeCreditiNonMaturatiOperationCompleted(object arg) {
            if ((this.GetRimborsiSedeCreditiNonMaturatiCompleted != null)) {
                global::System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((global::System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetRimborsiSedeCreditiNonMaturatiCompleted(this, new GetRimborsiSedeCreditiNonMaturatiCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetMessaggioArchiviato", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Ret_SetMessaggioArchiviato SetMessaggioArchiviato(string Ext_IDTaxista, long[] Ext_ArIDMessaggio) {
            object[] results = this.Invoke("SetMessaggioArchiviato", new object[] {
                        Ext_IDTaxista,
                        Ext_ArIDMessaggio});
            return ((Ret_SetMessaggioArchiviato)(results[0]));
        }
        
        public void SetMessaggioArchiviatoAsync(string Ext_IDTaxista, long[] Ext_ArIDMessaggio) {
            this.SetMessaggioArchiviatoAsync(Ext_IDTaxista, Ext_ArIDMessaggio, null);
        }
        
        public void SetMessaggioArchiviatoAsync(string Ext_IDTaxista, long[] Ext_ArIDMessaggio, object userState) {
            if ((this.SetMessaggioArchiviatoOperationCompleted == null)) {
                this.SetMessaggioArchiviatoOperationCompleted = new global::System.Threading.SendOrPostCallback(this.OnSetMessaggioArchiviatoOperationCompleted);
            }
            this.InvokeAsync("SetMessaggioArchiviato", new object[] {
                        Ext_IDTaxista,
                        Ext_ArIDMessaggio}, this.SetMessaggioArchiviatoOperationCompleted, userState);
        }
        
        private void OnSetMessaggioArchiviatoOperationCompleted(object arg) {
            if ((this.SetMessaggioArchiviatoCompleted != null)) {
                global::System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((global::System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetMessaggioArchiviatoCompleted(this, new SetMessaggioArchiviatoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetStatoRiagganciata", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Ret_SetStatoRiagganciata SetStatoRiagganciata(string Ext_IDTaxista, long Ext_IDCorsa, En_IStatoConfermaTel Ext_Stato) {
            object[] results = this.Invoke("SetStatoRiagganciata", new object[] {
                        Ext_IDTaxista,
                        Ext_IDCorsa,
                        Ext_Stato});
            return ((Ret_SetStatoRiagganciata)(results[0]));
        }
        
        public void SetStatoRiagganciataAsync(string Ext_IDTaxista, long Ext_IDCorsa, En_IStatoConfermaTel Ext_Stato) {
            this.SetStatoRiagganciataAsync(Ext_IDTaxista, Ext_IDCorsa, Ext_Stato, null);
        }
        
        public void SetStatoRiagganciataAsync(string Ext_IDTaxista, long Ext_IDCorsa, En_IStatoConfermaTel Ext_Stato, object userState) {
            if ((this.SetStatoRiagganciataOperationCompleted == null)) {
                this.SetStatoRiagganciataOperationCompleted = new global::System.Threading.SendOrPostCallback(this.OnSetStatoRiagganciataOperationCompleted);
            }
            this.InvokeAsync("SetStatoRiagganciata", new object[] {
                        Ext_IDTaxista,
                        Ext_IDCorsa,
                        Ext_Stato}, this.SetStatoRiagganciataOperationCompleted, userState);
        }
        
        private void OnSetStatoRiagganciataOperationCompleted(object arg) {
            if ((this.SetStatoRiagganciataCompleted != null)) {
                global::System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((global::System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SetStatoRiagganciataCompleted(this, new SetStatoRiagganciataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

     
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetTaxiPositions", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public global::System.Data.DataTable GetTaxiPositions() {
            object[] results = this.Invoke("GetTaxiPositions", new object[0]);
            return ((global::System.Data.DataTable)(results[0]));
        }

        public void GetTaxiPositionsAsync() {
            this.GetTaxiPositionsAsync(null);
        }

        public void GetTaxiPositionsAsync(object userState) {
            if ((this.GetTaxiPositionsOperationCompleted == null)) {
                this.GetTaxiPositionsOperationCompleted = new global::System.Threading.SendOrPostCallback(this.OnGetTaxiPositionsOperationCompleted);
            }
            this.InvokeAsync("GetTaxiPositions", new object[0], this.GetTaxiPositionsOperationCompleted, userState);
        }

        private void OnGetTaxiPositionsOperationCompleted(object arg) {
            if ((this.GetTaxiPositionsCompleted != null)) {
                global::System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((global::System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetTaxiPositionsCompleted(this, new GetTaxiPositionsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }


        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/MAP_VerLogin", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use = global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public long MAP_VerLogin(string Ext_User, string Ext_Pwd) {
            object[] results = this.Invoke("MAP_VerLogin", new object[] {
                        Ext_User,
                        Ext_Pwd});
            return ((long)(results[0]));
        }
        
        public void MAP_VerLoginAsync(string Ext_User, string Ext_Pwd) {
            this.MAP_VerLoginAsync(Ext_User, Ext_Pwd, null);
        }
        
        public void MAP_VerLoginAsync(string Ext_User, string Ext_Pwd, object userState) {
            if ((this.MAP_VerLoginOperationCompleted == null)) {
                this.MAP_VerLoginOperationCompleted = new global::System.Threading.SendOrPostCallback(this.OnMAP_VerLoginOperationCompleted);
            }
            this.InvokeAsync("MAP_VerLogin", new object[] {
                        Ext_User,
                        Ext_Pwd}, this.MAP_VerLoginOperationCompleted, userState);
        }
        
        private void OnMAP_VerLoginOperationCompleted(object arg) {
            if ((this.MAP_VerLoginCompleted != null)) {
                global::System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((global::System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.MAP_VerLoginCompleted(this, new MAP_VerLoginCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/MAP_GetPositionsTaxiInMov", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use= global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public global::System.Data.DataTable MAP_GetPositionsTaxiInMov(long Ext_IDUser) {
            object[] results = this.Invoke("MAP_GetPositionsTaxiInMov", new object[] {
                        Ext_IDUser});
            return ((global::System.Data.DataTable)(results[0]));
        }
        
        public void MAP_GetPositionsTaxiInMovAsync(long Ext_IDUser) {
            this.MAP_GetPositionsTaxiInMovAsync(Ext_IDUser, null);
        }
        
        public void MAP_GetPositionsTaxiInMovAsync(long Ext_IDUser, object userState) {
            if ((this.MAP_GetPositionsTaxiInMovOperationCompleted == null)) {
                this.MAP_GetPositionsTaxiInMovOperationCompleted = new global::System.Threading.SendOrPostCallback(this.OnMAP_GetPositionsTaxiInMovOperationCompleted);
            }
            this.InvokeAsync("MAP_GetPositionsTaxiInMov", new object[] {
                        Ext_IDUser}, this.MAP_GetPositionsTaxiInMovOperationCompleted, userState);
        }
        
        private void OnMAP_GetPositionsTaxiInMovOperationCompleted(object arg) {
            if ((this.MAP_GetPositionsTaxiInMovCompleted != null)) {
                global::System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((global::System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.MAP_GetPositionsTaxiInMovCompleted(this, new MAP_GetPositionsTaxiInMovCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/MAP_GetListPosteggi", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public global::System.Data.DataTable MAP_GetListPosteggi(long Ext_IDUser) {
            object[] results = this.Invoke("MAP_GetListPosteggi", new object[] {
                        Ext_IDUser});
            return ((global::System.Data.DataTable)(results[0]));
        }
        
        public void MAP_GetListPosteggiAsync(long Ext_IDUser) {
            this.MAP_GetListPosteggiAsync(Ext_IDUser, null);
        }
        
        public void MAP_GetListPosteggiAsync(long Ext_IDUser, object userState) {
            if ((this.MAP_GetListPosteggiOperationCompleted == null)) {
                this.MAP_GetListPosteggiOperationCompleted = new global::System.Threading.SendOrPostCallback(this.OnMAP_GetListPosteggiOperationCompleted);
            }
            this.InvokeAsync("MAP_GetListPosteggi", new object[] {
                        Ext_IDUser}, this.MAP_GetListPosteggiOperationCompleted, userState);
        }
        
        private void OnMAP_GetListPosteggiOperationCompleted(object arg) {
            if ((this.MAP_GetListPosteggiCompleted != null)) {
                global::System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((global::System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.MAP_GetListPosteggiCompleted(this, new MAP_GetListPosteggiCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/MAP_InfoPosteggio", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Ret_InfoPosteggio MAP_InfoPosteggio(long Ext_IDPosteggio) {
            object[] results = this.Invoke("MAP_InfoPosteggio", new object[] {
                        Ext_IDPosteggio});
            return ((Ret_InfoPosteggio)(results[0]));
        }
        
        public void MAP_InfoPosteggioAsync(long Ext_IDPosteggio) {
            this.MAP_InfoPosteggioAsync(Ext_IDPosteggio, null);
        }
        
        public void MAP_InfoPosteggioAsync(long Ext_IDPosteggio, object userState) {
            if ((this.MAP_InfoPosteggioOperationCompleted == null)) {
                this.MAP_InfoPosteggioOperationCompleted = new global::System.Threading.SendOrPostCallback(this.OnMAP_InfoPosteggioOperationCompleted);
            }
            this.InvokeAsync("MAP_InfoPosteggio", new object[] {
                        Ext_IDPosteggio}, this.MAP_InfoPosteggioOperationCompleted, userState);
        }
        
        private void OnMAP_InfoPosteggioOperationCompleted(object arg) {
            if ((this.MAP_InfoPosteggioCompleted != null)) {
                global::System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((global::System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.MAP_InfoPosteggioCompleted(this, new MAP_InfoPosteggioCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/MAP_CodaPosteggio", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public global::System.Data.DataTable MAP_CodaPosteggio(long Ext_IDUser, long Ext_IDPosteggio) {
            object[] results = this.Invoke("MAP_CodaPosteggio", new object[] {
                        Ext_IDUser,
                        Ext_IDPosteggio});
            return ((global::System.Data.DataTable)(results[0]));
        }
        
        public void MAP_CodaPosteggioAsync(long Ext_IDUser, long Ext_IDPosteggio) {
            this.MAP_CodaPosteggioAsync(Ext_IDUser, Ext_IDPosteggio, null);
        }
        
        public void MAP_CodaPosteggioAsync(long Ext_IDUser, long Ext_IDPosteggio, object userState) {
            if ((this.MAP_CodaPosteggioOperationCompleted == null)) {
                this.MAP_CodaPosteggioOperationCompleted = new global::System.Threading.SendOrPostCallback(this.OnMAP_CodaPosteggioOperationCompleted);
            }
            this.InvokeAsync("MAP_CodaPosteggio", new object[] {
                        Ext_IDUser,
                        Ext_IDPosteggio}, this.MAP_CodaPosteggioOperationCompleted, userState);
        }
        
        private void OnMAP_CodaPosteggioOperationCompleted(object arg) {
            if ((this.MAP_CodaPosteggioCompleted != null)) {
                global::System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((global::System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.MAP_CodaPosteggioCompleted(this, new MAP_CodaPosteggioCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AppCall_TaxiPosition", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Ret_TaxiPosition AppCall_TaxiPosition(int Ext_Utenza, string Ext_SiglaTaxi) {
            object[] results = this.Invoke("AppCall_TaxiPosition", new object[] {Ext_Utenza,Ext_SiglaTaxi});
            return ((Ret_TaxiPosition)(results[0]));
        }

        public void AppCall_TaxiPositionAsync(int Ext_Utenza, string Ext_SiglaTaxi) {
            this.AppCall_TaxiPositionAsync(Ext_Utenza, Ext_SiglaTaxi, null);
        }

        public void AppCall_TaxiPositionAsync(int Ext_Utenza, string Ext_SiglaTaxi, object userState) {
            if ((this.AppCall_TaxiPositionOperationCompleted == null)) {
                this.AppCall_TaxiPositionOperationCompleted = new global::System.Threading.SendOrPostCallback(this.OnAppCall_TaxiPositionOperationCompleted);
            }
            this.InvokeAsync("AppCall_TaxiPosition", new object[] {
                        Ext_Utenza,
                        Ext_SiglaTaxi}, this.AppCall_TaxiPositionOperationCompleted, userState);
        }
        
        private void OnAppCall_TaxiPositionOperationCompleted(object arg) {
            if ((this.AppCall_TaxiPositionCompleted != null)) {
                global::System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((global::System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AppCall_TaxiPositionCompleted(this, new AppCall_TaxiPositionCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
     }

}

#pragma warning restore 1591
