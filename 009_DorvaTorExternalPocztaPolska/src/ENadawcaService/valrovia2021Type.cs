namespace DorvaTor.External.PocztaPolska.ENadawcaService
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(valrovia2021NaDzisType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(valrovia2021KurierType))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://e-nadawca.poczta-polska.pl")]
    public abstract partial class valrovia2021Type : przesylkaRejestrowanaType
    {

        private pobranieType pobranieField;

        private potwierdzenieEDoreczeniaType potwierdzenieDoreczeniaField;

        private potwierdzenieOdbioruValrovia2021Type potwierdzenieOdbioruField;

        private ubezpieczenieType ubezpieczenieField;

        private int masaField;

        private bool masaFieldSpecified;

        private int wartoscField;

        private bool wartoscFieldSpecified;

        private bool ostroznieField;

        private bool ostroznieFieldSpecified;

        private bool ponadgabarytField;

        private bool ponadgabarytFieldSpecified;

        private formatValrovia2021Type formatField;

        private bool formatFieldSpecified;

        private string numerPrzesylkiKlientaField;

        private zwrotDokumentowValrovia2021Enum zwrotDokumentowField;

        private bool zwrotDokumentowFieldSpecified;

        private int idDokumentyZwrotneAdresyField;

        private bool idDokumentyZwrotneAdresyFieldSpecified;

        private EPOType epoField;

        private adresType adresDlaZwrotuField;

        private bool odbiorWSoboteField;

        private bool odbiorWSoboteFieldSpecified;

        private zasadySpecjalneEnum zasadySpecjalneField;

        private bool zasadySpecjalneFieldSpecified;

        private zawartoscValrovia2021Type zawartoscField;

        private bool sprawdzenieZawartosciPrzesylkiPrzezOdbiorceField;

        private bool sprawdzenieZawartosciPrzesylkiPrzezOdbiorceFieldSpecified;

        private uiszczaOplateType uiszczaOplateField;

        private bool uiszczaOplateFieldSpecified;

        private bool doreczenieDoRakWlasnychField;

        private bool doreczenieDoRakWlasnychFieldSpecified;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        public pobranieType pobranie
        {
            get
            {
                return this.pobranieField;
            }
            set
            {
                this.pobranieField = value;
                this.RaisePropertyChanged("pobranie");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 1)]
        public potwierdzenieEDoreczeniaType potwierdzenieDoreczenia
        {
            get
            {
                return this.potwierdzenieDoreczeniaField;
            }
            set
            {
                this.potwierdzenieDoreczeniaField = value;
                this.RaisePropertyChanged("potwierdzenieDoreczenia");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 2)]
        public potwierdzenieOdbioruValrovia2021Type potwierdzenieOdbioru
        {
            get
            {
                return this.potwierdzenieOdbioruField;
            }
            set
            {
                this.potwierdzenieOdbioruField = value;
                this.RaisePropertyChanged("potwierdzenieOdbioru");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 3)]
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
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 4)]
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
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 5)]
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
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 6)]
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
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 7)]
        public bool ponadgabaryt
        {
            get
            {
                return this.ponadgabarytField;
            }
            set
            {
                this.ponadgabarytField = value;
                this.RaisePropertyChanged("ponadgabaryt");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ponadgabarytSpecified
        {
            get
            {
                return this.ponadgabarytFieldSpecified;
            }
            set
            {
                this.ponadgabarytFieldSpecified = value;
                this.RaisePropertyChanged("ponadgabarytSpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 8)]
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

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool formatSpecified
        {
            get
            {
                return this.formatFieldSpecified;
            }
            set
            {
                this.formatFieldSpecified = value;
                this.RaisePropertyChanged("formatSpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 9)]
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
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 10)]
        public zwrotDokumentowValrovia2021Enum zwrotDokumentow
        {
            get
            {
                return this.zwrotDokumentowField;
            }
            set
            {
                this.zwrotDokumentowField = value;
                this.RaisePropertyChanged("zwrotDokumentow");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool zwrotDokumentowSpecified
        {
            get
            {
                return this.zwrotDokumentowFieldSpecified;
            }
            set
            {
                this.zwrotDokumentowFieldSpecified = value;
                this.RaisePropertyChanged("zwrotDokumentowSpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 11)]
        public int idDokumentyZwrotneAdresy
        {
            get
            {
                return this.idDokumentyZwrotneAdresyField;
            }
            set
            {
                this.idDokumentyZwrotneAdresyField = value;
                this.RaisePropertyChanged("idDokumentyZwrotneAdresy");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool idDokumentyZwrotneAdresySpecified
        {
            get
            {
                return this.idDokumentyZwrotneAdresyFieldSpecified;
            }
            set
            {
                this.idDokumentyZwrotneAdresyFieldSpecified = value;
                this.RaisePropertyChanged("idDokumentyZwrotneAdresySpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 12)]
        public EPOType epo
        {
            get
            {
                return this.epoField;
            }
            set
            {
                this.epoField = value;
                this.RaisePropertyChanged("epo");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 13)]
        public adresType adresDlaZwrotu
        {
            get
            {
                return this.adresDlaZwrotuField;
            }
            set
            {
                this.adresDlaZwrotuField = value;
                this.RaisePropertyChanged("adresDlaZwrotu");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 14)]
        public bool odbiorWSobote
        {
            get
            {
                return this.odbiorWSoboteField;
            }
            set
            {
                this.odbiorWSoboteField = value;
                this.RaisePropertyChanged("odbiorWSobote");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool odbiorWSoboteSpecified
        {
            get
            {
                return this.odbiorWSoboteFieldSpecified;
            }
            set
            {
                this.odbiorWSoboteFieldSpecified = value;
                this.RaisePropertyChanged("odbiorWSoboteSpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 15)]
        public zasadySpecjalneEnum zasadySpecjalne
        {
            get
            {
                return this.zasadySpecjalneField;
            }
            set
            {
                this.zasadySpecjalneField = value;
                this.RaisePropertyChanged("zasadySpecjalne");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool zasadySpecjalneSpecified
        {
            get
            {
                return this.zasadySpecjalneFieldSpecified;
            }
            set
            {
                this.zasadySpecjalneFieldSpecified = value;
                this.RaisePropertyChanged("zasadySpecjalneSpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 16)]
        public zawartoscValrovia2021Type zawartosc
        {
            get
            {
                return this.zawartoscField;
            }
            set
            {
                this.zawartoscField = value;
                this.RaisePropertyChanged("zawartosc");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 17)]
        public bool sprawdzenieZawartosciPrzesylkiPrzezOdbiorce
        {
            get
            {
                return this.sprawdzenieZawartosciPrzesylkiPrzezOdbiorceField;
            }
            set
            {
                this.sprawdzenieZawartosciPrzesylkiPrzezOdbiorceField = value;
                this.RaisePropertyChanged("sprawdzenieZawartosciPrzesylkiPrzezOdbiorce");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool sprawdzenieZawartosciPrzesylkiPrzezOdbiorceSpecified
        {
            get
            {
                return this.sprawdzenieZawartosciPrzesylkiPrzezOdbiorceFieldSpecified;
            }
            set
            {
                this.sprawdzenieZawartosciPrzesylkiPrzezOdbiorceFieldSpecified = value;
                this.RaisePropertyChanged("sprawdzenieZawartosciPrzesylkiPrzezOdbiorceSpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 18)]
        public uiszczaOplateType uiszczaOplate
        {
            get
            {
                return this.uiszczaOplateField;
            }
            set
            {
                this.uiszczaOplateField = value;
                this.RaisePropertyChanged("uiszczaOplate");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool uiszczaOplateSpecified
        {
            get
            {
                return this.uiszczaOplateFieldSpecified;
            }
            set
            {
                this.uiszczaOplateFieldSpecified = value;
                this.RaisePropertyChanged("uiszczaOplateSpecified");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 19)]
        public bool doreczenieDoRakWlasnych
        {
            get
            {
                return this.doreczenieDoRakWlasnychField;
            }
            set
            {
                this.doreczenieDoRakWlasnychField = value;
                this.RaisePropertyChanged("doreczenieDoRakWlasnych");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool doreczenieDoRakWlasnychSpecified
        {
            get
            {
                return this.doreczenieDoRakWlasnychFieldSpecified;
            }
            set
            {
                this.doreczenieDoRakWlasnychFieldSpecified = value;
                this.RaisePropertyChanged("doreczenieDoRakWlasnychSpecified");
            }
        }
    }
}
