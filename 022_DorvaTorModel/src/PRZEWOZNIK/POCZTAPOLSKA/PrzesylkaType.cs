namespace DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA {
    using System.Xml.Serialization;
    using System;

    using System.Xml.Schema;
    using System.Xml;
    using System.ComponentModel;

    using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
    using DorvaTor.ModelSTD.COMMON.ENUMS;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    public class PrzesylkaType : System.ComponentModel.INotifyPropertyChanged {
        
        private string guidField;
        
        private string pakietGuidField;
        
        private string opakowanieGuidField;
        
        private string opisField;

        private MetodaEksportuEnum metodaField;

        private string numerTransakcjiOdbioruField;


        public PrzesylkaType() {
        }

        public string guid {
            get {
                return this.guidField;
            }
            set {
                string oldValue = this.guidField;
                if ((string.Equals(oldValue, value) != true)) {
                    this.guidField = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("guid"));
                }
            }
        }
        

        public string pakietGuid {
            get {
                return this.pakietGuidField;
            }
            set {
                string oldValue = this.pakietGuidField;
                if ((string.Equals(oldValue, value) != true)) {
                    this.pakietGuidField = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("pakietGuid"));
                }
            }
        }
        

        public string opakowanieGuid {
            get {
                return this.opakowanieGuidField;
            }
            set {
                string oldValue = this.opakowanieGuidField;
                if ((string.Equals(oldValue, value) != true)) {
                    this.opakowanieGuidField = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("opakowanieGuid"));
                }
            }
        }
        

        public string opis {
            get {
                return this.opisField;
            }
            set {
                string oldValue = this.opisField;
                if ((string.Equals(oldValue, value) != true)) {
                    this.opisField = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("opis"));
                }
            }
        }

        public MetodaEksportuEnum Metoda {
            get {
                return this.metodaField;
            }
            set {
                MetodaEksportuEnum oldValue = this.metodaField;
                if ((oldValue.Equals(value) != true)) {
                    this.metodaField = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("Metoda"));
                }
            }
        }

        public string NumerTransakcjiOdbioru {
            get {
                return this.numerTransakcjiOdbioruField;
            }
            set {
                string oldValue = this.numerTransakcjiOdbioruField;
                if ((string.Equals(oldValue, value) != true)) {
                    this.numerTransakcjiOdbioruField = value;
                    this.OnPropertyChanged(new PropertyChangedEventArgs("NumerTransakcjiOdbioru"));
                }
            }
        }

        public virtual AdresPoczty GetAdres() {
            throw new System.NotImplementedException("Nieprawidłowe przykrycie metody pobierania adresu z obiektu 'PrzesylkaType;");
        }

        [field: NonSerializedAttribute()]
        [field: System.Xml.Serialization.XmlIgnoreAttribute()]
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string nazwaWlasciwosci) => OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nazwaWlasciwosci));

        protected void RaisePropertyChanged(string nazwaWlasciwosci) => OnPropertyChanged(nazwaWlasciwosci);

        protected void OnPropertyChanged(System.ComponentModel.PropertyChangedEventArgs eventArgs) {
            System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
            if ((handler != null)) {
                handler(this, eventArgs);
            }
        }
    }
}
