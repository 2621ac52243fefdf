namespace DorvaTor.External.Ups.Track
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.ups.com/XMLSchema/XOLTWS/Common/v1.0")]
    public class RequestType : System.ComponentModel.INotifyPropertyChanged
    {
        private string[] requestOptionField;

        [System.Xml.Serialization.XmlElementAttribute("RequestOption", Order = 0)]
        public string[] RequestOption
        {
            get => this.requestOptionField;
            set
            {
                this.requestOptionField = value;
                this.RaisePropertyChanged("RequestOption");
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
