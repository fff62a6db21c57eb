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
        
        [global::System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IsMyCorsa", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=global::System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=global::System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Ret_IsMyCorsa IsMyCorsa(string Ext_IDTaxista, long Ext_IDCorsa) {
            object[] results = this.Invoke("IsMyCorsa", new object[] {
                        Ext_IDTaxista,
                        Ext_IDCorsa});
            return ((Ret_IsMyCorsa)(results[0]));
        }
        
        public void IsMyCorsaAsync(string Ext_IDTaxista, long Ext_IDCorsa) {
            this.IsMyCorsaAsync(Ext_IDTaxista, Ext_IDCorsa, null);
        }
        
        public void IsMyCorsaAsync(string Ext_IDTaxista, long Ext_IDCorsa, object userState) {
            if ((this.IsMyCorsaOperationCompleted == null)) {
                this.IsMyCorsaOperationCompleted = new global::System.Threading.SendOrPostCallback(this.OnIsMyCorsaOperationCompleted);
            }
            this.InvokeAsync("IsMyCorsa", new object[] {
                        Ext_IDTaxista,
                        Ext_IDCorsa}, this.IsMyCorsaOperationCompleted, userState);
        }
        
        private void OnIsMyCorsaOperationCompleted(object arg) {
            if ((this.IsMyCorsaCompleted != null)) {
                global::System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((global::System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.IsMyCorsaCompleted(this, new IsMyCorsaCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            global::System.Uri wsUri = new global::System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", global::System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void WatchEventCompletedEventHandler(object sender, WatchEventCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class WatchEventCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal WatchEventCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public long Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((long)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void WatchEvent2CompletedEventHandler(object sender, WatchEvent2CompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class WatchEvent2CompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal WatchEvent2CompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Ret_WatchEvent2 Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Ret_WatchEvent2)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void ConnettiCompletedEventHandler(object sender, ConnettiCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ConnettiCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ConnettiCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Ret_Connetti Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Ret_Connetti)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void ConnettiNewCompletedEventHandler(object sender, ConnettiNewCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class ConnettiNewCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal ConnettiNewCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Ret_ConnettiNew Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Ret_ConnettiNew)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void AccessCompletedEventHandler(object sender, AccessCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class AccessCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal AccessCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Ret_Access Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Ret_Access)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void VerTokenCompletedEventHandler(object sender, VerTokenCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class VerTokenCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal VerTokenCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Ret_VerToken Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Ret_VerToken)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void BasicLoginCompletedEventHandler(object sender, BasicLoginCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class BasicLoginCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal BasicLoginCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Ret_BasicLogin Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Ret_BasicLogin)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void BasicRegCompletedEventHandler(object sender, BasicRegCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class BasicRegCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal BasicRegCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Ret_BasicReg Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Ret_BasicReg)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void DisconnettiCompletedEventHandler(object sender, DisconnettiCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DisconnettiCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal DisconnettiCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Ret_Disconnetti Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Ret_Disconnetti)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void GetSettingCompletedEventHandler(object sender, GetSettingCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetSettingCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetSettingCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Ret_Setting Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Ret_Setting)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void SetScelteAlPosteggioCompletedEventHandler(object sender, SetScelteAlPosteggioCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SetScelteAlPosteggioCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal SetScelteAlPosteggioCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Ret_SetScelteAlPosteggio Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Ret_SetScelteAlPosteggio)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void GetScelteAlPosteggioCompletedEventHandler(object sender, GetScelteAlPosteggioCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetScelteAlPosteggioCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetScelteAlPosteggioCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Ret_GetScelteAlPosteggio Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Ret_GetScelteAlPosteggio)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void RefreshDataMobileCompletedEventHandler(object sender, RefreshDataMobileCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class RefreshDataMobileCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal RefreshDataMobileCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Ret_RefreshDataMobile Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Ret_RefreshDataMobile)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void StoreStatoTassametroForCorsaCompletedEventHandler(object sender, StoreStatoTassametroForCorsaCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class StoreStatoTassametroForCorsaCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal StoreStatoTassametroForCorsaCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Ret_StoreStatoTassametroForCorsa Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Ret_StoreStatoTassametroForCorsa)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void RefreshLatLonCompletedEventHandler(object sender, RefreshLatLonCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class RefreshLatLonCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal RefreshLatLonCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Ret_RefreshLatLon Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Ret_RefreshLatLon)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void AitCompletedEventHandler(object sender, AitCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class AitCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal AitCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Ret_Ait Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Ret_Ait)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void PartecipaVSCompletedEventHandler(object sender, PartecipaVSCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PartecipaVSCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal PartecipaVSCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Ret_PartecipaVS Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Ret_PartecipaVS)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void GetListTurniCompletedEventHandler(object sender, GetListTurniCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetListTurniCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetListTurniCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public global::System.Data.DataTable Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((global::System.Data.DataTable)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void SelezionaTurnoCompletedEventHandler(object sender, SelezionaTurnoCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SelezionaTurnoCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal SelezionaTurnoCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Ret_SelezionaTurno Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Ret_SelezionaTurno)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void GetListPosteggiCompletedEventHandler(object sender, GetListPosteggiCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetListPosteggiCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetListPosteggiCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public global::System.Data.DataTable Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((global::System.Data.DataTable)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void GetListTurniPosteggioCompletedEventHandler(object sender, GetListTurniPosteggioCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetListTurniPosteggioCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetListTurniPosteggioCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public global::System.Data.DataTable Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((global::System.Data.DataTable)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void GetSituazionePosteggiCompletedEventHandler(object sender, GetSituazionePosteggiCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetSituazionePosteggiCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetSituazionePosteggiCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public global::System.Data.DataTable Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((global::System.Data.DataTable)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void GetStatisticaCompletedEventHandler(object sender, GetStatisticaCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetStatisticaCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetStatisticaCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Ret_Statistica Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Ret_Statistica)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void GetDatiFlottaCompletedEventHandler(object sender, GetDatiFlottaCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetDatiFlottaCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetDatiFlottaCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Ret_DatiFlotta Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Ret_DatiFlotta)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void RegistrazioneAlPosteggioCompletedEventHandler(object sender, RegistrazioneAlPosteggioCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class RegistrazioneAlPosteggioCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal RegistrazioneAlPosteggioCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Ret_RegistrazioneAlPosteggio Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Ret_RegistrazioneAlPosteggio)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void SetPosizioneVerificataCompletedEventHandler(object sender, SetPosizioneVerificataCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SetPosizioneVerificataCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal SetPosizioneVerificataCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Ret_SetPosizioneVerificata Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Ret_SetPosizioneVerificata)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void DeRegistrazioneAlPosteggioCompletedEventHandler(object sender, DeRegistrazioneAlPosteggioCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DeRegistrazioneAlPosteggioCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal DeRegistrazioneAlPosteggioCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Ret_DeRegistrazioneAlPosteggio Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Ret_DeRegistrazioneAlPosteggio)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void RiordinaCodaPosteggioCompletedEventHandler(object sender, RiordinaCodaPosteggioCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class RiordinaCodaPosteggioCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal RiordinaCodaPosteggioCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Ret_RiordinaCodaPosteggio Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Ret_RiordinaCodaPosteggio)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void GetCorsaCompletedEventHandler(object sender, GetCorsaCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetCorsaCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetCorsaCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Ret_GetCorsa Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Ret_GetCorsa)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void GetViewCorsaCompletedEventHandler(object sender, GetViewCorsaCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetViewCorsaCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetViewCorsaCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Ret_GetCorsa Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Ret_GetCorsa)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void GetCorsaByIDCompletedEventHandler(object sender, GetCorsaByIDCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetCorsaByIDCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetCorsaByIDCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Ret_GetCorsa Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Ret_GetCorsa)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void GetElencoCorseCompletedEventHandler(object sender, GetElencoCorseCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetElencoCorseCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetElencoCorseCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Ret_GetCorsa[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Ret_GetCorsa[])(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void PartecipaCorseNoTaxiCompletedEventHandler(object sender, PartecipaCorseNoTaxiCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PartecipaCorseNoTaxiCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal PartecipaCorseNoTaxiCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Ret_PartecipaCorseNoTaxi Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Ret_PartecipaCorseNoTaxi)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void PrioritaAlPosteggioCompletedEventHandler(object sender, PrioritaAlPosteggioCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PrioritaAlPosteggioCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal PrioritaAlPosteggioCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Ret_PrioritaAlPosteggio Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Ret_PrioritaAlPosteggio)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void GetPrioritaAlPosteggioCompletedEventHandler(object sender, GetPrioritaAlPosteggioCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetPrioritaAlPosteggioCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetPrioritaAlPosteggioCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Ret_PrioritaAlPosteggio Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Ret_PrioritaAlPosteggio)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void AnnullaPrioritaAlPosteggioCompletedEventHandler(object sender, AnnullaPrioritaAlPosteggioCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class AnnullaPrioritaAlPosteggioCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal AnnullaPrioritaAlPosteggioCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Ret_AnnullaPrioritaAlPosteggio Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Ret_AnnullaPrioritaAlPosteggio)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void GetElencoCorseNoTaxiCompletedEventHandler(object sender, GetElencoCorseNoTaxiCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetElencoCorseNoTaxiCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetElencoCorseNoTaxiCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Ret_CorsaNoTaxi[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Ret_CorsaNoTaxi[])(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void PartecipaCorseNoTaxiAnnullamentoCompletedEventHandler(object sender, PartecipaCorseNoTaxiAnnullamentoCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class PartecipaCorseNoTaxiAnnullamentoCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal PartecipaCorseNoTaxiAnnullamentoCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Ret_PartecipaCorseNoTaxiAnnullamento Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Ret_PartecipaCorseNoTaxiAnnullamento)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void GetAudioMessaggiCompletedEventHandler(object sender, GetAudioMessaggiCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetAudioMessaggiCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetAudioMessaggiCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Ret_AudioMessaggio[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Ret_AudioMessaggio[])(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void SetAudioMessaggioCompletedEventHandler(object sender, SetAudioMessaggioCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SetAudioMessaggioCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal SetAudioMessaggioCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Ret_SetAudioMessaggio Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Ret_SetAudioMessaggio)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void AddAudioMessaggioCompletedEventHandler(object sender, AddAudioMessaggioCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class AddAudioMessaggioCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal AddAudioMessaggioCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Ret_AddAudioMessaggio Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Ret_AddAudioMessaggio)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void RilanciaCorsaCompletedEventHandler(object sender, RilanciaCorsaCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class RilanciaCorsaCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal RilanciaCorsaCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Ret_RilanciaCorsa Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Ret_RilanciaCorsa)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void GetCorsaImportoCompletedEventHandler(object sender, GetCorsaImportoCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetCorsaImportoCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetCorsaImportoCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Ret_GetCorsa Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Ret_GetCorsa)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void GetCorsaImportoByIDCompletedEventHandler(object sender, GetCorsaImportoByIDCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetCorsaImportoByIDCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetCorsaImportoByIDCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Ret_GetCorsa Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Ret_GetCorsa)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void SetCorsaImportoCompletedEventHandler(object sender, SetCorsaImportoCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SetCorsaImportoCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal SetCorsaImportoCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Ret_SetCorsaImporto Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Ret_SetCorsaImporto)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void SetCorsaAnswerCompletedEventHandler(object sender, SetCorsaAnswerCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SetCorsaAnswerCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        internal SetCorsaAnswerCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void SetCorsaAnswerTimeCompletedEventHandler(object sender, SetCorsaAnswerTimeCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SetCorsaAnswerTimeCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal SetCorsaAnswerTimeCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Ret_SetCorsaAnswerTime Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Ret_SetCorsaAnswerTime)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void LogShutdownStateAppCompletedEventHandler(object sender, LogShutdownStateAppCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class LogShutdownStateAppCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal LogShutdownStateAppCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Ret_LogShutdownStateApp Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Ret_LogShutdownStateApp)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void SetCoordPosteggioCompletedEventHandler(object sender, SetCoordPosteggioCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SetCoordPosteggioCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal SetCoordPosteggioCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Ret_SetCoordPosteggio Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Ret_SetCoordPosteggio)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void VerTicket8888CompletedEventHandler(object sender, VerTicket8888CompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class VerTicket8888CompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal VerTicket8888CompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Ret_VerTicket8888 Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Ret_VerTicket8888)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void SetTicket8888CompletedEventHandler(object sender, SetTicket8888CompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SetTicket8888CompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal SetTicket8888CompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Ret_SetTicket8888 Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Ret_SetTicket8888)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void SetTicketURICompletedEventHandler(object sender, SetTicketURICompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SetTicketURICompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal SetTicketURICompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Ret_SetTicketURI Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Ret_SetTicketURI)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void SetTicketALTRICompletedEventHandler(object sender, SetTicketALTRICompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SetTicketALTRICompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal SetTicketALTRICompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Ret_SetTicketALTRI Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Ret_SetTicketALTRI)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void VerTicketURICompletedEventHandler(object sender, VerTicketURICompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class VerTicketURICompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal VerTicketURICompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Ret_VerTicketURI Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Ret_VerTicketURI)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void EliminaTicketCompletedEventHandler(object sender, EliminaTicketCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class EliminaTicketCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal EliminaTicketCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Ret_EliminaTicket Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Ret_EliminaTicket)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void CreaTicketVirtualeCompletedEventHandler(object sender, CreaTicketVirtualeCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CreaTicketVirtualeCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        internal CreaTicketVirtualeCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void GetListTckProvenienzeCompletedEventHandler(object sender, GetListTckProvenienzeCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetListTckProvenienzeCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetListTckProvenienzeCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public global::System.Data.DataTable Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((global::System.Data.DataTable)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void GetMessaggioCompletedEventHandler(object sender, GetMessaggioCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetMessaggioCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetMessaggioCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Ret_GetMessaggio Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Ret_GetMessaggio)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void InviaMessaggioCompletedEventHandler(object sender, InviaMessaggioCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class InviaMessaggioCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal InviaMessaggioCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Ret_InviaMessaggio Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Ret_InviaMessaggio)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void GetListMessaggiCompletedEventHandler(object sender, GetListMessaggiCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetListMessaggiCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetListMessaggiCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public global::System.Data.DataTable Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((global::System.Data.DataTable)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void GetListMessaggiPrecompilatiCompletedEventHandler(object sender, GetListMessaggiPrecompilatiCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetListMessaggiPrecompilatiCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetListMessaggiPrecompilatiCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public global::System.Data.DataTable Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((global::System.Data.DataTable)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void GetDatiTassistaCompletedEventHandler(object sender, GetDatiTassistaCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetDatiTassistaCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetDatiTassistaCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Ret_DatiTassista Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Ret_DatiTassista)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void GetScelteOperativeCompletedEventHandler(object sender, GetScelteOperativeCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetScelteOperativeCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetScelteOperativeCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public global::System.Data.DataTable Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((global::System.Data.DataTable)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void GetListaRegistratiCompletedEventHandler(object sender, GetListaRegistratiCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetListaRegistratiCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetListaRegistratiCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public global::System.Data.DataTable Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((global::System.Data.DataTable)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void SetScelteOperativeCompletedEventHandler(object sender, SetScelteOperativeCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SetScelteOperativeCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal SetScelteOperativeCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Ret_SetScelteOperative Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Ret_SetScelteOperative)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void VerPasswordCompletedEventHandler(object sender, VerPasswordCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class VerPasswordCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal VerPasswordCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Ret_VerPassword Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Ret_VerPassword)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void SetPasswordCompletedEventHandler(object sender, SetPasswordCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SetPasswordCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal SetPasswordCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Ret_SetPassword Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Ret_SetPassword)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void SetTurnOffDataMobileCompletedEventHandler(object sender, SetTurnOffDataMobileCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SetTurnOffDataMobileCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal SetTurnOffDataMobileCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Ret_SetTurnOffDataMobile Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Ret_SetTurnOffDataMobile)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void GetRimborsiSedeCreditiMaturatiCompletedEventHandler(object sender, GetRimborsiSedeCreditiMaturatiCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetRimborsiSedeCreditiMaturatiCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetRimborsiSedeCreditiMaturatiCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public global::System.Data.DataTable Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((global::System.Data.DataTable)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void GetTCKElencoCompletedEventHandler(object sender, GetTCKElencoCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetTCKElencoCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetTCKElencoCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public global::System.Data.DataTable Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((global::System.Data.DataTable)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void GetRimborsiSedeCreditiNonMaturatiCompletedEventHandler(object sender, GetRimborsiSedeCreditiNonMaturatiCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetRimborsiSedeCreditiNonMaturatiCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetRimborsiSedeCreditiNonMaturatiCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public global::System.Data.DataTable Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((global::System.Data.DataTable)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void SetMessaggioArchiviatoCompletedEventHandler(object sender, SetMessaggioArchiviatoCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SetMessaggioArchiviatoCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal SetMessaggioArchiviatoCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Ret_SetMessaggioArchiviato Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Ret_SetMessaggioArchiviato)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void SetStatoRiagganciataCompletedEventHandler(object sender, SetStatoRiagganciataCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SetStatoRiagganciataCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal SetStatoRiagganciataCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Ret_SetStatoRiagganciata Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Ret_SetStatoRiagganciata)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void GetTaxiPositionsCompletedEventHandler(object sender, GetTaxiPositionsCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetTaxiPositionsCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetTaxiPositionsCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public global::System.Data.DataTable Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((global::System.Data.DataTable)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void MAP_VerLoginCompletedEventHandler(object sender, MAP_VerLoginCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class MAP_VerLoginCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal MAP_VerLoginCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public long Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((long)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void MAP_GetPositionsTaxiInMovCompletedEventHandler(object sender, MAP_GetPositionsTaxiInMovCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class MAP_GetPositionsTaxiInMovCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal MAP_GetPositionsTaxiInMovCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public global::System.Data.DataTable Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((global::System.Data.DataTable)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void MAP_GetListPosteggiCompletedEventHandler(object sender, MAP_GetListPosteggiCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class MAP_GetListPosteggiCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal MAP_GetListPosteggiCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public global::System.Data.DataTable Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((global::System.Data.DataTable)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void MAP_InfoPosteggioCompletedEventHandler(object sender, MAP_InfoPosteggioCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class MAP_InfoPosteggioCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal MAP_InfoPosteggioCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Ret_InfoPosteggio Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Ret_InfoPosteggio)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void MAP_CodaPosteggioCompletedEventHandler(object sender, MAP_CodaPosteggioCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class MAP_CodaPosteggioCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal MAP_CodaPosteggioCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public global::System.Data.DataTable Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((global::System.Data.DataTable)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void AppCall_TaxiPositionCompletedEventHandler(object sender, AppCall_TaxiPositionCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class AppCall_TaxiPositionCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal AppCall_TaxiPositionCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Ret_TaxiPosition Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Ret_TaxiPosition)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void AppCall_ListGroupsOptionsAllCompletedEventHandler(object sender, AppCall_ListGroupsOptionsAllCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class AppCall_ListGroupsOptionsAllCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        internal AppCall_ListGroupsOptionsAllCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void AppCall_ListGroupsOptionsCompletedEventHandler(object sender, AppCall_ListGroupsOptionsCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class AppCall_ListGroupsOptionsCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        internal AppCall_ListGroupsOptionsCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void AppCall_ListOptionsByGroupIDCompletedEventHandler(object sender, AppCall_ListOptionsByGroupIDCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class AppCall_ListOptionsByGroupIDCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        internal AppCall_ListOptionsByGroupIDCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void AppCall_ListTipologiePuntiFissiCompletedEventHandler(object sender, AppCall_ListTipologiePuntiFissiCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class AppCall_ListTipologiePuntiFissiCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        internal AppCall_ListTipologiePuntiFissiCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void AppCall_ListPuntiFissiCompletedEventHandler(object sender, AppCall_ListPuntiFissiCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class AppCall_ListPuntiFissiCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        internal AppCall_ListPuntiFissiCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void AppCall_PFLoginCompletedEventHandler(object sender, AppCall_PFLoginCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class AppCall_PFLoginCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        internal AppCall_PFLoginCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void AppCall_ListConcordateCompletedEventHandler(object sender, AppCall_ListConcordateCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class AppCall_ListConcordateCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        internal AppCall_ListConcordateCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void AppGetOut_LoginCompletedEventHandler(object sender, AppGetOut_LoginCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class AppGetOut_LoginCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        internal AppGetOut_LoginCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void AppGetOut_LogoutCompletedEventHandler(object sender, AppGetOut_LogoutCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class AppGetOut_LogoutCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        internal AppGetOut_LogoutCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void AppGetOut_MessageResponseCompletedEventHandler(object sender, AppGetOut_MessageResponseCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class AppGetOut_MessageResponseCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        internal AppGetOut_MessageResponseCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void AppCall_InsertRichiestaCompletedEventHandler(object sender, AppCall_InsertRichiestaCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class AppCall_InsertRichiestaCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        internal AppCall_InsertRichiestaCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void AppCall_InsertRichiestaDirectCompletedEventHandler(object sender, AppCall_InsertRichiestaDirectCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class AppCall_InsertRichiestaDirectCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        internal AppCall_InsertRichiestaDirectCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void AppCall_CancelRichiestaCompletedEventHandler(object sender, AppCall_CancelRichiestaCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class AppCall_CancelRichiestaCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        internal AppCall_CancelRichiestaCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void IsMyCorsaCompletedEventHandler(object sender, IsMyCorsaCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class IsMyCorsaCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal IsMyCorsaCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public Ret_IsMyCorsa Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((Ret_IsMyCorsa)(this.results[0]));
            }
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void TrasfCorsaCompletedEventHandler(object sender, TrasfCorsaCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class TrasfCorsaCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        internal TrasfCorsaCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void SetStatoCorsaCompletedEventHandler(object sender, SetStatoCorsaCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SetStatoCorsaCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        internal SetStatoCorsaCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    public delegate void GetDatiCorsaTrasferitaCompletedEventHandler(object sender, GetDatiCorsaTrasferitaCompletedEventArgs e);
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4084.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetDatiCorsaTrasferitaCompletedEventArgs : global::System.ComponentModel.AsyncCompletedEventArgs {
        
        internal GetDatiCorsaTrasferitaCompletedEventArgs(object[] results, global::System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
}

#pragma warning restore 1591
