using System.Xml.Serialization;

namespace DorvaTor.External.Raben.Raben.TmsApi
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:gs1:ecom:transport_instruction:xsd:3")]
    public class TransportInstructionTermsType : object, System.ComponentModel.INotifyPropertyChanged {

        private TransportInstructionTermsTypeLogisticService[] logisticServiceField;

        private TransportServiceCategoryCodeType[] transportServiceCategoryTypeField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("logisticService", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public TransportInstructionTermsTypeLogisticService[] logisticService {
            get {
                return this.logisticServiceField;
            }
            set {
                this.logisticServiceField = value;
                this.RaisePropertyChanged("logisticService");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("transportServiceCategoryType", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public TransportServiceCategoryCodeType[] transportServiceCategoryType {
            get {
                return this.transportServiceCategoryTypeField;
            }
            set {
                this.transportServiceCategoryTypeField = value;
                this.RaisePropertyChanged("transportServiceCategoryType");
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
