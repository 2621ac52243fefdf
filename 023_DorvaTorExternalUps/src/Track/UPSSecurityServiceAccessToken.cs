namespace DorvaTor.External.Ups.Track
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.ups.com/XMLSchema/XOLTWS/UPSS/v1.0")]
    public class UPSSecurityServiceAccessToken : System.ComponentModel.INotifyPropertyChanged
    {
        private string accessLicenseNumberField;

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public string AccessLicenseNumber
        {
            get => this.accessLicenseNumberField;
            set
            {
                this.accessLicenseNumberField = value;
                this.RaisePropertyChanged("AccessLicenseNumber");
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
