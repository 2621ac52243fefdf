namespace DorvaTor.External.Ups.ApiShip
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.ups.com/XMLSchema/XOLTWS/IF/v1.0")]
    public class InternationalFormType : System.ComponentModel.INotifyPropertyChanged
    {
        private string[] formTypeField;

        private string[] userCreatedFormField;

        private CN22FormType cN22FormField;

        private UPSPremiumCareFormType uPSPremiumCareFormField;

        private string additionalDocumentIndicatorField;

        private string formGroupIdNameField;

        private string sEDFilingOptionField;

        private EEIFilingOptionType eEIFilingOptionField;

        private ContactType contactsField;

        private ProductType[] productField;

        private string invoiceNumberField;

        private string invoiceDateField;

        private string purchaseOrderNumberField;

        private string termsOfShipmentField;

        private string reasonForExportField;

        private string commentsField;

        private string declarationStatementField;

        private IFChargesType discountField;

        private IFChargesType freightChargesField;

        private IFChargesType insuranceChargesField;

        private OtherChargesType otherChargesField;

        private string currencyCodeField;

        private BlanketPeriodType blanketPeriodField;

        private string exportDateField;

        private string exportingCarrierField;

        private string carrierIDField;

        private string inBondCodeField;

        private string entryNumberField;

        private string pointOfOriginField;

        private string pointOfOriginTypeField;

        private string modeOfTransportField;

        private string portOfExportField;

        private string portOfUnloadingField;

        private string loadingPierField;

        private string partiesToTransactionField;

        private string routedExportTransactionIndicatorField;

        private string containerizedIndicatorField;

        private LicenseType licenseField;

        private string eCCNNumberField;

        private string overridePaperlessIndicatorField;

        private string shipperMemoField;

        private string multiCurrencyInvoiceLineTotalField;

        private string hazardousMaterialsIndicatorField;

        [System.Xml.Serialization.XmlElementAttribute("FormType", Order = 0)]
        public string[] FormType
        {
            get => this.formTypeField;
            set
            {
                this.formTypeField = value;
                this.RaisePropertyChanged("FormType");
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute(Order = 1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("DocumentID", IsNullable = false)]
        public string[] UserCreatedForm
        {
            get => this.userCreatedFormField;
            set
            {
                this.userCreatedFormField = value;
                this.RaisePropertyChanged("UserCreatedForm");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public CN22FormType CN22Form
        {
            get => this.cN22FormField;
            set
            {
                this.cN22FormField = value;
                this.RaisePropertyChanged("CN22Form");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 3)]
        public UPSPremiumCareFormType UPSPremiumCareForm
        {
            get => this.uPSPremiumCareFormField;
            set
            {
                this.uPSPremiumCareFormField = value;
                this.RaisePropertyChanged("UPSPremiumCareForm");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 4)]
        public string AdditionalDocumentIndicator
        {
            get => this.additionalDocumentIndicatorField;
            set
            {
                this.additionalDocumentIndicatorField = value;
                this.RaisePropertyChanged("AdditionalDocumentIndicator");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 5)]
        public string FormGroupIdName
        {
            get => this.formGroupIdNameField;
            set
            {
                this.formGroupIdNameField = value;
                this.RaisePropertyChanged("FormGroupIdName");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 6)]
        public string SEDFilingOption
        {
            get => this.sEDFilingOptionField;
            set
            {
                this.sEDFilingOptionField = value;
                this.RaisePropertyChanged("SEDFilingOption");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 7)]
        public EEIFilingOptionType EEIFilingOption
        {
            get => this.eEIFilingOptionField;
            set
            {
                this.eEIFilingOptionField = value;
                this.RaisePropertyChanged("EEIFilingOption");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 8)]
        public ContactType Contacts
        {
            get => this.contactsField;
            set
            {
                this.contactsField = value;
                this.RaisePropertyChanged("Contacts");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Product", Order = 9)]
        public ProductType[] Product
        {
            get => this.productField;
            set
            {
                this.productField = value;
                this.RaisePropertyChanged("Product");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 10)]
        public string InvoiceNumber
        {
            get => this.invoiceNumberField;
            set
            {
                this.invoiceNumberField = value;
                this.RaisePropertyChanged("InvoiceNumber");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 11)]
        public string InvoiceDate
        {
            get => this.invoiceDateField;
            set
            {
                this.invoiceDateField = value;
                this.RaisePropertyChanged("InvoiceDate");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 12)]
        public string PurchaseOrderNumber
        {
            get => this.purchaseOrderNumberField;
            set
            {
                this.purchaseOrderNumberField = value;
                this.RaisePropertyChanged("PurchaseOrderNumber");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 13)]
        public string TermsOfShipment
        {
            get => this.termsOfShipmentField;
            set
            {
                this.termsOfShipmentField = value;
                this.RaisePropertyChanged("TermsOfShipment");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 14)]
        public string ReasonForExport
        {
            get => this.reasonForExportField;
            set
            {
                this.reasonForExportField = value;
                this.RaisePropertyChanged("ReasonForExport");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 15)]
        public string Comments
        {
            get => this.commentsField;
            set
            {
                this.commentsField = value;
                this.RaisePropertyChanged("Comments");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 16)]
        public string DeclarationStatement
        {
            get => this.declarationStatementField;
            set
            {
                this.declarationStatementField = value;
                this.RaisePropertyChanged("DeclarationStatement");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 17)]
        public IFChargesType Discount
        {
            get => this.discountField;
            set
            {
                this.discountField = value;
                this.RaisePropertyChanged("Discount");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 18)]
        public IFChargesType FreightCharges
        {
            get => this.freightChargesField;
            set
            {
                this.freightChargesField = value;
                this.RaisePropertyChanged("FreightCharges");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 19)]
        public IFChargesType InsuranceCharges
        {
            get => this.insuranceChargesField;
            set
            {
                this.insuranceChargesField = value;
                this.RaisePropertyChanged("InsuranceCharges");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 20)]
        public OtherChargesType OtherCharges
        {
            get => this.otherChargesField;
            set
            {
                this.otherChargesField = value;
                this.RaisePropertyChanged("OtherCharges");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 21)]
        public string CurrencyCode
        {
            get => this.currencyCodeField;
            set
            {
                this.currencyCodeField = value;
                this.RaisePropertyChanged("CurrencyCode");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 22)]
        public BlanketPeriodType BlanketPeriod
        {
            get => this.blanketPeriodField;
            set
            {
                this.blanketPeriodField = value;
                this.RaisePropertyChanged("BlanketPeriod");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 23)]
        public string ExportDate
        {
            get => this.exportDateField;
            set
            {
                this.exportDateField = value;
                this.RaisePropertyChanged("ExportDate");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 24)]
        public string ExportingCarrier
        {
            get => this.exportingCarrierField;
            set
            {
                this.exportingCarrierField = value;
                this.RaisePropertyChanged("ExportingCarrier");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 25)]
        public string CarrierID
        {
            get => this.carrierIDField;
            set
            {
                this.carrierIDField = value;
                this.RaisePropertyChanged("CarrierID");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 26)]
        public string InBondCode
        {
            get => this.inBondCodeField;
            set
            {
                this.inBondCodeField = value;
                this.RaisePropertyChanged("InBondCode");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 27)]
        public string EntryNumber
        {
            get => this.entryNumberField;
            set
            {
                this.entryNumberField = value;
                this.RaisePropertyChanged("EntryNumber");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 28)]
        public string PointOfOrigin
        {
            get => this.pointOfOriginField;
            set
            {
                this.pointOfOriginField = value;
                this.RaisePropertyChanged("PointOfOrigin");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 29)]
        public string PointOfOriginType
        {
            get => this.pointOfOriginTypeField;
            set
            {
                this.pointOfOriginTypeField = value;
                this.RaisePropertyChanged("PointOfOriginType");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 30)]
        public string ModeOfTransport
        {
            get => this.modeOfTransportField;
            set
            {
                this.modeOfTransportField = value;
                this.RaisePropertyChanged("ModeOfTransport");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 31)]
        public string PortOfExport
        {
            get => this.portOfExportField;
            set
            {
                this.portOfExportField = value;
                this.RaisePropertyChanged("PortOfExport");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 32)]
        public string PortOfUnloading
        {
            get => this.portOfUnloadingField;
            set
            {
                this.portOfUnloadingField = value;
                this.RaisePropertyChanged("PortOfUnloading");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 33)]
        public string LoadingPier
        {
            get => this.loadingPierField;
            set
            {
                this.loadingPierField = value;
                this.RaisePropertyChanged("LoadingPier");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 34)]
        public string PartiesToTransaction
        {
            get => this.partiesToTransactionField;
            set
            {
                this.partiesToTransactionField = value;
                this.RaisePropertyChanged("PartiesToTransaction");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 35)]
        public string RoutedExportTransactionIndicator
        {
            get => this.routedExportTransactionIndicatorField;
            set
            {
                this.routedExportTransactionIndicatorField = value;
                this.RaisePropertyChanged("RoutedExportTransactionIndicator");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 36)]
        public string ContainerizedIndicator
        {
            get => this.containerizedIndicatorField;
            set
            {
                this.containerizedIndicatorField = value;
                this.RaisePropertyChanged("ContainerizedIndicator");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 37)]
        public LicenseType License
        {
            get => this.licenseField;
            set
            {
                this.licenseField = value;
                this.RaisePropertyChanged("License");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 38)]
        public string ECCNNumber
        {
            get => this.eCCNNumberField;
            set
            {
                this.eCCNNumberField = value;
                this.RaisePropertyChanged("ECCNNumber");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 39)]
        public string OverridePaperlessIndicator
        {
            get => this.overridePaperlessIndicatorField;
            set
            {
                this.overridePaperlessIndicatorField = value;
                this.RaisePropertyChanged("OverridePaperlessIndicator");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 40)]
        public string ShipperMemo
        {
            get => this.shipperMemoField;
            set
            {
                this.shipperMemoField = value;
                this.RaisePropertyChanged("ShipperMemo");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 41)]
        public string MultiCurrencyInvoiceLineTotal
        {
            get => this.multiCurrencyInvoiceLineTotalField;
            set
            {
                this.multiCurrencyInvoiceLineTotalField = value;
                this.RaisePropertyChanged("MultiCurrencyInvoiceLineTotal");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 42)]
        public string HazardousMaterialsIndicator
        {
            get => this.hazardousMaterialsIndicatorField;
            set
            {
                this.hazardousMaterialsIndicatorField = value;
                this.RaisePropertyChanged("HazardousMaterialsIndicator");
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
