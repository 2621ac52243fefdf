namespace DorvaTor.External.Ups.ApiShip
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.ups.com/XMLSchema/XOLTWS/Ship/v1.0")]
    public class ShipmentRequest : System.ComponentModel.INotifyPropertyChanged
    {
        private RequestType requestField;

        private ShipmentType shipmentField;

        private LabelSpecificationType labelSpecificationField;

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public RequestType Request
        {
            get => this.requestField;
            set
            {
                this.requestField = value;
                this.RaisePropertyChanged("Request");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public ShipmentType Shipment
        {
            get => this.shipmentField;
            set
            {
                this.shipmentField = value;
                this.RaisePropertyChanged("Shipment");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public LabelSpecificationType LabelSpecification
        {
            get => this.labelSpecificationField;
            set
            {
                this.labelSpecificationField = value;
                this.RaisePropertyChanged("LabelSpecification");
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
