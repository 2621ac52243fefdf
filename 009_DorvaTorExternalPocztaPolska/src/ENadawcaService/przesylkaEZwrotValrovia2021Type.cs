namespace DorvaTor.External.PocztaPolska.ENadawcaService
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://e-nadawca.poczta-polska.pl")]
    public partial class przesylkaEZwrotValrovia2021Type : przesylkaRejestrowanaType
    {

        private string numerNadaniaZwrotField;

        private int idSklepEZwrotField;

        private bool idSklepEZwrotFieldSpecified;

        private formatValrovia2021Type formatField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        public string numerNadaniaZwrot
        {
            get
            {
                return this.numerNadaniaZwrotField;
            }
            set
            {
                this.numerNadaniaZwrotField = value;
                this.RaisePropertyChanged("numerNadaniaZwrot");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 1)]
        public int idSklepEZwrot
        {
            get
            {
                return this.idSklepEZwrotField;
            }
            set
            {
                this.idSklepEZwrotField = value;
                this.RaisePropertyChanged("idSklepEZwrot");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool idSklepEZwrotSpecified
        {
            get
            {
                return this.idSklepEZwrotFieldSpecified;
            }
            set
            {
                this.idSklepEZwrotFieldSpecified = value;
                this.RaisePropertyChanged("idSklepEZwrotSpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 2)]
        public formatValrovia2021Type format
        {
            get
            {
                return this.formatField;
            }
            set
            {
                this.formatField = value;
                this.RaisePropertyChanged("format");
            }
        }
    }
}
