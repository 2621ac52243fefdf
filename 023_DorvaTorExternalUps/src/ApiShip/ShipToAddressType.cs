namespace DorvaTor.External.Ups.ApiShip
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.ups.com/XMLSchema/XOLTWS/Ship/v1.0")]
    public class ShipToAddressType : ShipAddressType
    {
        private string stateProvinceCodeField;

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public string StateProvinceCode
        {
            get => this.stateProvinceCodeField;
            set
            {
                this.stateProvinceCodeField = value;
                this.RaisePropertyChanged("StateProvinceCode");
            }
        }
    }
}
