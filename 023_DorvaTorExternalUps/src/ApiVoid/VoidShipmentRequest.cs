namespace DorvaTor.External.Ups.ApiVoid
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.ups.com/XMLSchema/XOLTWS/Void/v1.1")]
    public class VoidShipmentRequest : System.ComponentModel.INotifyPropertyChanged
    {
        private RequestType requestField;

        private VoidShipmentRequestVoidShipment voidShipmentField;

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
        public VoidShipmentRequestVoidShipment VoidShipment
        {
            get => this.voidShipmentField;
            set
            {
                this.voidShipmentField = value;
                this.RaisePropertyChanged("VoidShipment");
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
