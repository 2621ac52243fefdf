namespace DorvaTor.External.PocztaPolska.ENadawcaService
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://e-nadawca.poczta-polska.pl")]
    public partial class valrovia2021NaDzisType : valrovia2021Type
    {

        private subValrovia2021NaDzisType[] subPrzesylkaField;

        private int odlegloscField;

        private bool odlegloscFieldSpecified;

        private obszarType obszarField;

        private bool obszarFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("subPrzesylka", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        public subValrovia2021NaDzisType[] subPrzesylka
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
        public int odleglosc
        {
            get
            {
                return this.odlegloscField;
            }
            set
            {
                this.odlegloscField = value;
                this.RaisePropertyChanged("odleglosc");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool odlegloscSpecified
        {
            get
            {
                return this.odlegloscFieldSpecified;
            }
            set
            {
                this.odlegloscFieldSpecified = value;
                this.RaisePropertyChanged("odlegloscSpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 2)]
        public obszarType obszar
        {
            get
            {
                return this.obszarField;
            }
            set
            {
                this.obszarField = value;
                this.RaisePropertyChanged("obszar");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool obszarSpecified
        {
            get
            {
                return this.obszarFieldSpecified;
            }
            set
            {
                this.obszarFieldSpecified = value;
                this.RaisePropertyChanged("obszarSpecified");
            }
        }
    }
}
