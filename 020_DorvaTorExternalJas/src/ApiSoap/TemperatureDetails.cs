namespace DorvaTor.External.Jas.ApiSoap
{
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TemperatureDetails", Namespace="http://web.jasfgb.com.pl/")]
    internal class TemperatureDetails : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;

        private int TemperatureIDField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TemperatureDescField;

        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TemperatureValueField;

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
        internal int TemperatureID {
            get {
                return this.TemperatureIDField;
            }
            set {
                if ((this.TemperatureIDField.Equals(value) != true)) {
                    this.TemperatureIDField = value;
                    this.RaisePropertyChanged("TemperatureID");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        internal string TemperatureDesc {
            get {
                return this.TemperatureDescField;
            }
            set {
                if ((object.ReferenceEquals(this.TemperatureDescField, value) != true)) {
                    this.TemperatureDescField = value;
                    this.RaisePropertyChanged("TemperatureDesc");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        internal string TemperatureValue {
            get {
                return this.TemperatureValueField;
            }
            set {
                if ((object.ReferenceEquals(this.TemperatureValueField, value) != true)) {
                    this.TemperatureValueField = value;
                    this.RaisePropertyChanged("TemperatureValue");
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
