namespace DorvaTor.External.Ups.ApiVoid
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.ups.com/XMLSchema/XOLTWS/Void/v1.1")]
    public class VoidShipmentRequestVoidShipment : System.ComponentModel.INotifyPropertyChanged
    {
        private string shipmentIdentificationNumberField;

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public string ShipmentIdentificationNumber
        {
            get => this.shipmentIdentificationNumberField;
            set
            {
                this.shipmentIdentificationNumberField = value;
                this.RaisePropertyChanged("ShipmentIdentificationNumber");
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
