using System.Xml.Serialization;

namespace DorvaTor.External.Raben.Raben.TmsApi
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:gs1:ecom:transport_status_common:xsd:3")]
    public class TransportStatusType : object, System.ComponentModel.INotifyPropertyChanged {

        private System.DateTime transportStatusDateTimeField;

        private TransportStatusConditionCodeType[] transportStatusConditionCodeField;

        private Description500Type[] transportStatusDescriptionField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public System.DateTime transportStatusDateTime {
            get {
                return this.transportStatusDateTimeField;
            }
            set {
                this.transportStatusDateTimeField = value;
                this.RaisePropertyChanged("transportStatusDateTime");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("transportStatusConditionCode", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public TransportStatusConditionCodeType[] transportStatusConditionCode {
            get {
                return this.transportStatusConditionCodeField;
            }
            set {
                this.transportStatusConditionCodeField = value;
                this.RaisePropertyChanged("transportStatusConditionCode");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("transportStatusDescription", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public Description500Type[] transportStatusDescription {
            get {
                return this.transportStatusDescriptionField;
            }
            set {
                this.transportStatusDescriptionField = value;
                this.RaisePropertyChanged("transportStatusDescription");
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
