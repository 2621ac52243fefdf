using System.Xml.Serialization;

namespace DorvaTor.External.Raben.Raben.TmsApi
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:gs1:ecom:transport_instruction:xsd:3")]
    public class TransportInstructionShipmentItemType : object, System.ComponentModel.INotifyPropertyChanged {

        private string lineItemNumberField;

        private string parentLineItemNumberField;

        private TransportCargoCharacteristicsType transportCargoCharacteristicsField;

        private LogisticUnitType[] logisticUnitField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string lineItemNumber {
            get {
                return this.lineItemNumberField;
            }
            set {
                this.lineItemNumberField = value;
                this.RaisePropertyChanged("lineItemNumber");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public string parentLineItemNumber {
            get {
                return this.parentLineItemNumberField;
            }
            set {
                this.parentLineItemNumberField = value;
                this.RaisePropertyChanged("parentLineItemNumber");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public TransportCargoCharacteristicsType transportCargoCharacteristics {
            get {
                return this.transportCargoCharacteristicsField;
            }
            set {
                this.transportCargoCharacteristicsField = value;
                this.RaisePropertyChanged("transportCargoCharacteristics");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("logisticUnit", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        public LogisticUnitType[] logisticUnit {
            get {
                return this.logisticUnitField;
            }
            set {
                this.logisticUnitField = value;
                this.RaisePropertyChanged("logisticUnit");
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
