namespace DorvaTor.External.Ups.ApiVoid
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.ups.com/XMLSchema/XOLTWS/Void/v1.1")]
    public class VoidShipmentResponse : System.ComponentModel.INotifyPropertyChanged
    {
        private ResponseType responseField;

        private VoidShipmentResponseSummaryResult summaryResultField;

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
        public VoidShipmentResponseSummaryResult SummaryResult
        {
            get => this.summaryResultField;
            set
            {
                this.summaryResultField = value;
                this.RaisePropertyChanged("SummaryResult");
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
