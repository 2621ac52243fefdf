namespace DorvaTor.External.Ups.ApiShip
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.ups.com/XMLSchema/XOLTWS/Ship/v1.0")]
    public class ShipperType : CompanyInfoType
    {
        private string shipperNumberField;

        private string eMailAddressField;

        private ShipAddressType addressField;

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public string ShipperNumber
        {
            get => this.shipperNumberField;
            set
            {
                this.shipperNumberField = value;
                this.RaisePropertyChanged("ShipperNumber");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public string EMailAddress
        {
            get => this.eMailAddressField;
            set
            {
                this.eMailAddressField = value;
                this.RaisePropertyChanged("EMailAddress");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public ShipAddressType Address
        {
            get => this.addressField;
            set
            {
                this.addressField = value;
                this.RaisePropertyChanged("Address");
            }
        }
    }
}
