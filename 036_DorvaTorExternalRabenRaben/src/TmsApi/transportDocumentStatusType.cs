using System.Xml.Serialization;

namespace DorvaTor.External.Raben.Raben.TmsApi
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:gs1:ecom:transport_document_common:xsd:3")]
    public class transportDocumentStatusType : object, System.ComponentModel.INotifyPropertyChanged {

        private string transportDocumentStatusField;

        private string transportDocumentConditionCodeField;

        private string transportDocumentDescriptionField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public string transportDocumentStatus {
            get {
                return this.transportDocumentStatusField;
            }
            set {
                this.transportDocumentStatusField = value;
                this.RaisePropertyChanged("transportDocumentStatus");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public string transportDocumentConditionCode {
            get {
                return this.transportDocumentConditionCodeField;
            }
            set {
                this.transportDocumentConditionCodeField = value;
                this.RaisePropertyChanged("transportDocumentConditionCode");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public string transportDocumentDescription {
            get {
                return this.transportDocumentDescriptionField;
            }
            set {
                this.transportDocumentDescriptionField = value;
                this.RaisePropertyChanged("transportDocumentDescription");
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
