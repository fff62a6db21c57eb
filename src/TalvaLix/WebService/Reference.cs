namespace talvalix.TalvaLix.WebService {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Ret_PrioritaAlPosteggio {
        
        private string retField;
        
        private string tXMessageRetField;
        
        private string nomePosteggioField;
        
        private long idPrioritaField;
        
        private System.DateTime dtCreatedField;
        
        private int tempoValiditaField;
        
        private int numRinnoviField;
        
        /// <remarks/>
        public string Ret {
            get {
                return this.retField;
            }
            set {
                this.retField = value;
            }
        }
        
        /// <remarks/>
        public string TXMessageRet {
            get {
                return this.tXMessageRetField;
            }
            set {
                this.tXMessageRetField = value;
            }
        }
        
        /// <remarks/>
        public string nomePosteggio {
            get {
                return this.nomePosteggioField;
            }
            set {
                this.nomePosteggioField = value;
            }
        }
        
        /// <remarks/>
        public long idPriorita {
            get {
                return this.idPrioritaField;
            }
            set {
                this.idPrioritaField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime dtCreated {
            get {
                return this.dtCreatedField;
            }
            set {
                this.dtCreatedField = value;
            }
        }
        
        /// <remarks/>
        public int tempoValidita {
            get {
                return this.tempoValiditaField;
            }
            set {
                this.tempoValiditaField = value;
            }
        }
        
        /// <remarks/>
        public int NumRinnovi {
            get {
                return this.numRinnoviField;
            }
            set {
                this.numRinnoviField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Corsa {
        
        private string iDCorsaField;
        
        private string dataField;
        
        private string stepEvasioneField;
        
        private string cittaField;
        
        private string indirizzoField;
        
        private string clienteField;
        
        private string opzioniField;
        
        private string noteField;
        
        private string infoField;
        
        private double latitudineField;
        
        private double longitudineField;
        
        private En_IStep iStepField;
        
        private int nStepField;
        
        private int iTempoField;
        
        private string nomePrimoPosteggioField;
        
        private int isUltimoRaggioField;
        
        private int timeConfermaField;
        
        private bool isClienteAbitualeField;
        
        /// <remarks/>
        public string IDCorsa {
            get {
                return this.iDCorsaField;
            }
            set {
                this.iDCorsaField = value;
            }
        }
        
        /// <remarks/>
        public string Data {
            get {
                return this.dataField;
            }
            set {
                this.dataField = value;
            }
        }
        
        /// <remarks/>
        public string StepEvasione {
            get {
                return this.stepEvasioneField;
            }
            set {
                this.stepEvasioneField = value;
            }
        }
        
        /// <remarks/>
        public string Citta {
            get {
                return this.cittaField;
            }
            set {
                this.cittaField = value;
            }
        }
        
        /// <remarks/>
        public string Indirizzo {
            get {
                return this.indirizzoField;
            }
            set {
                this.indirizzoField = value;
            }
        }
        
        /// <remarks/>
        public string Cliente {
            get {
                return this.clienteField;
            }
            set {
                this.clienteField = value;
            }
        }
        
        /// <remarks/>
        public string Opzioni {
            get {
                return this.opzioniField;
            }
            set {
                this.opzioniField = value;
            }
        }
        
        /// <remarks/>
        public string Note {
            get {
                return this.noteField;
            }
            set {
                this.noteField = value;
            }
        }
        
        /// <remarks/>
        public string Info {
            get {
                return this.infoField;
            }
            set {
                this.infoField = value;
            }
        }
        
        /// <remarks/>
        public double Latitudine {
            get {
                return this.latitudineField;
            }
            set {
                this.latitudineField = value;
            }
        }
        
        /// <remarks/>
        public double Longitudine {
            get {
                return this.longitudineField;
            }
            set {
                this.longitudineField = value;
            }
        }
        
        /// <remarks/>
        public En_IStep IStep {
            get {
                return this.iStepField;
            }
            set {
                this.iStepField = value;
            }
        }
        
        /// <remarks/>
        public int NStep {
            get {
                return this.nStepField;
            }
            set {
                this.nStepField = value;
            }
        }
        
        /// <remarks/>
        public int ITempo {
            get {
                return this.iTempoField;
            }
            set {
                this.iTempoField = value;
            }
        }
        
        /// <remarks/>
        public string NomePrimoPosteggio {
            get {
                return this.nomePrimoPosteggioField;
            }
            set {
                this.nomePrimoPosteggioField = value;
            }
        }
        
        /// <remarks/>
        public int IsUltimoRaggio {
            get {
                return this.isUltimoRaggioField;
            }
            set {
                this.isUltimoRaggioField = value;
            }
        }
        
        /// <remarks/>
        public int TimeConferma {
            get {
                return this.timeConfermaField;
            }
            set {
                this.timeConfermaField = value;
            }
        }
        
        /// <remarks/>
        public bool IsClienteAbituale {
            get {
                return this.isClienteAbitualeField;
            }
            set {
                this.isClienteAbitualeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Ret_GetCorsa {
        
        private string retField;
        
        private string tXMessageRetField;
        
        private Corsa datiCorsaField;
        
        private decimal importoField;
        
        private En_ICorsa iCorsaField;
        
        private bool corsaDaConfermareField;
        
        /// <remarks/>
        public string Ret {
            get {
                return this.retField;
            }
            set {
                this.retField = value;
            }
        }
        
        /// <remarks/>
        public string TXMessageRet {
            get {
                return this.tXMessageRetField;
            }
            set {
                this.tXMessageRetField = value;
            }
        }
        
        /// <remarks/>
        public Corsa DatiCorsa {
            get {
                return this.datiCorsaField;
            }
            set {
                this.datiCorsaField = value;
            }
        }
        
        /// <remarks/>
        public decimal Importo {
            get {
                return this.importoField;
            }
            set {
                this.importoField = value;
            }
        }
        
        /// <remarks/>
        public En_ICorsa ICorsa {
            get {
                return this.iCorsaField;
            }
            set {
                this.iCorsaField = value;
            }
        }
        
        /// <remarks/>
        public bool CorsaDaConfermare {
            get {
                return this.corsaDaConfermareField;
            }
            set {
                this.corsaDaConfermareField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Ret_RegistrazioneAlPosteggio {
        
        private string retField;
        
        private string tXMessageRetField;
        
        private long iDPosteggioRegField;
        
        private int iOrdineRegField;
        
        private int iTotAutoRegField;
        
        private string dtRegField;
        
        private bool bLPRaggioField;
        
        private bool bLPPost2Field;
        
        private bool bLPPost3Field;
        
        /// <remarks/>
        public string Ret {
            get {
                return this.retField;
            }
            set {
                this.retField = value;
            }
        }
        
        /// <remarks/>
        public string TXMessageRet {
            get {
                return this.tXMessageRetField;
            }
            set {
                this.tXMessageRetField = value;
            }
        }
        
        /// <remarks/>
        public long IDPosteggioReg {
            get {
                return this.iDPosteggioRegField;
            }
            set {
                this.iDPosteggioRegField = value;
            }
        }
        
        /// <remarks/>
        public int IOrdineReg {
            get {
                return this.iOrdineRegField;
            }
            set {
                this.iOrdineRegField = value;
            }
        }
        
        /// <remarks/>
        public int ITotAutoReg {
            get {
                return this.iTotAutoRegField;
            }
            set {
                this.iTotAutoRegField = value;
            }
        }
        
        /// <remarks/>
        public string DtReg {
            get {
                return this.dtRegField;
            }
            set {
                this.dtRegField = value;
            }
        }
        
        /// <remarks/>
        public bool BLPRaggio {
            get {
                return this.bLPRaggioField;
            }
            set {
                this.bLPRaggioField = value;
            }
        }
        
        /// <remarks/>
        public bool BLPPost2 {
            get {
                return this.bLPPost2Field;
            }
            set {
                this.bLPPost2Field = value;
            }
        }
        
        /// <remarks/>
        public bool BLPPost3 {
            get {
                return this.bLPPost3Field;
            }
            set {
                this.bLPPost3Field = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Ret_DatiFlotta {
        
        private string retField;
        
        private string tXMessageRetField;
        
        private int totaleField;
        
        private int inPiazzaField;
        
        private int aiPosteggiField;
        
        private int movLiberiField;
        
        private int movOccupatiField;
        
        /// <remarks/>
        public string Ret {
            get {
                return this.retField;
            }
            set {
                this.retField = value;
            }
        }
        
        /// <remarks/>
        public string TXMessageRet {
            get {
                return this.tXMessageRetField;
            }
            set {
                this.tXMessageRetField = value;
            }
        }
        
        /// <remarks/>
        public int Totale {
            get {
                return this.totaleField;
            }
            set {
                this.totaleField = value;
            }
        }
        
        /// <remarks/>
        public int InPiazza {
            get {
                return this.inPiazzaField;
            }
            set {
                this.inPiazzaField = value;
            }
        }
        
        /// <remarks/>
        public int AiPosteggi {
            get {
                return this.aiPosteggiField;
            }
            set {
                this.aiPosteggiField = value;
            }
        }
        
        /// <remarks/>
        public int MovLiberi {
            get {
                return this.movLiberiField;
            }
            set {
                this.movLiberiField = value;
            }
        }
        
        /// <remarks/>
        public int MovOccupati {
            get {
                return this.movOccupatiField;
            }
            set {
                this.movOccupatiField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Ret_StatisticaPosteggio {
        
        private long iDPosteggioField;
        
        private int ore_00Field;
        
        private int ore_01Field;
        
        private int ore_02Field;
        
        private int ore_03Field;
        
        private int ore_04Field;
        
        private int ore_05Field;
        
        private int ore_06Field;
        
        private int ore_07Field;
        
        private int ore_08Field;
        
        private int ore_09Field;
        
        private int ore_10Field;
        
        private int ore_11Field;
        
        private int ore_12Field;
        
        private int ore_13Field;
        
        private int ore_14Field;
        
        private int ore_15Field;
        
        private int ore_16Field;
        
        private int ore_17Field;
        
        private int ore_18Field;
        
        private int ore_19Field;
        
        private int ore_20Field;
        
        private int ore_21Field;
        
        private int ore_22Field;
        
        private int ore_23Field;
        
        /// <remarks/>
        public long IDPosteggio {
            get {
                return this.iDPosteggioField;
            }
            set {
                this.iDPosteggioField = value;
            }
        }
        
        /// <remarks/>
        public int Ore_00 {
            get {
                return this.ore_00Field;
            }
            set {
                this.ore_00Field = value;
            }
        }
        
        /// <remarks/>
        public int Ore_01 {
            get {
                return this.ore_01Field;
            }
            set {
                this.ore_01Field = value;
            }
        }
        
        /// <remarks/>
        public int Ore_02 {
            get {
                return this.ore_02Field;
            }
            set {
                this.ore_02Field = value;
            }
        }
        
        /// <remarks/>
        public int Ore_03 {
            get {
                return this.ore_03Field;
            }
            set {
                this.ore_03Field = value;
            }
        }
        
        /// <remarks/>
        public int Ore_04 {
            get {
                return this.ore_04Field;
            }
            set {
                this.ore_04Field = value;
            }
        }
        
        /// <remarks/>
        public int Ore_05 {
            get {
                return this.ore_05Field;
            }
            set {
                this.ore_05Field = value;
            }
        }
        
        /// <remarks/>
        public int Ore_06 {
            get {
                return this.ore_06Field;
            }
            set {
                this.ore_06Field = value;
            }
        }
        
        /// <remarks/>
        public int Ore_07 {
            get {
                return this.ore_07Field;
            }
            set {
                this.ore_07Field = value;
            }
        }
        
        /// <remarks/>
        public int Ore_08 {
            get {
                return this.ore_08Field;
            }
            set {
                this.ore_08Field = value;
            }
        }
        
        /// <remarks/>
        public int Ore_09 {
            get {
                return this.ore_09Field;
            }
            set {
                this.ore_09Field = value;
            }
        }
        
        /// <remarks/>
        public int Ore_10 {
            get {
                return this.ore_10Field;
            }
            set {
                this.ore_10Field = value;
            }
        }
        
        /// <remarks/>
        public int Ore_11 {
            get {
                return this.ore_11Field;
            }
            set {
                this.ore_11Field = value;
            }
        }
        
        /// <remarks/>
        public int Ore_12 {
            get {
                return this.ore_12Field;
            }
            set {
                this.ore_12Field = value;
            }
        }
        
        /// <remarks/>
        public int Ore_13 {
            get {
                return this.ore_13Field;
            }
            set {
                this.ore_13Field = value;
            }
        }
        
        /// <remarks/>
        public int Ore_14 {
            get {
                return this.ore_14Field;
            }
            set {
                this.ore_14Field = value;
            }
        }
        
        /// <remarks/>
        public int Ore_15 {
            get {
                return this.ore_15Field;
            }
            set {
                this.ore_15Field = value;
            }
        }
        
        /// <remarks/>
        public int Ore_16 {
            get {
                return this.ore_16Field;
            }
            set {
                this.ore_16Field = value;
            }
        }
        
        /// <remarks/>
        public int Ore_17 {
            get {
                return this.ore_17Field;
            }
            set {
                this.ore_17Field = value;
            }
        }
        
        /// <remarks/>
        public int Ore_18 {
            get {
                return this.ore_18Field;
            }
            set {
                this.ore_18Field = value;
            }
        }
        
        /// <remarks/>
        public int Ore_19 {
            get {
                return this.ore_19Field;
            }
            set {
                this.ore_19Field = value;
            }
        }
        
        /// <remarks/>
        public int Ore_20 {
            get {
                return this.ore_20Field;
            }
            set {
                this.ore_20Field = value;
            }
        }
        
        /// <remarks/>
        public int Ore_21 {
            get {
                return this.ore_21Field;
            }
            set {
                this.ore_21Field = value;
            }
        }
        
        /// <remarks/>
        public int Ore_22 {
            get {
                return this.ore_22Field;
            }
            set {
                this.ore_22Field = value;
            }
        }
        
        /// <remarks/>
        public int Ore_23 {
            get {
                return this.ore_23Field;
            }
            set {
                this.ore_23Field = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Ret_Statistica {
        
        private string retField;
        
        private string tXMessageRetField;
        
        private string dataField;
        
        private int totaleField;
        
        private int totaleEvaseField;
        
        private int totaleInevaseField;
        
        private int totAutomaticoField;
        
        private int totAutomaticoPosteggiField;
        
        private int totAutomaticoRaggiField;
        
        private int totAutomaticoVocaleField;
        
        private int totManualeField;
        
        private int totArrayPosteggiField;
        
        private Ret_StatisticaPosteggio[] arrayPosteggiField;
        
        private string dataAggiornamentoField;
        
        /// <remarks/>
        public string Ret {
            get {
                return this.retField;
            }
            set {
                this.retField = value;
            }
        }
        
        /// <remarks/>
        public string TXMessageRet {
            get {
                return this.tXMessageRetField;
            }
            set {
                this.tXMessageRetField = value;
            }
        }
        
        /// <remarks/>
        public string Data {
            get {
                return this.dataField;
            }
            set {
                this.dataField = value;
            }
        }
        
        /// <remarks/>
        public int Totale {
            get {
                return this.totaleField;
            }
            set {
                this.totaleField = value;
            }
        }
        
        /// <remarks/>
        public int TotaleEvase {
            get {
                return this.totaleEvaseField;
            }
            set {
                this.totaleEvaseField = value;
            }
        }
        
        /// <remarks/>
        public int TotaleInevase {
            get {
                return this.totaleInevaseField;
            }
            set {
                this.totaleInevaseField = value;
            }
        }
        
        /// <remarks/>
        public int TotAutomatico {
            get {
                return this.totAutomaticoField;
            }
            set {
                this.totAutomaticoField = value;
            }
        }
        
        /// <remarks/>
        public int TotAutomaticoPosteggi {
            get {
                return this.totAutomaticoPosteggiField;
            }
            set {
                this.totAutomaticoPosteggiField = value;
            }
        }
        
        /// <remarks/>
        public int TotAutomaticoRaggi {
            get {
                return this.totAutomaticoRaggiField;
            }
            set {
                this.totAutomaticoRaggiField = value;
            }
        }
        
        /// <remarks/>
        public int TotAutomaticoVocale {
            get {
                return this.totAutomaticoVocaleField;
            }
            set {
                this.totAutomaticoVocaleField = value;
            }
        }
        
        /// <remarks/>
        public int TotManuale {
            get {
                return this.totManualeField;
            }
            set {
                this.totManualeField = value;
            }
        }
        
        /// <remarks/>
        public int TotArrayPosteggi {
            get {
                return this.totArrayPosteggiField;
            }
            set {
                this.totArrayPosteggiField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public Ret_StatisticaPosteggio[] ArrayPosteggi {
            get {
                return this.arrayPosteggiField;
            }
            set {
                this.arrayPosteggiField = value;
            }
        }
        
        /// <remarks/>
        public string DataAggiornamento {
            get {
                return this.dataAggiornamentoField;
            }
            set {
                this.dataAggiornamentoField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Ret_RefreshDataMobile {
        
        private string retField;
        
        private string tXMessageRetField;
        
        private string tXSiglaEstesaField;
        
        private long iDPosteggioRegField;
        
        private int iOrdineRegField;
        
        private int iTotAutoRegField;
        
        private string dtRegField;
        
        private int iTurnoField;
        
        private string iAvvisoTelefonicoField;
        
        private string iTassametroField;
        
        private string iDisponibilitaField;
        
        private string iVisibileField;
        
        private string bLCorsaField;
        
        private string bLMessaggiField;
        
        private long iDMessaggioField;
        
        private string tXParamVSField;
        
        private int iDPosteggioDestField;
        
        private System.DateTime dtFineTurnoField;
        
        private bool prioritaPosteggioAttivaField;
        
        private long idPrioritaField;
        
        /// <remarks/>
        public string Ret {
            get {
                return this.retField;
            }
            set {
                this.retField = value;
            }
        }
        
        /// <remarks/>
        public string TXMessageRet {
            get {
                return this.tXMessageRetField;
            }
            set {
                this.tXMessageRetField = value;
            }
        }
        
        /// <remarks/>
        public string TXSiglaEstesa {
            get {
                return this.tXSiglaEstesaField;
            }
            set {
                this.tXSiglaEstesaField = value;
            }
        }
        
        /// <remarks/>
        public long IDPosteggioReg {
            get {
                return this.iDPosteggioRegField;
            }
            set {
                this.iDPosteggioRegField = value;
            }
        }
        
        /// <remarks/>
        public int IOrdineReg {
            get {
                return this.iOrdineRegField;
            }
            set {
                this.iOrdineRegField = value;
            }
        }
        
        /// <remarks/>
        public int ITotAutoReg {
            get {
                return this.iTotAutoRegField;
            }
            set {
                this.iTotAutoRegField = value;
            }
        }
        
        /// <remarks/>
        public string DtReg {
            get {
                return this.dtRegField;
            }
            set {
                this.dtRegField = value;
            }
        }
        
        /// <remarks/>
        public int ITurno {
            get {
                return this.iTurnoField;
            }
            set {
                this.iTurnoField = value;
            }
        }
        
        /// <remarks/>
        public string IAvvisoTelefonico {
            get {
                return this.iAvvisoTelefonicoField;
            }
            set {
                this.iAvvisoTelefonicoField = value;
            }
        }
        
        /// <remarks/>
        public string ITassametro {
            get {
                return this.iTassametroField;
            }
            set {
                this.iTassametroField = value;
            }
        }
        
        /// <remarks/>
        public string IDisponibilita {
            get {
                return this.iDisponibilitaField;
            }
            set {
                this.iDisponibilitaField = value;
            }
        }
        
        /// <remarks/>
        public string IVisibile {
            get {
                return this.iVisibileField;
            }
            set {
                this.iVisibileField = value;
            }
        }
        
        /// <remarks/>
        public string BLCorsa {
            get {
                return this.bLCorsaField;
            }
            set {
                this.bLCorsaField = value;
            }
        }
        
        /// <remarks/>
        public string BLMessaggi {
            get {
                return this.bLMessaggiField;
            }
            set {
                this.bLMessaggiField = value;
            }
        }
        
        /// <remarks/>
        public long IDMessaggio {
            get {
                return this.iDMessaggioField;
            }
            set {
                this.iDMessaggioField = value;
            }
        }
        
        /// <remarks/>
        public string TXParamVS {
            get {
                return this.tXParamVSField;
            }
            set {
                this.tXParamVSField = value;
            }
        }
        
        /// <remarks/>
        public int IDPosteggioDest {
            get {
                return this.iDPosteggioDestField;
            }
            set {
                this.iDPosteggioDestField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime DtFineTurno {
            get {
                return this.dtFineTurnoField;
            }
            set {
                this.dtFineTurnoField = value;
            }
        }
        
        /// <remarks/>
        public bool prioritaPosteggioAttiva {
            get {
                return this.prioritaPosteggioAttivaField;
            }
            set {
                this.prioritaPosteggioAttivaField = value;
            }
        }
        
        /// <remarks/>
        public long idPriorita {
            get {
                return this.idPrioritaField;
            }
            set {
                this.idPrioritaField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Ret_Setting {
        
        private string retField;
        
        private string tXMessageRetField;
        
        private string tXNumPostField;
        
        private bool bLRicercaPosteggiField;
        
        private bool bLRicercaRaggioField;
        
        private bool bLRicercaVocalsintField;
        
        private byte iCodiceLancioField;
        
        /// <remarks/>
        public string Ret {
            get {
                return this.retField;
            }
            set {
                this.retField = value;
            }
        }
        
        /// <remarks/>
        public string TXMessageRet {
            get {
                return this.tXMessageRetField;
            }
            set {
                this.tXMessageRetField = value;
            }
        }
        
        /// <remarks/>
        public string TXNumPost {
            get {
                return this.tXNumPostField;
            }
            set {
                this.tXNumPostField = value;
            }
        }
        
        /// <remarks/>
        public bool BLRicercaPosteggi {
            get {
                return this.bLRicercaPosteggiField;
            }
            set {
                this.bLRicercaPosteggiField = value;
            }
        }
        
        /// <remarks/>
        public bool BLRicercaRaggio {
            get {
                return this.bLRicercaRaggioField;
            }
            set {
                this.bLRicercaRaggioField = value;
            }
        }
        
        /// <remarks/>
        public bool BLRicercaVocalsint {
            get {
                return this.bLRicercaVocalsintField;
            }
            set {
                this.bLRicercaVocalsintField = value;
            }
        }
        
        /// <remarks/>
        public byte ICodiceLancio {
            get {
                return this.iCodiceLancioField;
            }
            set {
                this.iCodiceLancioField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Ret_Connetti {
        
        private string retField;
        
        private string tXMessageRetField;
        
        /// <remarks/>
        public string Ret {
            get {
                return this.retField;
            }
            set {
                this.retField = value;
            }
        }
        
        /// <remarks/>
        public string TXMessageRet {
            get {
                return this.tXMessageRetField;
            }
            set {
                this.tXMessageRetField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Ret_ConnettiNew {
        
        private string retField;
        
        private string tXMessageRetField;
        
        private string iDTaxistaField;
        
        private string tXFlottaField;
        
        /// <remarks/>
        public string Ret {
            get {
                return this.retField;
            }
            set {
                this.retField = value;
            }
        }
        
        /// <remarks/>
        public string TXMessageRet {
            get {
                return this.tXMessageRetField;
            }
            set {
                this.tXMessageRetField = value;
            }
        }
        
        /// <remarks/>
        public string IDTaxista {
            get {
                return this.iDTaxistaField;
            }
            set {
                this.iDTaxistaField = value;
            }
        }
        
        /// <remarks/>
        public string TXFlotta {
            get {
                return this.tXFlottaField;
            }
            set {
                this.tXFlottaField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Ret_Access {
        
        private string retField;
        
        private string tXMessageRetField;
        
        private string tokenField;
        
        private string iDTaxistaField;
        
        private string tXFlottaField;
        
        /// <remarks/>
        public string Ret {
            get {
                return this.retField;
            }
            set {
                this.retField = value;
            }
        }
        
        /// <remarks/>
        public string TXMessageRet {
            get {
                return this.tXMessageRetField;
            }
            set {
                this.tXMessageRetField = value;
            }
        }
        
        /// <remarks/>
        public string Token {
            get {
                return this.tokenField;
            }
            set {
                this.tokenField = value;
            }
        }
        
        /// <remarks/>
        public string IDTaxista {
            get {
                return this.iDTaxistaField;
            }
            set {
                this.iDTaxistaField = value;
            }
        }
        
        /// <remarks/>
        public string TXFlotta {
            get {
                return this.tXFlottaField;
            }
            set {
                this.tXFlottaField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Ret_VerToken {
        
        private string retField;
        
        private string tXMessageRetField;
        
        /// <remarks/>
        public string Ret {
            get {
                return this.retField;
            }
            set {
                this.retField = value;
            }
        }
        
        /// <remarks/>
        public string TXMessageRet {
            get {
                return this.tXMessageRetField;
            }
            set {
                this.tXMessageRetField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Ret_BasicLogin {
        
        private string retField;
        
        private string tXMessageRetField;
        
        /// <remarks/>
        public string Ret {
            get {
                return this.retField;
            }
            set {
                this.retField = value;
            }
        }
        
        /// <remarks/>
        public string TXMessageRet {
            get {
                return this.tXMessageRetField;
            }
            set {
                this.tXMessageRetField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Ret_BasicReg {
        
        private string retField;
        
        private string tXMessageRetField;
        
        /// <remarks/>
        public string Ret {
            get {
                return this.retField;
            }
            set {
                this.retField = value;
            }
        }
        
        /// <remarks/>
        public string TXMessageRet {
            get {
                return this.tXMessageRetField;
            }
            set {
                this.tXMessageRetField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Ret_Disconnetti {
        
        private string retField;
        
        private string tXMessageRetField;
        
        /// <remarks/>
        public string Ret {
            get {
                return this.retField;
            }
            set {
                this.retField = value;
            }
        }
        
        /// <remarks/>
        public string TXMessageRet {
            get {
                return this.tXMessageRetField;
            }
            set {
                this.tXMessageRetField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Ret_SetScelteAlPosteggio {
        
        private string retField;
        
        private string tXMessageRetField;
        
        /// <remarks/>
        public string Ret {
            get {
                return this.retField;
            }
            set {
                this.retField = value;
            }
        }
        
        /// <remarks/>
        public string TXMessageRet {
            get {
                return this.tXMessageRetField;
            }
            set {
                this.tXMessageRetField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Ret_GetScelteAlPosteggio {
        
        private string retField;
        
        private string tXMessageRetField;
        
        private bool bLPRaggioField;
        
        private bool bLPPost2Field;
        
        private bool bLPPost3Field;
        
        /// <remarks/>
        public string Ret {
            get {
                return this.retField;
            }
            set {
                this.retField = value;
            }
        }
        
        /// <remarks/>
        public string TXMessageRet {
            get {
                return this.tXMessageRetField;
            }
            set {
                this.tXMessageRetField = value;
            }
        }
        
        /// <remarks/>
        public bool BLPRaggio {
            get {
                return this.bLPRaggioField;
            }
            set {
                this.bLPRaggioField = value;
            }
        }
        
        /// <remarks/>
        public bool BLPPost2 {
            get {
                return this.bLPPost2Field;
            }
            set {
                this.bLPPost2Field = value;
            }
        }
        
        /// <remarks/>
        public bool BLPPost3 {
            get {
                return this.bLPPost3Field;
            }
            set {
                this.bLPPost3Field = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Ret_StoreStatoTassametroForCorsa {
        
        private string retField;
        
        private string tXMessageRetField;
        
        /// <remarks/>
        public string Ret {
            get {
                return this.retField;
            }
            set {
                this.retField = value;
            }
        }
        
        /// <remarks/>
        public string TXMessageRet {
            get {
                return this.tXMessageRetField;
            }
            set {
                this.tXMessageRetField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Ret_RefreshLatLon {
        
        private string retField;
        
        private string tXMessageRetField;
        
        /// <remarks/>
        public string Ret {
            get {
                return this.retField;
            }
            set {
                this.retField = value;
            }
        }
        
        /// <remarks/>
        public string TXMessageRet {
            get {
                return this.tXMessageRetField;
            }
            set {
                this.tXMessageRetField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Ret_Ait {
        
        private string retField;
        
        private string tXMessageRetField;
        
        private int nImpulsiField;
        
        /// <remarks/>
        public string Ret {
            get {
                return this.retField;
            }
            set {
                this.retField = value;
            }
        }
        
        /// <remarks/>
        public string TXMessageRet {
            get {
                return this.tXMessageRetField;
            }
            set {
                this.tXMessageRetField = value;
            }
        }
        
        /// <remarks/>
        public int NImpulsi {
            get {
                return this.nImpulsiField;
            }
            set {
                this.nImpulsiField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Ret_PartecipaVS {
        
        private string retField;
        
        private string tXMessageRetField;
        
        /// <remarks/>
        public string Ret {
            get {
                return this.retField;
            }
            set {
                this.retField = value;
            }
        }
        
        /// <remarks/>
        public string TXMessageRet {
            get {
                return this.tXMessageRetField;
            }
            set {
                this.tXMessageRetField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Ret_SelezionaTurno {
        
        private string retField;
        
        private string tXMessageRetField;
        
        /// <remarks/>
        public string Ret {
            get {
                return this.retField;
            }
            set {
                this.retField = value;
            }
        }
        
        /// <remarks/>
        public string TXMessageRet {
            get {
                return this.tXMessageRetField;
            }
            set {
                this.tXMessageRetField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Ret_SetPosizioneVerificata {
        
        private string retField;
        
        private string tXMessageRetField;
        
        /// <remarks/>
        public string Ret {
            get {
                return this.retField;
            }
            set {
                this.retField = value;
            }
        }
        
        /// <remarks/>
        public string TXMessageRet {
            get {
                return this.tXMessageRetField;
            }
            set {
                this.tXMessageRetField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Ret_DeRegistrazioneAlPosteggio {
        
        private string retField;
        
        private string tXMessageRetField;
        
        /// <remarks/>
        public string Ret {
            get {
                return this.retField;
            }
            set {
                this.retField = value;
            }
        }
        
        /// <remarks/>
        public string TXMessageRet {
            get {
                return this.tXMessageRetField;
            }
            set {
                this.tXMessageRetField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Ret_RiordinaCodaPosteggio {
        
        private string retField;
        
        private string tXMessageRetField;
        
        /// <remarks/>
        public string Ret {
            get {
                return this.retField;
            }
            set {
                this.retField = value;
            }
        }
        
        /// <remarks/>
        public string TXMessageRet {
            get {
                return this.tXMessageRetField;
            }
            set {
                this.tXMessageRetField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Ret_PartecipaCorseNoTaxi {
        
        private string retField;
        
        private string tXMessageRetField;
        
        /// <remarks/>
        public string Ret {
            get {
                return this.retField;
            }
            set {
                this.retField = value;
            }
        }
        
        /// <remarks/>
        public string TXMessageRet {
            get {
                return this.tXMessageRetField;
            }
            set {
                this.tXMessageRetField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Ret_AnnullaPrioritaAlPosteggio {
        
        private string retField;
        
        private string tXMessageRetField;
        
        /// <remarks/>
        public string Ret {
            get {
                return this.retField;
            }
            set {
                this.retField = value;
            }
        }
        
        /// <remarks/>
        public string TXMessageRet {
            get {
                return this.tXMessageRetField;
            }
            set {
                this.tXMessageRetField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Ret_PartecipaCorseNoTaxiAnnullamento {
        
        private string retField;
        
        private string tXMessageRetField;
        
        /// <remarks/>
        public string Ret {
            get {
                return this.retField;
            }
            set {
                this.retField = value;
            }
        }
        
        /// <remarks/>
        public string TXMessageRet {
            get {
                return this.tXMessageRetField;
            }
            set {
                this.tXMessageRetField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Ret_SetAudioMessaggio {
        
        private string retField;
        
        private string tXMessageRetField;
        
        /// <remarks/>
        public string Ret {
            get {
                return this.retField;
            }
            set {
                this.retField = value;
            }
        }
        
        /// <remarks/>
        public string TXMessageRet {
            get {
                return this.tXMessageRetField;
            }
            set {
                this.tXMessageRetField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Ret_AddAudioMessaggio {
        
        private string retField;
        
        private string tXMessageRetField;
        
        /// <remarks/>
        public string Ret {
            get {
                return this.retField;
            }
            set {
                this.retField = value;
            }
        }
        
        /// <remarks/>
        public string TXMessageRet {
            get {
                return this.tXMessageRetField;
            }
            set {
                this.tXMessageRetField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Ret_RilanciaCorsa {
        
        private string retField;
        
        private string tXMessageRetField;
        
        /// <remarks/>
        public string Ret {
            get {
                return this.retField;
            }
            set {
                this.retField = value;
            }
        }
        
        /// <remarks/>
        public string TXMessageRet {
            get {
                return this.tXMessageRetField;
            }
            set {
                this.tXMessageRetField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Ret_SetCorsaImporto {
        
        private string retField;
        
        private string tXMessageRetField;
        
        /// <remarks/>
        public string Ret {
            get {
                return this.retField;
            }
            set {
                this.retField = value;
            }
        }
        
        /// <remarks/>
        public string TXMessageRet {
            get {
                return this.tXMessageRetField;
            }
            set {
                this.tXMessageRetField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Ret_SetCorsaAnswerTime {
        
        private string retField;
        
        private string tXMessageRetField;
        
        /// <remarks/>
        public string Ret {
            get {
                return this.retField;
            }
            set {
                this.retField = value;
            }
        }
        
        /// <remarks/>
        public string TXMessageRet {
            get {
                return this.tXMessageRetField;
            }
            set {
                this.tXMessageRetField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Ret_LogShutdownStateApp {
        
        private string retField;
        
        private string tXMessageRetField;
        
        /// <remarks/>
        public string Ret {
            get {
                return this.retField;
            }
            set {
                this.retField = value;
            }
        }
        
        /// <remarks/>
        public string TXMessageRet {
            get {
                return this.tXMessageRetField;
            }
            set {
                this.tXMessageRetField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Ret_SetCoordPosteggio {
        
        private string retField;
        
        private string tXMessageRetField;
        
        /// <remarks/>
        public string Ret {
            get {
                return this.retField;
            }
            set {
                this.retField = value;
            }
        }
        
        /// <remarks/>
        public string TXMessageRet {
            get {
                return this.tXMessageRetField;
            }
            set {
                this.tXMessageRetField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Ret_SetTicket8888 {
        
        private string retField;
        
        private string tXMessageRetField;
        
        /// <remarks/>
        public string Ret {
            get {
                return this.retField;
            }
            set {
                this.retField = value;
            }
        }
        
        /// <remarks/>
        public string TXMessageRet {
            get {
                return this.tXMessageRetField;
            }
            set {
                this.tXMessageRetField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Ret_SetTicketURI {
        
        private string retField;
        
        private string tXMessageRetField;
        
        /// <remarks/>
        public string Ret {
            get {
                return this.retField;
            }
            set {
                this.retField = value;
            }
        }
        
        /// <remarks/>
        public string TXMessageRet {
            get {
                return this.tXMessageRetField;
            }
            set {
                this.tXMessageRetField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Ret_SetTicketALTRI {
        
        private string retField;
        
        private string tXMessageRetField;
        
        /// <remarks/>
        public string Ret {
            get {
                return this.retField;
            }
            set {
                this.retField = value;
            }
        }
        
        /// <remarks/>
        public string TXMessageRet {
            get {
                return this.tXMessageRetField;
            }
            set {
                this.tXMessageRetField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Ret_VerTicketURI {
        
        private string retField;
        
        private string tXMessageRetField;
        
        private string tXIDField;
        
        private string tXMessaggioField;
        
        private decimal mNImportoField;
        
        /// <remarks/>
        public string Ret {
            get {
                return this.retField;
            }
            set {
                this.retField = value;
            }
        }
        
        /// <remarks/>
        public string TXMessageRet {
            get {
                return this.tXMessageRetField;
            }
            set {
                this.tXMessageRetField = value;
            }
        }
        
        /// <remarks/>
        public string TXID {
            get {
                return this.tXIDField;
            }
            set {
                this.tXIDField = value;
            }
        }
        
        /// <remarks/>
        public string TXMessaggio {
            get {
                return this.tXMessaggioField;
            }
            set {
                this.tXMessaggioField = value;
            }
        }
        
        /// <remarks/>
        public decimal MNImporto {
            get {
                return this.mNImportoField;
            }
            set {
                this.mNImportoField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Ret_EliminaTicket {
        
        private string retField;
        
        private string tXMessageRetField;
        
        /// <remarks/>
        public string Ret {
            get {
                return this.retField;
            }
            set {
                this.retField = value;
            }
        }
        
        /// <remarks/>
        public string TXMessageRet {
            get {
                return this.tXMessageRetField;
            }
            set {
                this.tXMessageRetField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Ret_InviaMessaggio {
        
        private string retField;
        
        private string tXMessageRetField;
        
        /// <remarks/>
        public string Ret {
            get {
                return this.retField;
            }
            set {
                this.retField = value;
            }
        }
        
        /// <remarks/>
        public string TXMessageRet {
            get {
                return this.tXMessageRetField;
            }
            set {
                this.tXMessageRetField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Ret_SetScelteOperative {
        
        private string retField;
        
        private string tXMessageRetField;
        
        /// <remarks/>
        public string Ret {
            get {
                return this.retField;
            }
            set {
                this.retField = value;
            }
        }
        
        /// <remarks/>
        public string TXMessageRet {
            get {
                return this.tXMessageRetField;
            }
            set {
                this.tXMessageRetField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Ret_VerPassword {
        
        private string retField;
        
        private string tXMessageRetField;
        
        /// <remarks/>
        public string Ret {
            get {
                return this.retField;
            }
            set {
                this.retField = value;
            }
        }
        
        /// <remarks/>
        public string TXMessageRet {
            get {
                return this.tXMessageRetField;
            }
            set {
                this.tXMessageRetField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Ret_SetPassword {
        
        private string retField;
        
        private string tXMessageRetField;
        
        /// <remarks/>
        public string Ret {
            get {
                return this.retField;
            }
            set {
                this.retField = value;
            }
        }
        
        /// <remarks/>
        public string TXMessageRet {
            get {
                return this.tXMessageRetField;
            }
            set {
                this.tXMessageRetField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Ret_SetTurnOffDataMobile {
        
        private string retField;
        
        private string tXMessageRetField;
        
        /// <remarks/>
        public string Ret {
            get {
                return this.retField;
            }
            set {
                this.retField = value;
            }
        }
        
        /// <remarks/>
        public string TXMessageRet {
            get {
                return this.tXMessageRetField;
            }
            set {
                this.tXMessageRetField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Ret_SetMessaggioArchiviato {
        
        private string retField;
        
        private string tXMessageRetField;
        
        /// <remarks/>
        public string Ret {
            get {
                return this.retField;
            }
            set {
                this.retField = value;
            }
        }
        
        /// <remarks/>
        public string TXMessageRet {
            get {
                return this.tXMessageRetField;
            }
            set {
                this.tXMessageRetField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Ret_SetStatoRiagganciata {
        
        private string retField;
        
        private string tXMessageRetField;
        
        /// <remarks/>
        public string Ret {
            get {
                return this.retField;
            }
            set {
                this.retField = value;
            }
        }
        
        /// <remarks/>
        public string TXMessageRet {
            get {
                return this.tXMessageRetField;
            }
            set {
                this.tXMessageRetField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Ret_InfoPosteggio {
        
        private string retField;
        
        private string tXMessageRetField;
        
        /// <remarks/>
        public string Ret {
            get {
                return this.retField;
            }
            set {
                this.retField = value;
            }
        }
        
        /// <remarks/>
        public string TXMessageRet {
            get {
                return this.tXMessageRetField;
            }
            set {
                this.tXMessageRetField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class Ret_IsMyCorsa {
        
        private string retField;
        
        private string tXMessageRetField;
        
        private bool isMyField;
        
        /// <remarks/>
        public string Ret {
            get {
                return this.retField;
            }
            set {
                this.retField = value;
            }
        }
        
        /// <remarks/>
        public string TXMessageRet {
            get {
                return this.tXMessageRetField;
            }
            set {
                this.tXMessageRetField = value;
            }
        }
        
        /// <remarks/>
        public bool IsMy {
            get {
                return this.isMyField;
            }
            set {
                this.isMyField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public enum En_IStep {
        
        /// <remarks/>
        Nessuno,
        
        /// <remarks/>
        Posteggio,
        
        /// <remarks/>
        Raggio,
        
        /// <remarks/>
        Vocalsynt,
        
        /// <remarks/>
        Appello,
        
        /// <remarks/>
        SerbatoioNoTaxi
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public enum En_ICorsa {
        
        /// <remarks/>
        Trasmissione,
        
        /// <remarks/>
        Assegnazione
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public enum En_ICorsaAnswer {
        
        /// <remarks/>
        Nessuna,
        
        /// <remarks/>
        RicevutaPerTrasmissione,
        
        /// <remarks/>
        RicevutaPerAssegnazione,
        
        /// <remarks/>
        AccettataInAssegnazione,
        
        /// <remarks/>
        AccettataGiaAssegnata,
        
        /// <remarks/>
        RifiutataTimeOut,
        
        /// <remarks/>
        RifiutataVolontariamente,
        
        /// <remarks/>
        PrelevamentoSuccess,
        
        /// <remarks/>
        PrelevamentoFailed,
        
        /// <remarks/>
        SollecitoCliente,
        
        /// <remarks/>
        Riproponi
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public enum En_ITypeVSRichiesta {
        
        /// <remarks/>
        Nessuna
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public enum En_TipoDeregistrazione {
        
        /// <remarks/>
        NonDefinita,
        
        /// <remarks/>
        Manuale,
        
        /// <remarks/>
        Occupato,
        
        /// <remarks/>
        FuoriPosteggio
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public enum En_TipoRilancio {
        
        /// <remarks/>
        Rilancio,
        
        /// <remarks/>
        Rifiuto
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public enum En_StatoAudioMessaggio {
        
        /// <remarks/>
        Leggere,
        
        /// <remarks/>
        Letto
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public enum En_IStatoConfermaTel {
        
        /// <remarks/>
        RiagganciataSiPortaSullaCorsa,
        
        /// <remarks/>
        RiagganciataNonSiPortaSullaCorsa
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public enum En_Refresh {
        
        /// <remarks/>
        Nessuno,
        
        /// <remarks/>
        Richiesto
    }
    
    public enum En_TXParamVS {
        IDCorsa = 0,
        TXMsg = 1,
        DT = 2,
        Count = 3,
        StepRaggio = 4,
        IsUltimoRaggio = 5,
        MinutiInApp = 6
    }
}
