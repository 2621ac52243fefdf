namespace DorvaTor.External.Ups.Track
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.ups.com/XMLSchema/XOLTWS/UPSS/v1.0")]
    public class UPSSecurityUsernameToken : System.ComponentModel.INotifyPropertyChanged
    {
        private string usernameField;

        private string passwordField;

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public string Username
        {
            get => this.usernameField;
            set
            {
                this.usernameField = value;
                this.RaisePropertyChanged("Username");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public string Password
        {
            get => this.passwordField;
            set
            {
                this.passwordField = value;
                this.RaisePropertyChanged("Password");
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
