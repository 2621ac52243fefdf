using System.Xml.Serialization;

namespace DorvaTor.External.Raben.Raben.TmsApi
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TransportInstructionType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TransportStatusRequestType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(transportDocumentRequestType))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:gs1:shared:shared_common:xsd:3")]
    public class DocumentType : object, System.ComponentModel.INotifyPropertyChanged {

        private System.DateTime creationDateTimeField;

        private DocumentStatusEnumerationType documentStatusCodeField;

        private DocumentActionEnumerationType documentActionCodeField;

        private bool documentActionCodeSpecifiedField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public System.DateTime creationDateTime {
            get {
                return this.creationDateTimeField;
            }
            set {
                this.creationDateTimeField = value;
                this.RaisePropertyChanged("creationDateTime");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public DocumentStatusEnumerationType documentStatusCode {
            get {
                return this.documentStatusCodeField;
            }
            set {
                this.documentStatusCodeField = value;
                this.RaisePropertyChanged("documentStatusCode");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public DocumentActionEnumerationType documentActionCode {
            get {
                return this.documentActionCodeField;
            }
            set {
                this.documentActionCodeField = value;
                this.RaisePropertyChanged("documentActionCode");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool documentActionCodeSpecified {
            get {
                return this.documentActionCodeSpecifiedField;
            }
            set {
                this.documentActionCodeSpecifiedField = value;
                this.RaisePropertyChanged("documentActionCodeSpecified");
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
