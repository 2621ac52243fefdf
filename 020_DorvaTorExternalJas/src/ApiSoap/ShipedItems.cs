namespace DorvaTor.External.Jas.ApiSoap
{
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ShipedItems", Namespace="http://web.jasfgb.com.pl/")]
    internal class ShipedItems : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private int ShipmentIDField;
        
        private int TransportIDField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WayBillNoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DriverNameImieField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DriverNameNazwiskoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DriverNameNrDowoduField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DriverNameTelefonField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TruckPlatesNoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TrailerPlatesNoField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MonitoryNoteField;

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
        internal int ShipmentID {
            get {
                return this.ShipmentIDField;
            }
            set {
                if ((this.ShipmentIDField.Equals(value) != true)) {
                    this.ShipmentIDField = value;
                    this.RaisePropertyChanged("ShipmentID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(IsRequired=true)]
        internal int TransportID {
            get {
                return this.TransportIDField;
            }
            set {
                if ((this.TransportIDField.Equals(value) != true)) {
                    this.TransportIDField = value;
                    this.RaisePropertyChanged("TransportID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        internal string WayBillNo {
            get {
                return this.WayBillNoField;
            }
            set {
                if ((object.ReferenceEquals(this.WayBillNoField, value) != true)) {
                    this.WayBillNoField = value;
                    this.RaisePropertyChanged("WayBillNo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=3)]
        internal string DriverNameImie {
            get {
                return this.DriverNameImieField;
            }
            set {
                if ((object.ReferenceEquals(this.DriverNameImieField, value) != true)) {
                    this.DriverNameImieField = value;
                    this.RaisePropertyChanged("DriverNameImie");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        internal string DriverNameNazwisko {
            get {
                return this.DriverNameNazwiskoField;
            }
            set {
                if ((object.ReferenceEquals(this.DriverNameNazwiskoField, value) != true)) {
                    this.DriverNameNazwiskoField = value;
                    this.RaisePropertyChanged("DriverNameNazwisko");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        internal string DriverNameNrDowodu {
            get {
                return this.DriverNameNrDowoduField;
            }
            set {
                if ((object.ReferenceEquals(this.DriverNameNrDowoduField, value) != true)) {
                    this.DriverNameNrDowoduField = value;
                    this.RaisePropertyChanged("DriverNameNrDowodu");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=6)]
        internal string DriverNameTelefon {
            get {
                return this.DriverNameTelefonField;
            }
            set {
                if ((object.ReferenceEquals(this.DriverNameTelefonField, value) != true)) {
                    this.DriverNameTelefonField = value;
                    this.RaisePropertyChanged("DriverNameTelefon");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=7)]
        internal string TruckPlatesNo {
            get {
                return this.TruckPlatesNoField;
            }
            set {
                if ((object.ReferenceEquals(this.TruckPlatesNoField, value) != true)) {
                    this.TruckPlatesNoField = value;
                    this.RaisePropertyChanged("TruckPlatesNo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=8)]
        internal string TrailerPlatesNo {
            get {
                return this.TrailerPlatesNoField;
            }
            set {
                if ((object.ReferenceEquals(this.TrailerPlatesNoField, value) != true)) {
                    this.TrailerPlatesNoField = value;
                    this.RaisePropertyChanged("TrailerPlatesNo");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=9)]
        internal string MonitoryNote {
            get {
                return this.MonitoryNoteField;
            }
            set {
                if ((object.ReferenceEquals(this.MonitoryNoteField, value) != true)) {
                    this.MonitoryNoteField = value;
                    this.RaisePropertyChanged("MonitoryNote");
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
