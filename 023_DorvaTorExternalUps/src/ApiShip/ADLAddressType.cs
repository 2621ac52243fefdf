namespace DorvaTor.External.Ups.ApiShip
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.ups.com/XMLSchema/XOLTWS/Ship/v1.0")]
    public class ADLAddressType : System.ComponentModel.INotifyPropertyChanged
    {
        private string[] addressLineField;

        private string cityField;

        private string postalCodeField;

        private string countryCodeField;

        [System.Xml.Serialization.XmlElementAttribute("AddressLine", Order = 0)]
        public string[] AddressLine
        {
            get => this.addressLineField;
            set
            {
                this.addressLineField = value;
                this.RaisePropertyChanged("AddressLine");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public string City
        {
            get => this.cityField;
            set
            {
                this.cityField = value;
                this.RaisePropertyChanged("City");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public string PostalCode
        {
            get => this.postalCodeField;
            set
            {
                this.postalCodeField = value;
                this.RaisePropertyChanged("PostalCode");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 3)]
        public string CountryCode
        {
            get => this.countryCodeField;
            set
            {
                this.countryCodeField = value;
                this.RaisePropertyChanged("CountryCode");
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
