namespace talvalix.TalvaLix.WebService {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.ComponentModel;
    using System.CodeDom.Compiler;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Ret_TaxiPosition {
        
        private string retField;
        
        private string tXMessageRetField;
        
        private long iDTaxistaField;
        
        private int iStatoConnessioneField;
        
        private int iGpsField;
        
        private double fLLatitudineField;
        
        private double fLLongitudineField;
        
        private int iTassametroField;
        
        public string Ret {
            get {
                return this.retField;
            }
            set {
                this.retField = value;
            }
        }
        
        public string TXMessageRet {
            get {
                return this.tXMessageRetField;
            }
            set {
                this.tXMessageRetField = value;
            }
        }
        
        public long IDTaxista {
            get {
                return this.iDTaxistaField;
            }
            set {
                this.iDTaxistaField = value;
            }
        }
        
        public int IStatoConnessione {
            get {
                return this.iStatoConnessioneField;
            }
            set {
                this.iStatoConnessioneField = value;
            }
        }
        
        public int IGps {
            get {
                return this.iGpsField;
            }
            set {
                this.iGpsField = value;
            }
        }
        
        public double FLLatitudine {
            get {
                return this.fLLatitudineField;
            }
            set {
                this.fLLatitudineField = value;
            }
        }
        
        public double FLLongitudine {
            get {
                return this.fLLongitudineField;
            }
            set {
                this.fLLongitudineField = value;
            }
        }
        
        public int ITassametro {
            get {
                return this.iTassametroField;
            }
            set {
                this.iTassametroField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Ret_DatiTassista {
        
        private string retField;
        
        private string tXMessageRetField;
        
        private string tXNumeroCivicoField;
        
        private string tXNominativoField;
        
        private string tXTel1Field;
        
        private string tXTel2Field;
        
        private string nGSMSystemField;
        
        private string taxiSostField;
        
        private string telSost1Field;
        
        private string telSost2Field;
        
        private string modelloAutoField;
        
        private string targaAutoField;
        
        private string caratteristicheAutoField;
        
        private string caratteristicheAltreField;
        
        public string Ret {
            get {
                return this.retField;
            }
            set {
                this.retField = value;
            }
        }
        
        public string TXMessageRet {
            get {
                return this.tXMessageRetField;
            }
            set {
                this.tXMessageRetField = value;
            }
        }
        
        public string TXNumeroCivico {
            get {
                return this.tXNumeroCivicoField;
            }
            set {
                this.tXNumeroCivicoField = value;
            }
        }
        
        public string TXNominativo {
            get {
                return this.tXNominativoField;
            }
            set {
                this.tXNominativoField = value;
            }
        }
        
        public string TXTel1 {
            get {
                return this.tXTel1Field;
            }
            set {
                this.tXTel1Field = value;
            }
        }
        
        public string TXTel2 {
            get {
                return this.tXTel2Field;
            }
            set {
                this.tXTel2Field = value;
            }
        }
        
        public string NGSMSystem {
            get {
                return this.nGSMSystemField;
            }
            set {
                this.nGSMSystemField = value;
            }
        }
        
        public string TaxiSost {
            get {
                return this.taxiSostField;
            }
            set {
                this.taxiSostField = value;
            }
        }
        
        public string TelSost1 {
            get {
                return this.telSost1Field;
            }
            set {
                this.telSost1Field = value;
            }
        }
        
        public string TelSost2 {
            get {
                return this.telSost2Field;
            }
            set {
                this.telSost2Field = value;
            }
        }
        
        public string ModelloAuto {
            get {
                return this.modelloAutoField;
            }
            set {
                this.modelloAutoField = value;
            }
        }
        
        public string TargaAuto {
            get {
                return this.targaAutoField;
            }
            set {
                this.targaAutoField = value;
            }
        }
        
        public string CaratteristicheAuto {
            get {
                return this.caratteristicheAutoField;
            }
            set {
                this.caratteristicheAutoField = value;
            }
        }
        
        public string CaratteristicheAltre {
            get {
                return this.caratteristicheAltreField;
            }
            set {
                this.caratteristicheAltreField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Ret_GetMessaggio {
        
        private string retField;
        
        private string tXMessageRetField;
        
        private long iDMessaggioField;
        
        private long iDTaxistaField;
        
        private string dTSpedizioneField;
        
        private int iTipoField;
        
        private string tXTitoloField;
        
        private string tXTestoField;
        
        private int iStatoField;
        
        private long iDCorsaField;
        
        public string Ret {
            get {
                return this.retField;
            }
            set {
                this.retField = value;
            }
        }
        
        public string TXMessageRet {
            get {
                return this.tXMessageRetField;
            }
            set {
                this.tXMessageRetField = value;
            }
        }
        
        public long IDMessaggio {
            get {
                return this.iDMessaggioField;
            }
            set {
                this.iDMessaggioField = value;
            }
        }
        
        public long IDTaxista {
            get {
                return this.iDTaxistaField;
            }
            set {
                this.iDTaxistaField = value;
            }
        }
        
        public string DTSpedizione {
            get {
                return this.dTSpedizioneField;
            }
            set {
                this.dTSpedizioneField = value;
            }
        }
        
        public int ITipo {
            get {
                return this.iTipoField;
            }
            set {
                this.iTipoField = value;
            }
        }
        
        public string TXTitolo {
            get {
                return this.tXTitoloField;
            }
            set {
                this.tXTitoloField = value;
            }
        }
        
        public string TXTesto {
            get {
                return this.tXTestoField;
            }
            set {
                this.tXTestoField = value;
            }
        }
        
        public int IStato {
            get {
                return this.iStatoField;
            }
            set {
                this.iStatoField = value;
            }
        }
        
        public long IDCorsa {
            get {
                return this.iDCorsaField;
            }
            set {
                this.iDCorsaField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Ret_VerTicket8888 {
        
        private string retField;
        
        private string tXMessageRetField;
        
        private string tXIDField;
        
        private string clienteField;
        
        private byte iTipologiaField;
        
        private byte iStatoField;
        
        private byte bLAnnullatoField;
        
        private decimal mNImportoField;
        
        public string Ret {
            get {
                return this.retField;
            }
            set {
                this.retField = value;
            }
        }
        
        public string TXMessageRet {
            get {
                return this.tXMessageRetField;
            }
            set {
                this.tXMessageRetField = value;
            }
        }
        
        public string TXID {
            get {
                return this.tXIDField;
            }
            set {
                this.tXIDField = value;
            }
        }
        
        public string Cliente {
            get {
                return this.clienteField;
            }
            set {
                this.clienteField = value;
            }
        }
        
        public byte ITipologia {
            get {
                return this.iTipologiaField;
            }
            set {
                this.iTipologiaField = value;
            }
        }
        
        public byte IStato {
            get {
                return this.iStatoField;
            }
            set {
                this.iStatoField = value;
            }
        }
        
        public byte BLAnnullato {
            get {
                return this.bLAnnullatoField;
            }
            set {
                this.bLAnnullatoField = value;
            }
        }
        
        public decimal MNImporto {
            get {
                return this.mNImportoField;
            }
            set {
                this.mNImportoField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Ret_AudioMessaggio {
        
        private string retField;
        
        private string tXMessageRetField;
        
        private long idField;
        
        private long idTaxistaField;
        
        private long idFileField;
        
        private int durataField;
        
        private System.DateTime dtField;
        
        private En_StatoAudioMessaggio statoField;
        
        private string mittenteField;
        
        private bool aTuttiField;
        
        public string Ret {
            get {
                return this.retField;
            }
            set {
                this.retField = value;
            }
        }
        
        public string TXMessageRet {
            get {
                return this.tXMessageRetField;
            }
            set {
                this.tXMessageRetField = value;
            }
        }
        
        public long id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
        
        public long idTaxista {
            get {
                return this.idTaxistaField;
            }
            set {
                this.idTaxistaField = value;
            }
        }
        
        public long idFile {
            get {
                return this.idFileField;
            }
            set {
                this.idFileField = value;
            }
        }
        
        public int durata {
            get {
                return this.durataField;
            }
            set {
                this.durataField = value;
            }
        }
        
        public System.DateTime Dt {
            get {
                return this.dtField;
            }
            set {
                this.dtField = value;
            }
        }
        
        public En_StatoAudioMessaggio stato {
            get {
                return this.statoField;
            }
            set {
                this.statoField = value;
            }
        }
        
        public string Mittente {
            get {
                return this.mittenteField;
            }
            set {
                this.mittenteField = value;
            }
        }
        
        public bool aTutti {
            get {
                return this.aTuttiField;
            }
            set {
                this.aTuttiField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Ret_CorsaNoTaxi {
        
        private string retField;
        
        private string tXMessageRetField;
        
        private long idCorsaField;
        
        private string cittaField;
        
        private string indirizzoField;
        
        private System.DateTime dtField;
        
        private int tempoMaxField;
        
        private bool isInCittaPrincipaleField;
        
        private bool caratNotePresentiField;
        
        private string posteggioField;
        
        private int maxSelMinutiField;
        
        public string Ret {
            get {
                return this.retField;
            }
            set {
                this.retField = value;
            }
        }
        
        public string TXMessageRet {
            get {
                return this.tXMessageRetField;
            }
            set {
                this.tXMessageRetField = value;
            }
        }
        
        public long idCorsa {
            get {
                return this.idCorsaField;
            }
            set {
                this.idCorsaField = value;
            }
        }
        
        public string Citta {
            get {
                return this.cittaField;
            }
            set {
                this.cittaField = value;
            }
        }
        
        public string Indirizzo {
            get {
                return this.indirizzoField;
            }
            set {
                this.indirizzoField = value;
            }
        }
        
        public System.DateTime Dt {
            get {
                return this.dtField;
            }
            set {
                this.dtField = value;
            }
        }
        
        public int TempoMax {
            get {
                return this.tempoMaxField;
            }
            set {
                this.tempoMaxField = value;
            }
        }
        
        public bool IsInCittaPrincipale {
            get {
                return this.isInCittaPrincipaleField;
            }
            set {
                this.isInCittaPrincipaleField = value;
            }
        }
        
        public bool CaratNotePresenti {
            get {
                return this.caratNotePresentiField;
            }
            set {
                this.caratNotePresentiField = value;
            }
        }
        
        public string Posteggio {
            get {
                return this.posteggioField;
            }
            set {
                this.posteggioField = value;
            }
        }
        
        public int MaxSelMinuti {
            get {
                return this.maxSelMinutiField;
            }
            set {
                this.maxSelMinutiField = value;
            }
        }
    }
}
