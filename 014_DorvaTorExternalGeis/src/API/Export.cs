namespace DorvaTor.External.Geis.API {
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name = "Export", Namespace = "http://schemas.datacontract.org/2004/07/GService.Manager")]
    internal class Export : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        [System.NonSerializedAttribute()]
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Collections.Generic.List<string> MergedPackNumbersField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PackNumberField;
        
        
        [System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal System.Collections.Generic.List<string> MergedPackNumbers {
            get {
                return this.MergedPackNumbersField;
            }
            set {
                if ((object.ReferenceEquals(this.MergedPackNumbersField, value) != true)) {
                    this.MergedPackNumbersField = value;
                    this.RaisePropertyChanged("MergedPackNumbers");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        internal string PackNumber {
            get {
                return this.PackNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.PackNumberField, value) != true)) {
                    this.PackNumberField = value;
                    this.RaisePropertyChanged("PackNumber");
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
