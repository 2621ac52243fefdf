#pragma warning disable 1591

namespace DorvaTor.External.Dpd.WebApi {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dpdservices.dpd.com.pl/")]
    public class parcelPGRV2 : object, System.ComponentModel.INotifyPropertyChanged {
        
        private long ParcelIdField;
        
        private string WaybillField;
        
        private validationInfoPGRV2[] ValidationDetailsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public long ParcelId {
            get {
                return this.ParcelIdField;
            }
            set {
                this.ParcelIdField = value;
                this.RaisePropertyChanged("ParcelId");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public string Waybill {
            get {
                return this.WaybillField;
            }
            set {
                this.WaybillField = value;
                this.RaisePropertyChanged("Waybill");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("ValidationDetails", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public validationInfoPGRV2[] ValidationDetails {
            get {
                return this.ValidationDetailsField;
            }
            set {
                this.ValidationDetailsField = value;
                this.RaisePropertyChanged("ValidationDetails");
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

#pragma warning restore 1591
