namespace DorvaTor.External.Ups.ApiShip
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.ups.com/XMLSchema/XOLTWS/Ship/v1.0")]
    public class ResponseType : System.ComponentModel.INotifyPropertyChanged
    {
        private CodeDescriptionType responseStatusField;

        private CodeDescriptionType[] alertField;

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public CodeDescriptionType ResponseStatus
        {
            get => this.responseStatusField;
            set
            {
                this.responseStatusField = value;
                this.RaisePropertyChanged("ResponseStatus");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Alert", Order = 1)]
        public CodeDescriptionType[] Alert
        {
            get => this.alertField;
            set
            {
                this.alertField = value;
                this.RaisePropertyChanged("Alert");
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
