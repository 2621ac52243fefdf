using System.Xml.Serialization;

namespace DorvaTor.External.Raben.Raben.TmsApi
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:gs1:shared:shared_common:xsd:3")]
    public class TransportCargoCharacteristicsType : object, System.ComponentModel.INotifyPropertyChanged {

        private CargoTypeCodeType cargoTypeCodeField;

        private Description200Type cargoTypeDescriptionField;

        private MeasurementType totalGrossVolumeField;

        private MeasurementType totalGrossWeightField;

        private MeasurementType[] totalLoadingLengthField;

        private AmountType declaredValueForCustomsField;

        private QuantityType totalPackageQuantityField;

        private QuantityType totalItemQuantityField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=0)]
        public CargoTypeCodeType cargoTypeCode {
            get {
                return this.cargoTypeCodeField;
            }
            set {
                this.cargoTypeCodeField = value;
                this.RaisePropertyChanged("cargoTypeCode");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=1)]
        public Description200Type cargoTypeDescription {
            get {
                return this.cargoTypeDescriptionField;
            }
            set {
                this.cargoTypeDescriptionField = value;
                this.RaisePropertyChanged("cargoTypeDescription");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=2)]
        public MeasurementType totalGrossVolume {
            get {
                return this.totalGrossVolumeField;
            }
            set {
                this.totalGrossVolumeField = value;
                this.RaisePropertyChanged("totalGrossVolume");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=3)]
        public MeasurementType totalGrossWeight {
            get {
                return this.totalGrossWeightField;
            }
            set {
                this.totalGrossWeightField = value;
                this.RaisePropertyChanged("totalGrossWeight");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("totalLoadingLength", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=4)]
        public MeasurementType[] totalLoadingLength {
            get {
                return this.totalLoadingLengthField;
            }
            set {
                this.totalLoadingLengthField = value;
                this.RaisePropertyChanged("totalLoadingLength");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=5)]
        public AmountType declaredValueForCustoms {
            get {
                return this.declaredValueForCustomsField;
            }
            set {
                this.declaredValueForCustomsField = value;
                this.RaisePropertyChanged("declaredValueForCustoms");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=6)]
        public QuantityType totalPackageQuantity {
            get {
                return this.totalPackageQuantityField;
            }
            set {
                this.totalPackageQuantityField = value;
                this.RaisePropertyChanged("totalPackageQuantity");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, Order=7)]
        public QuantityType totalItemQuantity {
            get {
                return this.totalItemQuantityField;
            }
            set {
                this.totalItemQuantityField = value;
                this.RaisePropertyChanged("totalItemQuantity");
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
