namespace DorvaTor.External.PocztaPolska.ENadawcaService
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(przesylkaEZwrotValrovia2021Type))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(valrovia2021Type))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(valrovia2021NaDzisType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(valrovia2021KurierType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(listWartosciowyKrajowyType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(przesylkaEZwrotPaczkaType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(przesylkaEZwrotValroviaType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(globalExpresType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(uslugaKurierskaType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(uslugaPaczkowaType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(przesylkaPaletowaType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(EMSType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(przesylkaNierejestrowanaZNumeremType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(przesylkaFirmowaPoleconaType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(paczkaZagranicznaPremiumType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(paczkaZagranicznaType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(przesylkaBiznesowaPlusType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(przesylkaBiznesowaType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(przesylkaZadeklarowanaWartoscZagranicznaType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(przesylkaPoleconaZagranicznaType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(przesylkaListowaZadeklarowanaWartoscType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(przesylkaHandlowaType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(przesylkaPoleconaKrajowaType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(paczkaPocztowaType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(valroviaKrajowyType))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://e-nadawca.poczta-polska.pl")]
    public abstract partial class przesylkaRejestrowanaType : przesylkaType
    {

        private adresType adresField;

        private adresType nadawcaField;

        private relatedToAllegroType relatedToAllegroField;

        private string numerNadaniaField;

        private string sygnaturaField;

        private string terminSprawyField;

        private string rodzajField;

        private bool weryfikacjaPlatnosciField;

        private bool weryfikacjaPlatnosciFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        public adresType adres
        {
            get
            {
                return this.adresField;
            }
            set
            {
                this.adresField = value;
                this.RaisePropertyChanged("adres");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 1)]
        public adresType nadawca
        {
            get
            {
                return this.nadawcaField;
            }
            set
            {
                this.nadawcaField = value;
                this.RaisePropertyChanged("nadawca");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 2)]
        public relatedToAllegroType relatedToAllegro
        {
            get
            {
                return this.relatedToAllegroField;
            }
            set
            {
                this.relatedToAllegroField = value;
                this.RaisePropertyChanged("relatedToAllegro");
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
        public string sygnatura
        {
            get
            {
                return this.sygnaturaField;
            }
            set
            {
                this.sygnaturaField = value;
                this.RaisePropertyChanged("sygnatura");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string terminSprawy
        {
            get
            {
                return this.terminSprawyField;
            }
            set
            {
                this.terminSprawyField = value;
                this.RaisePropertyChanged("terminSprawy");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string rodzaj
        {
            get
            {
                return this.rodzajField;
            }
            set
            {
                this.rodzajField = value;
                this.RaisePropertyChanged("rodzaj");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool weryfikacjaPlatnosci
        {
            get
            {
                return this.weryfikacjaPlatnosciField;
            }
            set
            {
                this.weryfikacjaPlatnosciField = value;
                this.RaisePropertyChanged("weryfikacjaPlatnosci");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool weryfikacjaPlatnosciSpecified
        {
            get
            {
                return this.weryfikacjaPlatnosciFieldSpecified;
            }
            set
            {
                this.weryfikacjaPlatnosciFieldSpecified = value;
                this.RaisePropertyChanged("weryfikacjaPlatnosciSpecified");
            }
        }
    }
}
