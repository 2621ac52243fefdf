#pragma warning disable 1591

namespace DorvaTor.External.PocztaPolska.ENadawcaService {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://e-nadawca.poczta-polska.pl")]
    public partial class deklaracjaCelnaType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private szczegolyDeklaracjiCelnejType[] szczegolyField;
        
        private bool podarunekField;
        
        private bool podarunekFieldSpecified;
        
        private bool dokumentField;
        
        private bool dokumentFieldSpecified;
        
        private bool probkaHandlowaField;
        
        private bool probkaHandlowaFieldSpecified;
        
        private bool zwrotTowaruField;
        
        private bool zwrotTowaruFieldSpecified;
        
        private bool towaryField;
        
        private bool towaryFieldSpecified;
        
        private bool innyField;
        
        private bool innyFieldSpecified;
        
        private string wyjasnienieField;
        
        private string oplatyPocztoweField;
        
        private string uwagiField;
        
        private string licencjaField;
        
        private string swiadectwoField;
        
        private string fakturaField;
        
        private string numerReferencyjnyImporteraField;
        
        private string numerTelefonuImporteraField;
        
        private string walutaField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("szczegoly", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public szczegolyDeklaracjiCelnejType[] szczegoly {
            get {
                return this.szczegolyField;
            }
            set {
                this.szczegolyField = value;
                this.RaisePropertyChanged("szczegoly");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool podarunek {
            get {
                return this.podarunekField;
            }
            set {
                this.podarunekField = value;
                this.RaisePropertyChanged("podarunek");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool podarunekSpecified {
            get {
                return this.podarunekFieldSpecified;
            }
            set {
                this.podarunekFieldSpecified = value;
                this.RaisePropertyChanged("podarunekSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool dokument {
            get {
                return this.dokumentField;
            }
            set {
                this.dokumentField = value;
                this.RaisePropertyChanged("dokument");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dokumentSpecified {
            get {
                return this.dokumentFieldSpecified;
            }
            set {
                this.dokumentFieldSpecified = value;
                this.RaisePropertyChanged("dokumentSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool probkaHandlowa {
            get {
                return this.probkaHandlowaField;
            }
            set {
                this.probkaHandlowaField = value;
                this.RaisePropertyChanged("probkaHandlowa");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool probkaHandlowaSpecified {
            get {
                return this.probkaHandlowaFieldSpecified;
            }
            set {
                this.probkaHandlowaFieldSpecified = value;
                this.RaisePropertyChanged("probkaHandlowaSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool zwrotTowaru {
            get {
                return this.zwrotTowaruField;
            }
            set {
                this.zwrotTowaruField = value;
                this.RaisePropertyChanged("zwrotTowaru");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool zwrotTowaruSpecified {
            get {
                return this.zwrotTowaruFieldSpecified;
            }
            set {
                this.zwrotTowaruFieldSpecified = value;
                this.RaisePropertyChanged("zwrotTowaruSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool towary {
            get {
                return this.towaryField;
            }
            set {
                this.towaryField = value;
                this.RaisePropertyChanged("towary");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool towarySpecified {
            get {
                return this.towaryFieldSpecified;
            }
            set {
                this.towaryFieldSpecified = value;
                this.RaisePropertyChanged("towarySpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool inny {
            get {
                return this.innyField;
            }
            set {
                this.innyField = value;
                this.RaisePropertyChanged("inny");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool innySpecified {
            get {
                return this.innyFieldSpecified;
            }
            set {
                this.innyFieldSpecified = value;
                this.RaisePropertyChanged("innySpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string wyjasnienie {
            get {
                return this.wyjasnienieField;
            }
            set {
                this.wyjasnienieField = value;
                this.RaisePropertyChanged("wyjasnienie");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string oplatyPocztowe {
            get {
                return this.oplatyPocztoweField;
            }
            set {
                this.oplatyPocztoweField = value;
                this.RaisePropertyChanged("oplatyPocztowe");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string uwagi {
            get {
                return this.uwagiField;
            }
            set {
                this.uwagiField = value;
                this.RaisePropertyChanged("uwagi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string licencja {
            get {
                return this.licencjaField;
            }
            set {
                this.licencjaField = value;
                this.RaisePropertyChanged("licencja");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string swiadectwo {
            get {
                return this.swiadectwoField;
            }
            set {
                this.swiadectwoField = value;
                this.RaisePropertyChanged("swiadectwo");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string faktura {
            get {
                return this.fakturaField;
            }
            set {
                this.fakturaField = value;
                this.RaisePropertyChanged("faktura");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string numerReferencyjnyImportera {
            get {
                return this.numerReferencyjnyImporteraField;
            }
            set {
                this.numerReferencyjnyImporteraField = value;
                this.RaisePropertyChanged("numerReferencyjnyImportera");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string numerTelefonuImportera {
            get {
                return this.numerTelefonuImporteraField;
            }
            set {
                this.numerTelefonuImporteraField = value;
                this.RaisePropertyChanged("numerTelefonuImportera");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string waluta {
            get {
                return this.walutaField;
            }
            set {
                this.walutaField = value;
                this.RaisePropertyChanged("waluta");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://e-nadawca.poczta-polska.pl")]
    public partial class zwrotType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int zwrotPoLiczbieDniField;
        
        private bool zwrotPoLiczbieDniFieldSpecified;
        
        private bool traktowacValrelioPorzuconaField;
        
        private bool traktowacValrelioPorzuconaFieldSpecified;
        
        private sposobZwrotuType sposobZwrotuField;
        
        private bool sposobZwrotuFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int zwrotPoLiczbieDni {
            get {
                return this.zwrotPoLiczbieDniField;
            }
            set {
                this.zwrotPoLiczbieDniField = value;
                this.RaisePropertyChanged("zwrotPoLiczbieDni");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool zwrotPoLiczbieDniSpecified {
            get {
                return this.zwrotPoLiczbieDniFieldSpecified;
            }
            set {
                this.zwrotPoLiczbieDniFieldSpecified = value;
                this.RaisePropertyChanged("zwrotPoLiczbieDniSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool traktowacValrelioPorzucona {
            get {
                return this.traktowacValrelioPorzuconaField;
            }
            set {
                this.traktowacValrelioPorzuconaField = value;
                this.RaisePropertyChanged("traktowacValrelioPorzucona");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool traktowacValrelioPorzuconaSpecified {
            get {
                return this.traktowacValrelioPorzuconaFieldSpecified;
            }
            set {
                this.traktowacValrelioPorzuconaFieldSpecified = value;
                this.RaisePropertyChanged("traktowacValrelioPorzuconaSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public sposobZwrotuType sposobZwrotu {
            get {
                return this.sposobZwrotuField;
            }
            set {
                this.sposobZwrotuField = value;
                this.RaisePropertyChanged("sposobZwrotu");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sposobZwrotuSpecified {
            get {
                return this.sposobZwrotuFieldSpecified;
            }
            set {
                this.sposobZwrotuFieldSpecified = value;
                this.RaisePropertyChanged("sposobZwrotuSpecified");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://e-nadawca.poczta-polska.pl")]
    public partial class zwrotDokumentowBiznesowaType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private terminZwrotDokumentowBiznesowaType rodzajField;
        
        private int idDokumentyZwrotneAdresyField;
        
        private bool idDokumentyZwrotneAdresyFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public terminZwrotDokumentowBiznesowaType rodzaj {
            get {
                return this.rodzajField;
            }
            set {
                this.rodzajField = value;
                this.RaisePropertyChanged("rodzaj");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public int idDokumentyZwrotneAdresy {
            get {
                return this.idDokumentyZwrotneAdresyField;
            }
            set {
                this.idDokumentyZwrotneAdresyField = value;
                this.RaisePropertyChanged("idDokumentyZwrotneAdresy");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool idDokumentyZwrotneAdresySpecified {
            get {
                return this.idDokumentyZwrotneAdresyFieldSpecified;
            }
            set {
                this.idDokumentyZwrotneAdresyFieldSpecified = value;
                this.RaisePropertyChanged("idDokumentyZwrotneAdresySpecified");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://e-nadawca.poczta-polska.pl")]
    public partial class doreczenieBiznesowaType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private bool doRakWlasnychField;
        
        private bool doRakWlasnychFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public bool doRakWlasnych {
            get {
                return this.doRakWlasnychField;
            }
            set {
                this.doRakWlasnychField = value;
                this.RaisePropertyChanged("doRakWlasnych");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool doRakWlasnychSpecified {
            get {
                return this.doRakWlasnychFieldSpecified;
            }
            set {
                this.doRakWlasnychFieldSpecified = value;
                this.RaisePropertyChanged("doRakWlasnychSpecified");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://e-nadawca.poczta-polska.pl")]
    public partial class potwierdzenieOdbioruBiznesowaType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int iloscField;
        
        private bool iloscFieldSpecified;
        
        private sposobPrzekazaniaPotwierdzeniaBiznesowaType sposobField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public int ilosc {
            get {
                return this.iloscField;
            }
            set {
                this.iloscField = value;
                this.RaisePropertyChanged("ilosc");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool iloscSpecified {
            get {
                return this.iloscFieldSpecified;
            }
            set {
                this.iloscFieldSpecified = value;
                this.RaisePropertyChanged("iloscSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public sposobPrzekazaniaPotwierdzeniaBiznesowaType sposob {
            get {
                return this.sposobField;
            }
            set {
                this.sposobField = value;
                this.RaisePropertyChanged("sposob");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://e-nadawca.poczta-polska.pl")]
    public partial class godzinyPracyOdDoType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string odField;
        
        private string doField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string od {
            get {
                return this.odField;
            }
            set {
                this.odField = value;
                this.RaisePropertyChanged("od");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public string @do {
            get {
                return this.doField;
            }
            set {
                this.doField = value;
                this.RaisePropertyChanged("do");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://e-nadawca.poczta-polska.pl")]
    public partial class godzinyPracyType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private godzinyPracyOdDoType[] poniedzialekField;
        
        private godzinyPracyOdDoType[] wtorekField;
        
        private godzinyPracyOdDoType[] srodaField;
        
        private godzinyPracyOdDoType[] czwartekField;
        
        private godzinyPracyOdDoType[] piatekField;
        
        private godzinyPracyOdDoType[] sobotaField;
        
        private godzinyPracyOdDoType[] niedzielaField;
        
        private godzinyPracyOdDoType[] roboczeField;
        
        private godzinyPracyOdDoType[] swietaField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("poniedzialek", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public godzinyPracyOdDoType[] poniedzialek {
            get {
                return this.poniedzialekField;
            }
            set {
                this.poniedzialekField = value;
                this.RaisePropertyChanged("poniedzialek");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("wtorek", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public godzinyPracyOdDoType[] wtorek {
            get {
                return this.wtorekField;
            }
            set {
                this.wtorekField = value;
                this.RaisePropertyChanged("wtorek");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("sroda", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public godzinyPracyOdDoType[] sroda {
            get {
                return this.srodaField;
            }
            set {
                this.srodaField = value;
                this.RaisePropertyChanged("sroda");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("czwartek", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        public godzinyPracyOdDoType[] czwartek {
            get {
                return this.czwartekField;
            }
            set {
                this.czwartekField = value;
                this.RaisePropertyChanged("czwartek");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("piatek", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=4)]
        public godzinyPracyOdDoType[] piatek {
            get {
                return this.piatekField;
            }
            set {
                this.piatekField = value;
                this.RaisePropertyChanged("piatek");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("sobota", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=5)]
        public godzinyPracyOdDoType[] sobota {
            get {
                return this.sobotaField;
            }
            set {
                this.sobotaField = value;
                this.RaisePropertyChanged("sobota");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("niedziela", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=6)]
        public godzinyPracyOdDoType[] niedziela {
            get {
                return this.niedzielaField;
            }
            set {
                this.niedzielaField = value;
                this.RaisePropertyChanged("niedziela");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("robocze", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=7)]
        public godzinyPracyOdDoType[] robocze {
            get {
                return this.roboczeField;
            }
            set {
                this.roboczeField = value;
                this.RaisePropertyChanged("robocze");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("swieta", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=8)]
        public godzinyPracyOdDoType[] swieta {
            get {
                return this.swietaField;
            }
            set {
                this.swietaField = value;
                this.RaisePropertyChanged("swieta");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://e-nadawca.poczta-polska.pl")]
    public partial class deliveryPathType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string endNodeField;
        
        private string targetingNodeField;
        
        private string assistantNodeField;
        
        private string reloadingPointField;
        
        private string postOfficeField;
        
        private string deliveryRegionField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string endNode {
            get {
                return this.endNodeField;
            }
            set {
                this.endNodeField = value;
                this.RaisePropertyChanged("endNode");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string targetingNode {
            get {
                return this.targetingNodeField;
            }
            set {
                this.targetingNodeField = value;
                this.RaisePropertyChanged("targetingNode");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string assistantNode {
            get {
                return this.assistantNodeField;
            }
            set {
                this.assistantNodeField = value;
                this.RaisePropertyChanged("assistantNode");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string reloadingPoint {
            get {
                return this.reloadingPointField;
            }
            set {
                this.reloadingPointField = value;
                this.RaisePropertyChanged("reloadingPoint");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string postOffice {
            get {
                return this.postOfficeField;
            }
            set {
                this.postOfficeField = value;
                this.RaisePropertyChanged("postOffice");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string deliveryRegion {
            get {
                return this.deliveryRegionField;
            }
            set {
                this.deliveryRegionField = value;
                this.RaisePropertyChanged("deliveryRegion");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://e-nadawca.poczta-polska.pl")]
    public partial class wspolrzednaGeograficznaType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private float decField;
        
        private bool decFieldSpecified;
        
        private int stopienField;
        
        private bool stopienFieldSpecified;
        
        private int minutaField;
        
        private bool minutaFieldSpecified;
        
        private float sekundaField;
        
        private bool sekundaFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public float dec {
            get {
                return this.decField;
            }
            set {
                this.decField = value;
                this.RaisePropertyChanged("dec");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool decSpecified {
            get {
                return this.decFieldSpecified;
            }
            set {
                this.decFieldSpecified = value;
                this.RaisePropertyChanged("decSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int stopien {
            get {
                return this.stopienField;
            }
            set {
                this.stopienField = value;
                this.RaisePropertyChanged("stopien");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool stopienSpecified {
            get {
                return this.stopienFieldSpecified;
            }
            set {
                this.stopienFieldSpecified = value;
                this.RaisePropertyChanged("stopienSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int minuta {
            get {
                return this.minutaField;
            }
            set {
                this.minutaField = value;
                this.RaisePropertyChanged("minuta");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool minutaSpecified {
            get {
                return this.minutaFieldSpecified;
            }
            set {
                this.minutaFieldSpecified = value;
                this.RaisePropertyChanged("minutaSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public float sekunda {
            get {
                return this.sekundaField;
            }
            set {
                this.sekundaField = value;
                this.RaisePropertyChanged("sekunda");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sekundaSpecified {
            get {
                return this.sekundaFieldSpecified;
            }
            set {
                this.sekundaFieldSpecified = value;
                this.RaisePropertyChanged("sekundaSpecified");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://e-nadawca.poczta-polska.pl")]
    public partial class lokalizacjaGeograficznaType : object, System.ComponentModel.INotifyPropertyChanged {
        
        private wspolrzednaGeograficznaType dlugoscField;
        
        private wspolrzednaGeograficznaType szerokoscField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public wspolrzednaGeograficznaType dlugosc {
            get {
                return this.dlugoscField;
            }
            set {
                this.dlugoscField = value;
                this.RaisePropertyChanged("dlugosc");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public wspolrzednaGeograficznaType szerokosc {
            get {
                return this.szerokoscField;
            }
            set {
                this.szerokoscField = value;
                this.RaisePropertyChanged("szerokosc");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}

#pragma warning restore 1591
