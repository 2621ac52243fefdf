namespace DorvaTor.External.Ups.ApiShip
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.ups.com/XMLSchema/XOLTWS/Ship/v1.0")]
    public class ShipmentResponse : System.ComponentModel.INotifyPropertyChanged
    {
        private ResponseType responseField;

        private ShipmentResultsType shipmentResultsField;

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public ResponseType Response
        {
            get => this.responseField;
            set
            {
                this.responseField = value;
                this.RaisePropertyChanged("Response");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public ShipmentResultsType ShipmentResults
        {
            get => this.shipmentResultsField;
            set
            {
                this.shipmentResultsField = value;
                this.RaisePropertyChanged("ShipmentResults");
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
