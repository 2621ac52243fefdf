namespace DorvaTor.External.PocztaPolska.ENadawcaService
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://e-nadawca.poczta-polska.pl")]
    public partial class subPrzesylkaBiznesowaType : przesylkaType
    {

        private ubezpieczenieType ubezpieczenieField;

        private string numerNadaniaField;

        private int masaField;

        private bool masaFieldSpecified;

        private gabarytBiznesowaType gabarytField;

        private bool gabarytFieldSpecified;

        private int wartoscField;

        private bool wartoscFieldSpecified;

        private bool ostroznieField;

        private bool ostroznieFieldSpecified;

        private string numerPrzesylkiKlientaField;

        private bool niestandardowaField;

        private bool niestandardowaFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        public ubezpieczenieType ubezpieczenie
        {
            get
            {
                return this.ubezpieczenieField;
            }
            set
            {
                this.ubezpieczenieField = value;
                this.RaisePropertyChanged("ubezpieczenie");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string numerNadania
        {
            get
            {
                return this.numerNadaniaField;
            }
            set
            {
                this.numerNadaniaField = value;
                this.RaisePropertyChanged("numerNadania");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int masa
        {
            get
            {
                return this.masaField;
            }
            set
            {
                this.masaField = value;
                this.RaisePropertyChanged("masa");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool masaSpecified
        {
            get
            {
                return this.masaFieldSpecified;
            }
            set
            {
                this.masaFieldSpecified = value;
                this.RaisePropertyChanged("masaSpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public gabarytBiznesowaType gabaryt
        {
            get
            {
                return this.gabarytField;
            }
            set
            {
                this.gabarytField = value;
                this.RaisePropertyChanged("gabaryt");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool gabarytSpecified
        {
            get
            {
                return this.gabarytFieldSpecified;
            }
            set
            {
                this.gabarytFieldSpecified = value;
                this.RaisePropertyChanged("gabarytSpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int wartosc
        {
            get
            {
                return this.wartoscField;
            }
            set
            {
                this.wartoscField = value;
                this.RaisePropertyChanged("wartosc");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool wartoscSpecified
        {
            get
            {
                return this.wartoscFieldSpecified;
            }
            set
            {
                this.wartoscFieldSpecified = value;
                this.RaisePropertyChanged("wartoscSpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool ostroznie
        {
            get
            {
                return this.ostroznieField;
            }
            set
            {
                this.ostroznieField = value;
                this.RaisePropertyChanged("ostroznie");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ostroznieSpecified
        {
            get
            {
                return this.ostroznieFieldSpecified;
            }
            set
            {
                this.ostroznieFieldSpecified = value;
                this.RaisePropertyChanged("ostroznieSpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string numerPrzesylkiKlienta
        {
            get
            {
                return this.numerPrzesylkiKlientaField;
            }
            set
            {
                this.numerPrzesylkiKlientaField = value;
                this.RaisePropertyChanged("numerPrzesylkiKlienta");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool niestandardowa
        {
            get
            {
                return this.niestandardowaField;
            }
            set
            {
                this.niestandardowaField = value;
                this.RaisePropertyChanged("niestandardowa");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool niestandardowaSpecified
        {
            get
            {
                return this.niestandardowaFieldSpecified;
            }
            set
            {
                this.niestandardowaFieldSpecified = value;
                this.RaisePropertyChanged("niestandardowaSpecified");
            }
        }
    }
}
