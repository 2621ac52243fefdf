using System.Xml.Serialization;

namespace DorvaTor.External.Raben.Raben.TmsApi
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:gs1:ecom:transport_instruction:xsd:3")]
    public class TransportInstructionTermsTypeLogisticService : LogisticServiceType {

        private AmountType cashOnDeliveryAmountField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public AmountType cashOnDeliveryAmount {
            get {
                return this.cashOnDeliveryAmountField;
            }
            set {
                this.cashOnDeliveryAmountField = value;
                this.RaisePropertyChanged("cashOnDeliveryAmount");
            }
        }
    }
}
