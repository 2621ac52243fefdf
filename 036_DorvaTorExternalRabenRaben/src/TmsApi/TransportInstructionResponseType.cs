using System.Xml.Serialization;

namespace DorvaTor.External.Raben.Raben.TmsApi
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:gs1:ecom:transport_instruction_response:xsd:3")]
    public class TransportInstructionResponseType : object, System.ComponentModel.INotifyPropertyChanged {

        private TransportInstructionResponseTypeCode responseTypeField;

        private TransportInstructionShipmentType[] transportInstructionShipmentField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public TransportInstructionResponseTypeCode responseType {
            get {
                return this.responseTypeField;
            }
            set {
                this.responseTypeField = value;
                this.RaisePropertyChanged("responseType");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("transportInstructionShipment", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public TransportInstructionShipmentType[] transportInstructionShipment {
            get {
                return this.transportInstructionShipmentField;
            }
            set {
                this.transportInstructionShipmentField = value;
                this.RaisePropertyChanged("transportInstructionShipment");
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
