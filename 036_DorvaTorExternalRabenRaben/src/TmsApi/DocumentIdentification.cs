using System.Xml.Serialization;

namespace DorvaTor.External.Raben.Raben.TmsApi
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.unece.org/cefact/namespaces/StandardBusinessDocumentHeader")]
    public class DocumentIdentification : object, System.ComponentModel.INotifyPropertyChanged {

        private string StandardField;

        private string TypeVersionField;

        private string InstanceIdentifierField;

        private string TypeField;

        private System.DateTime CreationDateAndTimeField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Standard {
            get {
                return this.StandardField;
            }
            set {
                this.StandardField = value;
                this.RaisePropertyChanged("Standard");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string TypeVersion {
            get {
                return this.TypeVersionField;
            }
            set {
                this.TypeVersionField = value;
                this.RaisePropertyChanged("TypeVersion");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string InstanceIdentifier {
            get {
                return this.InstanceIdentifierField;
            }
            set {
                this.InstanceIdentifierField = value;
                this.RaisePropertyChanged("InstanceIdentifier");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string Type {
            get {
                return this.TypeField;
            }
            set {
                this.TypeField = value;
                this.RaisePropertyChanged("Type");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public System.DateTime CreationDateAndTime {
            get {
                return this.CreationDateAndTimeField;
            }
            set {
                this.CreationDateAndTimeField = value;
                this.RaisePropertyChanged("CreationDateAndTime");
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
