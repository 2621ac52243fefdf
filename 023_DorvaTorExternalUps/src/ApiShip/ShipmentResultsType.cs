namespace DorvaTor.External.Ups.ApiShip
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.ups.com/XMLSchema/XOLTWS/Ship/v1.0")]
    public class ShipmentResultsType : System.ComponentModel.INotifyPropertyChanged
    {
        private RateInfoNegotiatedChargesType negotiatedRateChargesField;

        private string shipmentIdentificationNumberField;

        private PackageResultsType[] packageResultsField;

        private ImageType[] controlLogReceiptField;

        private SCReportType cODTurnInPageField;

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public RateInfoNegotiatedChargesType NegotiatedRateCharges
        {
            get => this.negotiatedRateChargesField;
            set
            {
                this.negotiatedRateChargesField = value;
                this.RaisePropertyChanged("NegotiatedRateCharges");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public string ShipmentIdentificationNumber
        {
            get => this.shipmentIdentificationNumberField;
            set
            {
                this.shipmentIdentificationNumberField = value;
                this.RaisePropertyChanged("ShipmentIdentificationNumber");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("PackageResults", Order = 2)]
        public PackageResultsType[] PackageResults
        {
            get => this.packageResultsField;
            set
            {
                this.packageResultsField = value;
                this.RaisePropertyChanged("PackageResults");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("ControlLogReceipt", Order = 3)]
        public ImageType[] ControlLogReceipt
        {
            get => this.controlLogReceiptField;
            set
            {
                this.controlLogReceiptField = value;
                this.RaisePropertyChanged("ControlLogReceipt");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 4)]
        public SCReportType CODTurnInPage
        {
            get => this.cODTurnInPageField;
            set
            {
                this.cODTurnInPageField = value;
                this.RaisePropertyChanged("CODTurnInPage");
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
