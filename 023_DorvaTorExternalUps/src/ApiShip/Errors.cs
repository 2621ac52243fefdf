namespace DorvaTor.External.Ups.ApiShip
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.ups.com/XMLSchema/XOLTWS/Error/v1.1")]
    public class Errors : System.ComponentModel.INotifyPropertyChanged
    {
        private ErrorDetailType[] errorDetailField;

        [System.Xml.Serialization.XmlElementAttribute("ErrorDetail", Order = 0)]
        public ErrorDetailType[] ErrorDetail
        {
            get => this.errorDetailField;
            set
            {
                this.errorDetailField = value;
                this.RaisePropertyChanged("ErrorDetail");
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
