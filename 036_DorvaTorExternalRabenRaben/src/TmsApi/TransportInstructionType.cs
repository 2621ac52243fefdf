using System.Xml.Serialization;

namespace DorvaTor.External.Raben.Raben.TmsApi
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:gs1:ecom:transport_instruction:xsd:3")]
    public class TransportInstructionType : DocumentType {

        private TransportInstructionFunctionEnumerationType transportInstructionFunctionField;

        private DocumentReferenceType transportInstructionIdentificationField;

        private TransactionalPartyType logisticServicesBuyerField;

        private TransportInstructionShipmentType[] transportInstructionShipmentField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public TransportInstructionFunctionEnumerationType transportInstructionFunction {
            get {
                return this.transportInstructionFunctionField;
            }
            set {
                this.transportInstructionFunctionField = value;
                this.RaisePropertyChanged("transportInstructionFunction");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public DocumentReferenceType transportInstructionIdentification {
            get {
                return this.transportInstructionIdentificationField;
            }
            set {
                this.transportInstructionIdentificationField = value;
                this.RaisePropertyChanged("transportInstructionIdentification");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public TransactionalPartyType logisticServicesBuyer {
            get {
                return this.logisticServicesBuyerField;
            }
            set {
                this.logisticServicesBuyerField = value;
                this.RaisePropertyChanged("logisticServicesBuyer");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("transportInstructionShipment", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        public TransportInstructionShipmentType[] transportInstructionShipment {
            get {
                return this.transportInstructionShipmentField;
            }
            set {
                this.transportInstructionShipmentField = value;
                this.RaisePropertyChanged("transportInstructionShipment");
            }
        }
    }
}
