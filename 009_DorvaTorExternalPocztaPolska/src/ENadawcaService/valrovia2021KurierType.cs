namespace DorvaTor.External.PocztaPolska.ENadawcaService
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://e-nadawca.poczta-polska.pl")]
    public partial class valrovia2021KurierType : valrovia2021Type
    {

        private subValrovia2021KurierType[] subPrzesylkaField;

        private punktOdbioruType punktOdbioruField;

        private punktNadaniaType punktNadaniaField;

        private bool kopertaValroviaField;

        private bool kopertaValroviaFieldSpecified;

        private godzinaDoreczeniaValrovia2021Enum godzinaDoreczeniaField;

        private bool godzinaDoreczeniaFieldSpecified;

        private System.DateTime doreczenieWeWskazanymDniuField;

        private bool doreczenieWeWskazanymDniuFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("subPrzesylka", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        public subValrovia2021KurierType[] subPrzesylka
        {
            get
            {
                return this.subPrzesylkaField;
            }
            set
            {
                this.subPrzesylkaField = value;
                this.RaisePropertyChanged("subPrzesylka");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 1)]
        public punktOdbioruType punktOdbioru
        {
            get
            {
                return this.punktOdbioruField;
            }
            set
            {
                this.punktOdbioruField = value;
                this.RaisePropertyChanged("punktOdbioru");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 2)]
        public punktNadaniaType punktNadania
        {
            get
            {
                return this.punktNadaniaField;
            }
            set
            {
                this.punktNadaniaField = value;
                this.RaisePropertyChanged("punktNadania");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 3)]
        public bool kopertaValrovia
        {
            get
            {
                return this.kopertaValroviaField;
            }
            set
            {
                this.kopertaValroviaField = value;
                this.RaisePropertyChanged("kopertaValrovia");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool kopertaValroviaSpecified
        {
            get
            {
                return this.kopertaValroviaFieldSpecified;
            }
            set
            {
                this.kopertaValroviaFieldSpecified = value;
                this.RaisePropertyChanged("kopertaValroviaSpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 4)]
        public godzinaDoreczeniaValrovia2021Enum godzinaDoreczenia
        {
            get
            {
                return this.godzinaDoreczeniaField;
            }
            set
            {
                this.godzinaDoreczeniaField = value;
                this.RaisePropertyChanged("godzinaDoreczenia");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool godzinaDoreczeniaSpecified
        {
            get
            {
                return this.godzinaDoreczeniaFieldSpecified;
            }
            set
            {
                this.godzinaDoreczeniaFieldSpecified = value;
                this.RaisePropertyChanged("godzinaDoreczeniaSpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "date", Order = 5)]
        public System.DateTime doreczenieWeWskazanymDniu
        {
            get
            {
                return this.doreczenieWeWskazanymDniuField;
            }
            set
            {
                this.doreczenieWeWskazanymDniuField = value;
                this.RaisePropertyChanged("doreczenieWeWskazanymDniu");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool doreczenieWeWskazanymDniuSpecified
        {
            get
            {
                return this.doreczenieWeWskazanymDniuFieldSpecified;
            }
            set
            {
                this.doreczenieWeWskazanymDniuFieldSpecified = value;
                this.RaisePropertyChanged("doreczenieWeWskazanymDniuSpecified");
            }
        }
    }
}
