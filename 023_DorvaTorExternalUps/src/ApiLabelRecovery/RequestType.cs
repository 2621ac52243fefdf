namespace DorvaTor.External.Ups.ApiLabelRecovery
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.ups.com/XMLSchema/XOLTWS/LBRecovery/v1.0")]
    public class RequestType : System.ComponentModel.INotifyPropertyChanged
    {
        private string subVersionField;

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public string SubVersion
        {
            get => this.subVersionField;
            set
            {
                this.subVersionField = value;
                this.RaisePropertyChanged("SubVersion");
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
