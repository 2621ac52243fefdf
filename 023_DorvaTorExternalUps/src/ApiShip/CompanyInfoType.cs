namespace DorvaTor.External.Ups.ApiShip
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.ups.com/XMLSchema/XOLTWS/Ship/v1.0")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ShipperType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ShipToType))]
    public class CompanyInfoType : System.ComponentModel.INotifyPropertyChanged
    {
        private string nameField;

        private string attentionNameField;

        private ShipPhoneType phoneField;

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public string Name
        {
            get => this.nameField;
            set
            {
                this.nameField = value;
                this.RaisePropertyChanged("Name");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public string AttentionName
        {
            get => this.attentionNameField;
            set
            {
                this.attentionNameField = value;
                this.RaisePropertyChanged("AttentionName");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public ShipPhoneType Phone
        {
            get => this.phoneField;
            set
            {
                this.phoneField = value;
                this.RaisePropertyChanged("Phone");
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
