namespace DorvaTor.External.Ups.ApiShip
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.ups.com/XMLSchema/XOLTWS/Ship/v1.0")]
    public class ShipmentServiceOptionsType : System.ComponentModel.INotifyPropertyChanged
    {
        private string saturdayDeliveryIndicatorField;

        private string saturdayPickupIndicatorField;

        private CODType cODField;

        private ShipmentServiceOptionsAccessPointCODType accessPointCODField;

        private string deliverToAddresseeOnlyIndicatorField;

        private string directDeliveryOnlyIndicatorField;

        private NotificationType[] notificationField;

        private LabelDeliveryType labelDeliveryField;

        private InternationalFormType internationalFormsField;

        private DeliveryConfirmationType deliveryConfirmationField;

        private string returnOfDocumentIndicatorField;

        private string importControlIndicatorField;

        private LabelMethodType labelMethodField;

        private string commercialInvoiceRemovalIndicatorField;

        private string uPScarbonneutralIndicatorField;

        private PreAlertNotificationType[] preAlertNotificationField;

        private string exchangeForwardIndicatorField;

        private string holdForPickupIndicatorField;

        private string dropoffAtUPSFacilityIndicatorField;

        private string liftGateForPickUpIndicatorField;

        private string liftGateForDeliveryIndicatorField;

        private string sDLShipmentIndicatorField;

        private string ePRAReleaseCodeField;

        private RestrictedArticlesType restrictedArticlesField;

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public string SaturdayDeliveryIndicator
        {
            get => this.saturdayDeliveryIndicatorField;
            set
            {
                this.saturdayDeliveryIndicatorField = value;
                this.RaisePropertyChanged("SaturdayDeliveryIndicator");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public string SaturdayPickupIndicator
        {
            get => this.saturdayPickupIndicatorField;
            set
            {
                this.saturdayPickupIndicatorField = value;
                this.RaisePropertyChanged("SaturdayPickupIndicator");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public CODType COD
        {
            get => this.cODField;
            set
            {
                this.cODField = value;
                this.RaisePropertyChanged("COD");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 3)]
        public ShipmentServiceOptionsAccessPointCODType AccessPointCOD
        {
            get => this.accessPointCODField;
            set
            {
                this.accessPointCODField = value;
                this.RaisePropertyChanged("AccessPointCOD");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 4)]
        public string DeliverToAddresseeOnlyIndicator
        {
            get => this.deliverToAddresseeOnlyIndicatorField;
            set
            {
                this.deliverToAddresseeOnlyIndicatorField = value;
                this.RaisePropertyChanged("DeliverToAddresseeOnlyIndicator");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 5)]
        public string DirectDeliveryOnlyIndicator
        {
            get => this.directDeliveryOnlyIndicatorField;
            set
            {
                this.directDeliveryOnlyIndicatorField = value;
                this.RaisePropertyChanged("DirectDeliveryOnlyIndicator");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Notification", Order = 6)]
        public NotificationType[] Notification
        {
            get => this.notificationField;
            set
            {
                this.notificationField = value;
                this.RaisePropertyChanged("Notification");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 7)]
        public LabelDeliveryType LabelDelivery
        {
            get => this.labelDeliveryField;
            set
            {
                this.labelDeliveryField = value;
                this.RaisePropertyChanged("LabelDelivery");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 8)]
        public InternationalFormType InternationalForms
        {
            get => this.internationalFormsField;
            set
            {
                this.internationalFormsField = value;
                this.RaisePropertyChanged("InternationalForms");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 9)]
        public DeliveryConfirmationType DeliveryConfirmation
        {
            get => this.deliveryConfirmationField;
            set
            {
                this.deliveryConfirmationField = value;
                this.RaisePropertyChanged("DeliveryConfirmation");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 10)]
        public string ReturnOfDocumentIndicator
        {
            get => this.returnOfDocumentIndicatorField;
            set
            {
                this.returnOfDocumentIndicatorField = value;
                this.RaisePropertyChanged("ReturnOfDocumentIndicator");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 11)]
        public string ImportControlIndicator
        {
            get => this.importControlIndicatorField;
            set
            {
                this.importControlIndicatorField = value;
                this.RaisePropertyChanged("ImportControlIndicator");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 12)]
        public LabelMethodType LabelMethod
        {
            get => this.labelMethodField;
            set
            {
                this.labelMethodField = value;
                this.RaisePropertyChanged("LabelMethod");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 13)]
        public string CommercialInvoiceRemovalIndicator
        {
            get => this.commercialInvoiceRemovalIndicatorField;
            set
            {
                this.commercialInvoiceRemovalIndicatorField = value;
                this.RaisePropertyChanged("CommercialInvoiceRemovalIndicator");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 14)]
        public string UPScarbonneutralIndicator
        {
            get => this.uPScarbonneutralIndicatorField;
            set
            {
                this.uPScarbonneutralIndicatorField = value;
                this.RaisePropertyChanged("UPScarbonneutralIndicator");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("PreAlertNotification", Order = 15)]
        public PreAlertNotificationType[] PreAlertNotification
        {
            get => this.preAlertNotificationField;
            set
            {
                this.preAlertNotificationField = value;
                this.RaisePropertyChanged("PreAlertNotification");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 16)]
        public string ExchangeForwardIndicator
        {
            get => this.exchangeForwardIndicatorField;
            set
            {
                this.exchangeForwardIndicatorField = value;
                this.RaisePropertyChanged("ExchangeForwardIndicator");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 17)]
        public string HoldForPickupIndicator
        {
            get => this.holdForPickupIndicatorField;
            set
            {
                this.holdForPickupIndicatorField = value;
                this.RaisePropertyChanged("HoldForPickupIndicator");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 18)]
        public string DropoffAtUPSFacilityIndicator
        {
            get => this.dropoffAtUPSFacilityIndicatorField;
            set
            {
                this.dropoffAtUPSFacilityIndicatorField = value;
                this.RaisePropertyChanged("DropoffAtUPSFacilityIndicator");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 19)]
        public string LiftGateForPickUpIndicator
        {
            get => this.liftGateForPickUpIndicatorField;
            set
            {
                this.liftGateForPickUpIndicatorField = value;
                this.RaisePropertyChanged("LiftGateForPickUpIndicator");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 20)]
        public string LiftGateForDeliveryIndicator
        {
            get => this.liftGateForDeliveryIndicatorField;
            set
            {
                this.liftGateForDeliveryIndicatorField = value;
                this.RaisePropertyChanged("LiftGateForDeliveryIndicator");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 21)]
        public string SDLShipmentIndicator
        {
            get => this.sDLShipmentIndicatorField;
            set
            {
                this.sDLShipmentIndicatorField = value;
                this.RaisePropertyChanged("SDLShipmentIndicator");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 22)]
        public string EPRAReleaseCode
        {
            get => this.ePRAReleaseCodeField;
            set
            {
                this.ePRAReleaseCodeField = value;
                this.RaisePropertyChanged("EPRAReleaseCode");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 23)]
        public RestrictedArticlesType RestrictedArticles
        {
            get => this.restrictedArticlesField;
            set
            {
                this.restrictedArticlesField = value;
                this.RaisePropertyChanged("RestrictedArticles");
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
