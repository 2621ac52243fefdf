namespace DorvaTor.External.Ups.ApiVoid
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.ups.com/XMLSchema/XOLTWS/Error/v1.1")]
    public class ErrorDetailType : System.ComponentModel.INotifyPropertyChanged
    {
        private string severityField;

        private ErrorDetailTypePrimaryErrorCode primaryErrorCodeField;

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public string Severity
        {
            get => this.severityField;
            set
            {
                this.severityField = value;
                this.RaisePropertyChanged("Severity");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public ErrorDetailTypePrimaryErrorCode PrimaryErrorCode
        {
            get => this.primaryErrorCodeField;
            set
            {
                this.primaryErrorCodeField = value;
                this.RaisePropertyChanged("PrimaryErrorCode");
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
