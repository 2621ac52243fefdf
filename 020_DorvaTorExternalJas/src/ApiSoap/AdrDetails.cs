namespace DorvaTor.External.Jas.ApiSoap
{
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AdrDetails", Namespace="http://web.jasfgb.com.pl/")]
    internal class AdrDetails : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private int AdrIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NrUNField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NazwaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string KlasaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string KodKlasyfikacyjnyField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string GrupaPakowaniaField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NalepkiField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PrzepisySzczegolneField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IlosciOgraniczoneField;
        
        private System.Nullable<int> KategoriaTransportowaField;
        
        private System.Nullable<int> MaksIloscField;
        
        private System.Nullable<int> MnoznikField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NumerRozpzagrField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string UwagiField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OpisField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NazwaAngField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string KodTunelField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PrzepisySzcz1Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PrzepisySzcz2Field;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PrzepisySzcz3Field;
        
        private System.Nullable<int> ArchiwumField;
        
        private System.Nullable<int> ZablokowanyField;
        
        private System.Nullable<int> TypIloscOblField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RodzajMasyField;

        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        internal int AdrID {
            get {
                return this.AdrIDField;
            }
            set {
                if ((this.AdrIDField.Equals(value) != true)) {
                    this.AdrIDField = value;
                    this.RaisePropertyChanged("AdrID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        internal string NrUN {
            get {
                return this.NrUNField;
            }
            set {
                if ((object.ReferenceEquals(this.NrUNField, value) != true)) {
                    this.NrUNField = value;
                    this.RaisePropertyChanged("NrUN");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        internal string Nazwa {
            get {
                return this.NazwaField;
            }
            set {
                if ((object.ReferenceEquals(this.NazwaField, value) != true)) {
                    this.NazwaField = value;
                    this.RaisePropertyChanged("Nazwa");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        internal string Klasa {
            get {
                return this.KlasaField;
            }
            set {
                if ((object.ReferenceEquals(this.KlasaField, value) != true)) {
                    this.KlasaField = value;
                    this.RaisePropertyChanged("Klasa");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        internal string KodKlasyfikacyjny {
            get {
                return this.KodKlasyfikacyjnyField;
            }
            set {
                if ((object.ReferenceEquals(this.KodKlasyfikacyjnyField, value) != true)) {
                    this.KodKlasyfikacyjnyField = value;
                    this.RaisePropertyChanged("KodKlasyfikacyjny");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        internal string GrupaPakowania {
            get {
                return this.GrupaPakowaniaField;
            }
            set {
                if ((object.ReferenceEquals(this.GrupaPakowaniaField, value) != true)) {
                    this.GrupaPakowaniaField = value;
                    this.RaisePropertyChanged("GrupaPakowania");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        internal string Nalepki {
            get {
                return this.NalepkiField;
            }
            set {
                if ((object.ReferenceEquals(this.NalepkiField, value) != true)) {
                    this.NalepkiField = value;
                    this.RaisePropertyChanged("Nalepki");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        internal string PrzepisySzczegolne {
            get {
                return this.PrzepisySzczegolneField;
            }
            set {
                if ((object.ReferenceEquals(this.PrzepisySzczegolneField, value) != true)) {
                    this.PrzepisySzczegolneField = value;
                    this.RaisePropertyChanged("PrzepisySzczegolne");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        internal string IlosciOgraniczone {
            get {
                return this.IlosciOgraniczoneField;
            }
            set {
                if ((object.ReferenceEquals(this.IlosciOgraniczoneField, value) != true)) {
                    this.IlosciOgraniczoneField = value;
                    this.RaisePropertyChanged("IlosciOgraniczone");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=9)]
        internal System.Nullable<int> KategoriaTransportowa {
            get {
                return this.KategoriaTransportowaField;
            }
            set {
                if ((this.KategoriaTransportowaField.Equals(value) != true)) {
                    this.KategoriaTransportowaField = value;
                    this.RaisePropertyChanged("KategoriaTransportowa");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=10)]
        internal System.Nullable<int> MaksIlosc {
            get {
                return this.MaksIloscField;
            }
            set {
                if ((this.MaksIloscField.Equals(value) != true)) {
                    this.MaksIloscField = value;
                    this.RaisePropertyChanged("MaksIlosc");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=11)]
        internal System.Nullable<int> Mnoznik {
            get {
                return this.MnoznikField;
            }
            set {
                if ((this.MnoznikField.Equals(value) != true)) {
                    this.MnoznikField = value;
                    this.RaisePropertyChanged("Mnoznik");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=12)]
        internal string NumerRozpzagr {
            get {
                return this.NumerRozpzagrField;
            }
            set {
                if ((object.ReferenceEquals(this.NumerRozpzagrField, value) != true)) {
                    this.NumerRozpzagrField = value;
                    this.RaisePropertyChanged("NumerRozpzagr");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=13)]
        internal string Uwagi {
            get {
                return this.UwagiField;
            }
            set {
                if ((object.ReferenceEquals(this.UwagiField, value) != true)) {
                    this.UwagiField = value;
                    this.RaisePropertyChanged("Uwagi");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=14)]
        internal string Opis {
            get {
                return this.OpisField;
            }
            set {
                if ((object.ReferenceEquals(this.OpisField, value) != true)) {
                    this.OpisField = value;
                    this.RaisePropertyChanged("Opis");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=15)]
        internal string NazwaAng {
            get {
                return this.NazwaAngField;
            }
            set {
                if ((object.ReferenceEquals(this.NazwaAngField, value) != true)) {
                    this.NazwaAngField = value;
                    this.RaisePropertyChanged("NazwaAng");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=16)]
        internal string KodTunel {
            get {
                return this.KodTunelField;
            }
            set {
                if ((object.ReferenceEquals(this.KodTunelField, value) != true)) {
                    this.KodTunelField = value;
                    this.RaisePropertyChanged("KodTunel");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=17)]
        internal string PrzepisySzcz1 {
            get {
                return this.PrzepisySzcz1Field;
            }
            set {
                if ((object.ReferenceEquals(this.PrzepisySzcz1Field, value) != true)) {
                    this.PrzepisySzcz1Field = value;
                    this.RaisePropertyChanged("PrzepisySzcz1");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=18)]
        internal string PrzepisySzcz2 {
            get {
                return this.PrzepisySzcz2Field;
            }
            set {
                if ((object.ReferenceEquals(this.PrzepisySzcz2Field, value) != true)) {
                    this.PrzepisySzcz2Field = value;
                    this.RaisePropertyChanged("PrzepisySzcz2");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=19)]
        internal string PrzepisySzcz3 {
            get {
                return this.PrzepisySzcz3Field;
            }
            set {
                if ((object.ReferenceEquals(this.PrzepisySzcz3Field, value) != true)) {
                    this.PrzepisySzcz3Field = value;
                    this.RaisePropertyChanged("PrzepisySzcz3");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=20)]
        internal System.Nullable<int> Archiwum {
            get {
                return this.ArchiwumField;
            }
            set {
                if ((this.ArchiwumField.Equals(value) != true)) {
                    this.ArchiwumField = value;
                    this.RaisePropertyChanged("Archiwum");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=21)]
        internal System.Nullable<int> Zablokowany {
            get {
                return this.ZablokowanyField;
            }
            set {
                if ((this.ZablokowanyField.Equals(value) != true)) {
                    this.ZablokowanyField = value;
                    this.RaisePropertyChanged("Zablokowany");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true, Order=22)]
        internal System.Nullable<int> TypIloscObl {
            get {
                return this.TypIloscOblField;
            }
            set {
                if ((this.TypIloscOblField.Equals(value) != true)) {
                    this.TypIloscOblField = value;
                    this.RaisePropertyChanged("TypIloscObl");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=23)]
        internal string RodzajMasy {
            get {
                return this.RodzajMasyField;
            }
            set {
                if ((object.ReferenceEquals(this.RodzajMasyField, value) != true)) {
                    this.RodzajMasyField = value;
                    this.RaisePropertyChanged("RodzajMasy");
                }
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
