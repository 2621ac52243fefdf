namespace DorvaTor.External.PocztaPolska.ENadawcaService {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://e-nadawca.poczta-polska.pl")]
    public class przesylkaEZwrotPaczkaType : przesylkaRejestrowanaType {
        
        private int idSklepEZwrotField;

        private bool idSklepEZwrotFieldSpecified;

        private string numerNadaniaZwrotField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public int idSklepEZwrot {
            get {
                return this.idSklepEZwrotField;
            }
            set {
                this.idSklepEZwrotField = value;
                RaisePropertyChanged("idSklepEZwrot");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool idSklepEZwrotSpecified {
            get {
                return this.idSklepEZwrotFieldSpecified;
            }
            set {
                this.idSklepEZwrotFieldSpecified = value;
                RaisePropertyChanged("idSklepEZwrotSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string numerNadaniaZwrot {
            get {
                return this.numerNadaniaZwrotField;
            }
            set {
                this.numerNadaniaZwrotField = value;
                RaisePropertyChanged("numerNadaniaZwrot");
            }
        }
    }
}
