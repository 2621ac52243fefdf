using System.Xml.Serialization;

namespace DorvaTor.External.Raben.Raben.TmsApi
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:gs1:ecom:transport_status_request:xsd:3")]
    public class TransportStatusRequestShipmentType : object, System.ComponentModel.INotifyPropertyChanged {

        private AdditionalShipmentIdentificationType[] additionalShipmentIdentificationField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("additionalShipmentIdentification", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public AdditionalShipmentIdentificationType[] additionalShipmentIdentification {
            get {
                return this.additionalShipmentIdentificationField;
            }
            set {
                this.additionalShipmentIdentificationField = value;
                this.RaisePropertyChanged("additionalShipmentIdentification");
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
