#pragma warning disable 1591

namespace DorvaTor.External.Dpd.WebApi {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dpdservices.dpd.com.pl/")]
    public class packagePGRV2 : object, System.ComponentModel.INotifyPropertyChanged {
        
        private long PackageIdField;
        
        private parcelPGRV2[] ParcelsField;
        
        private validationInfoPGRV2[] ValidationDetailsField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public long PackageId {
            get {
                return this.PackageIdField;
            }
            set {
                this.PackageIdField = value;
                this.RaisePropertyChanged("PackageId");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Parcels", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public parcelPGRV2[] Parcels {
            get {
                return this.ParcelsField;
            }
            set {
                this.ParcelsField = value;
                this.RaisePropertyChanged("Parcels");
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
