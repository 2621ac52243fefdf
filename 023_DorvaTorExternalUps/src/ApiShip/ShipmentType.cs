namespace DorvaTor.External.Ups.ApiShip
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.ups.com/XMLSchema/XOLTWS/Ship/v1.0")]
    public class ShipmentType : System.ComponentModel.INotifyPropertyChanged
    {
        private string descriptionField;

        private ShipperType shipperField;

        private ShipToType shipToField;

        private AlternateDeliveryAddressType alternateDeliveryAddressField;

        private IndicationType[] shipmentIndicationTypeField;

        private PaymentInfoType paymentInformationField;

        private ServiceType serviceField;

        private ReferenceNumberType[] referenceNumberField;

        private string taxInformationIndicatorField;

        private ShipmentTypeShipmentServiceOptions shipmentServiceOptionsField;

        private RateInfoType shipmentRatingOptionsField;

        private PackageType[] packageField;

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public string Description
        {
            get => this.descriptionField;
            set
            {
                this.descriptionField = value;
                this.RaisePropertyChanged("Description");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public ShipperType Shipper
        {
            get => this.shipperField;
            set
            {
                this.shipperField = value;
                this.RaisePropertyChanged("Shipper");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public ShipToType ShipTo
        {
            get => this.shipToField;
            set
            {
                this.shipToField = value;
                this.RaisePropertyChanged("ShipTo");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 3)]
        public AlternateDeliveryAddressType AlternateDeliveryAddress
        {
            get => this.alternateDeliveryAddressField;
            set
            {
                this.alternateDeliveryAddressField = value;
                this.RaisePropertyChanged("AlternateDeliveryAddress");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("ShipmentIndicationType", Order = 4)]
        public IndicationType[] ShipmentIndicationType
        {
            get => this.shipmentIndicationTypeField;
            set
            {
                this.shipmentIndicationTypeField = value;
                this.RaisePropertyChanged("ShipmentIndicationType");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 5)]
        public PaymentInfoType PaymentInformation
        {
            get => this.paymentInformationField;
            set
            {
                this.paymentInformationField = value;
                this.RaisePropertyChanged("PaymentInformation");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 6)]
        public ServiceType Service
        {
            get => this.serviceField;
            set
            {
                this.serviceField = value;
                this.RaisePropertyChanged("Service");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("ReferenceNumber", Order = 7)]
        public ReferenceNumberType[] ReferenceNumber
        {
            get => this.referenceNumberField;
            set
            {
                this.referenceNumberField = value;
                this.RaisePropertyChanged("ReferenceNumber");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 8)]
        public string TaxInformationIndicator
        {
            get => this.taxInformationIndicatorField;
            set
            {
                this.taxInformationIndicatorField = value;
                this.RaisePropertyChanged("TaxInformationIndicator");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 9)]
        public ShipmentTypeShipmentServiceOptions ShipmentServiceOptions
        {
            get => this.shipmentServiceOptionsField;
            set
            {
                this.shipmentServiceOptionsField = value;
                this.RaisePropertyChanged("ShipmentServiceOptions");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 10)]
        public RateInfoType ShipmentRatingOptions
        {
            get => this.shipmentRatingOptionsField;
            set
            {
                this.shipmentRatingOptionsField = value;
                this.RaisePropertyChanged("ShipmentRatingOptions");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Package", Order = 11)]
        public PackageType[] Package
        {
            get => this.packageField;
            set
            {
                this.packageField = value;
                this.RaisePropertyChanged("Package");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if (propertyChanged != null)
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
