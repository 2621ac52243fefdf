namespace DorvaTor.External.Ups.ApiShip
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.ups.com/XMLSchema/XOLTWS/Ship/v1.0")]
    public class LocaleType : System.ComponentModel.INotifyPropertyChanged
    {
        private string languageField;

        private string dialectField;

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public string Language
        {
            get => this.languageField;
            set
            {
                this.languageField = value;
                this.RaisePropertyChanged("Language");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public string Dialect
        {
            get => this.dialectField;
            set
            {
                this.dialectField = value;
                this.RaisePropertyChanged("Dialect");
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
