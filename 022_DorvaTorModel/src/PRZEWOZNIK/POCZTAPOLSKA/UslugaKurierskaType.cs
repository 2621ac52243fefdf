namespace DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA {
    using System;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.ComponentModel;
    using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="UslugaKurierskaType", Namespace="http://schemas.poczta-polska.pl/common")]
    public class UslugaKurierskaType : PrzesylkaRejestrowanaType {
        
        private PobranieType pobranieField;
        
        private OdbiorPrzesylkiOdNadawcyType odbiorPrzesylkiOdNadawcyField;
        
        private PotwierdzenieDoreczeniaType potwierdzenieDoreczeniaField;
        
        private object[] itemsField;
        
        private PotwierdzenieOdbioruKurierskaType potwierdzenieOdbioruField;
        
        private UbezpieczenieType ubezpieczenieField;
        
        private ZwrotDokumentowKurierskaType zwrotDokumentowField;
        
        private DoreczenieUslugaKurierskaType doreczenieField;
        
        private RodzajeEpoPoczty epoField;
        
        private int masaField;
        
        private bool masaSpecifiedField;
        
        private int wartoscField;
        
        private bool ponadgabarytField;
        
        private string zawartoscField;
        
        private bool sprawdzenieZawartosciPrzesylkiPrzezOdbiorceField;
        
        private bool ostroznieField;
        
        private UiszczaOplateType uiszczaOplateField;
        
        private TerminKurierskaType terminField;
        
        private OpakowanieKurierskaType opakowanieField;
        
        private string numerPrzesylkiKlientaField;
        
        private string numerTransakcjiOdbioruField;

        public UslugaKurierskaType() {
            this.pobranie = new PobranieType();
            this.odbiorPrzesylkiOdNadawcy = new OdbiorPrzesylkiOdNadawcyType();
        }

        public PobranieType pobranie {
            get {
                return this.pobranieField;
            }
            set {
                PobranieType oldValue = this.pobranieField;
                if ((object.Equals(oldValue, value) != true)) {
                    this.pobranieField = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("pobranie"));
                }
            }
        }
        
        public OdbiorPrzesylkiOdNadawcyType odbiorPrzesylkiOdNadawcy {
            get {
                return this.odbiorPrzesylkiOdNadawcyField;
            }
            set {
                OdbiorPrzesylkiOdNadawcyType oldValue = this.odbiorPrzesylkiOdNadawcyField;
                if ((object.Equals(oldValue, value) != true)) {
                    this.odbiorPrzesylkiOdNadawcyField = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("odbiorPrzesylkiOdNadawcy"));
                }
            }
        }
        
        public PotwierdzenieDoreczeniaType potwierdzenieDoreczenia {
            get {
                return this.potwierdzenieDoreczeniaField;
            }
            set {
                PotwierdzenieDoreczeniaType oldValue = this.potwierdzenieDoreczeniaField;
                if ((object.Equals(oldValue, value) != true)) {
                    this.potwierdzenieDoreczeniaField = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("potwierdzenieDoreczenia"));
                }
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("doRakWlasnych", typeof(object))]
        [System.Xml.Serialization.XmlElementAttribute("po17", typeof(object))]
        [System.Xml.Serialization.XmlElementAttribute("wGodzinachOd20Do7", typeof(object))]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                object[] oldValue = this.itemsField;
                if ((object.Equals(oldValue, value) != true)) {
                    this.itemsField = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("Items"));
                }
            }
        }
        
        public PotwierdzenieOdbioruKurierskaType potwierdzenieOdbioru {
            get {
                return this.potwierdzenieOdbioruField;
            }
            set {
                PotwierdzenieOdbioruKurierskaType oldValue = this.potwierdzenieOdbioruField;
                if ((object.Equals(oldValue, value) != true)) {
                    this.potwierdzenieOdbioruField = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("potwierdzenieOdbioru"));
                }
            }
        }
        
        public UbezpieczenieType ubezpieczenie {
            get {
                return this.ubezpieczenieField;
            }
            set {
                UbezpieczenieType oldValue = this.ubezpieczenieField;
                if ((object.Equals(oldValue, value) != true)) {
                    this.ubezpieczenieField = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("ubezpieczenie"));
                }
            }
        }
        
        public ZwrotDokumentowKurierskaType zwrotDokumentow {
            get {
                return this.zwrotDokumentowField;
            }
            set {
                ZwrotDokumentowKurierskaType oldValue = this.zwrotDokumentowField;
                if ((object.Equals(oldValue, value) != true)) {
                    this.zwrotDokumentowField = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("zwrotDokumentow"));
                }
            }
        }
        
        public DoreczenieUslugaKurierskaType doreczenie {
            get {
                return this.doreczenieField;
            }
            set {
                DoreczenieUslugaKurierskaType oldValue = this.doreczenieField;
                if ((object.Equals(oldValue, value) != true)) {
                    this.doreczenieField = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("doreczenie"));
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public RodzajeEpoPoczty epo {
            get {
                return this.epoField;
            }
            set {
                RodzajeEpoPoczty oldValue = this.epoField;
                if ((oldValue.Equals(value) != true)) {
                    this.epoField = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("epo"));
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int masa {
            get {
                return this.masaField;
            }
            set {
                int oldValue = this.masaField;
                if ((oldValue.Equals(value) != true)) {
                    this.masaField = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("masa"));
                }
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool masaSpecified {
            get {
                return this.masaSpecifiedField;
            }
            set {
                bool oldValue = this.masaSpecifiedField;
                if ((oldValue.Equals(value) != true)) {
                    this.masaSpecifiedField = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("masaSpecified"));
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public int wartosc {
            get {
                return this.wartoscField;
            }
            set {
                int oldValue = this.wartoscField;
                if ((oldValue.Equals(value) != true)) {
                    this.wartoscField = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("wartosc"));
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool ponadgabaryt {
            get {
                return this.ponadgabarytField;
            }
            set {
                bool oldValue = this.ponadgabarytField;
                if ((oldValue.Equals(value) != true)) {
                    this.ponadgabarytField = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("ponadgabaryt"));
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string zawartosc {
            get {
                return this.zawartoscField;
            }
            set {
                string oldValue = this.zawartoscField;
                if ((string.Equals(oldValue, value) != true)) {
                    this.zawartoscField = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("zawartosc"));
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool sprawdzenieZawartosciPrzesylkiPrzezOdbiorce {
            get {
                return this.sprawdzenieZawartosciPrzesylkiPrzezOdbiorceField;
            }
            set {
                bool oldValue = this.sprawdzenieZawartosciPrzesylkiPrzezOdbiorceField;
                if ((oldValue.Equals(value) != true)) {
                    this.sprawdzenieZawartosciPrzesylkiPrzezOdbiorceField = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("sprawdzenieZawartosciPrzesylkiPrzezOdbiorce"));
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool ostroznie {
            get {
                return this.ostroznieField;
            }
            set {
                bool oldValue = this.ostroznieField;
                if ((oldValue.Equals(value) != true)) {
                    this.ostroznieField = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("ostroznie"));
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public UiszczaOplateType uiszczaOplate {
            get {
                return this.uiszczaOplateField;
            }
            set {
                UiszczaOplateType oldValue = this.uiszczaOplateField;
                if ((oldValue.Equals(value) != true)) {
                    this.uiszczaOplateField = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("uiszczaOplate"));
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public TerminKurierskaType termin {
            get {
                return this.terminField;
            }
            set {
                TerminKurierskaType oldValue = this.terminField;
                if ((oldValue.Equals(value) != true)) {
                    this.terminField = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("termin"));
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public OpakowanieKurierskaType opakowanie {
            get {
                return this.opakowanieField;
            }
            set {
                OpakowanieKurierskaType oldValue = this.opakowanieField;
                if ((oldValue.Equals(value) != true)) {
                    this.opakowanieField = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("opakowanie"));
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string numerPrzesylkiKlienta {
            get {
                return this.numerPrzesylkiKlientaField;
            }
            set {
                string oldValue = this.numerPrzesylkiKlientaField;
                if ((string.Equals(oldValue, value) != true)) {
                    this.numerPrzesylkiKlientaField = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("numerPrzesylkiKlienta"));
                }
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string numerTransakcjiOdbioru {
            get {
                return this.numerTransakcjiOdbioruField;
            }
            set {
                string oldValue = this.numerTransakcjiOdbioruField;
                if ((string.Equals(oldValue, value) != true)) {
                    this.numerTransakcjiOdbioruField = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("numerTransakcjiOdbioru"));
                }
            }
        }


        public override AdresPoczty GetAdres() {
            return this.adres;
        }
    }
}
