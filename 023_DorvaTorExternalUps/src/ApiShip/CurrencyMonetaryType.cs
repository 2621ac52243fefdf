namespace DorvaTor.External.Ups.ApiShip
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.ups.com/XMLSchema/XOLTWS/Ship/v1.0")]
    public class CurrencyMonetaryType : System.ComponentModel.INotifyPropertyChanged
    {
        private string currencyCodeField;

        private string monetaryValueField;

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public string CurrencyCode
        {
            get => this.currencyCodeField;
            set
            {
                this.currencyCodeField = value;
                this.RaisePropertyChanged("CurrencyCode");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public string MonetaryValue
        {
            get => this.monetaryValueField;
            set
            {
                this.monetaryValueField = value;
                this.RaisePropertyChanged("MonetaryValue");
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
