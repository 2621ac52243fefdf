namespace DorvaTor.External.Ups.Track
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.ups.com/XMLSchema/XOLTWS/Common/v1.0")]
    public class ResponseType : System.ComponentModel.INotifyPropertyChanged
    {
        private CodeDescriptionType responseStatusField;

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
