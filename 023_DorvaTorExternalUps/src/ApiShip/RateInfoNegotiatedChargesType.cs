namespace DorvaTor.External.Ups.ApiShip
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.ups.com/XMLSchema/XOLTWS/Ship/v1.0")]
    public class RateInfoNegotiatedChargesType : System.ComponentModel.INotifyPropertyChanged
    {
        private ShipChargeType totalChargeField;

        private TaxChargeType[] taxChargesField;

        private ShipChargeType totalChargesWithTaxesField;

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public ShipChargeType TotalCharge
        {
            get => this.totalChargeField;
            set
            {
                this.totalChargeField = value;
                this.RaisePropertyChanged("TotalCharge");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("TaxCharges", Order = 1)]
        public TaxChargeType[] TaxCharges
        {
            get => this.taxChargesField;
            set
            {
                this.taxChargesField = value;
                this.RaisePropertyChanged("TaxCharges");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public ShipChargeType TotalChargesWithTaxes
        {
            get => this.totalChargesWithTaxesField;
            set
            {
                this.totalChargesWithTaxesField = value;
                this.RaisePropertyChanged("TotalChargesWithTaxes");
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
