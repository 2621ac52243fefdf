using System.Xml.Serialization;

namespace DorvaTor.External.Raben.Raben.TmsApi
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.unece.org/cefact/namespaces/StandardBusinessDocumentHeader")]
    public class StandardBusinessDocumentHeader : object, System.ComponentModel.INotifyPropertyChanged {

        private string HeaderVersionField;

        private Partner[] SenderField;

        private Partner[] ReceiverField;

        private DocumentIdentification DocumentIdentificationField;

        private Scope[] BusinessScopeField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string HeaderVersion {
            get {
                return this.HeaderVersionField;
            }
            set {
                this.HeaderVersionField = value;
                this.RaisePropertyChanged("HeaderVersion");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Sender", Order=1)]
        public Partner[] Sender {
            get {
                return this.SenderField;
            }
            set {
                this.SenderField = value;
                this.RaisePropertyChanged("Sender");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Receiver", Order=2)]
        public Partner[] Receiver {
            get {
                return this.ReceiverField;
            }
            set {
                this.ReceiverField = value;
                this.RaisePropertyChanged("Receiver");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public DocumentIdentification DocumentIdentification {
            get {
                return this.DocumentIdentificationField;
            }
            set {
                this.DocumentIdentificationField = value;
                this.RaisePropertyChanged("DocumentIdentification");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=4)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Scope", IsNullable=false)]
        public Scope[] BusinessScope {
            get {
                return this.BusinessScopeField;
            }
            set {
                this.BusinessScopeField = value;
                this.RaisePropertyChanged("BusinessScope");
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
