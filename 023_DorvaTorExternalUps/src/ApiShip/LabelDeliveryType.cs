namespace DorvaTor.External.Ups.ApiShip
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.ups.com/XMLSchema/XOLTWS/Ship/v1.0")]
    public class LabelDeliveryType : System.ComponentModel.INotifyPropertyChanged
    {
        private EmailDetailsType eMailField;

        private string labelLinksIndicatorField;

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public EmailDetailsType EMail
        {
            get => this.eMailField;
            set
            {
                this.eMailField = value;
                this.RaisePropertyChanged("EMail");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public string LabelLinksIndicator
        {
            get => this.labelLinksIndicatorField;
            set
            {
                this.labelLinksIndicatorField = value;
                this.RaisePropertyChanged("LabelLinksIndicator");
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
