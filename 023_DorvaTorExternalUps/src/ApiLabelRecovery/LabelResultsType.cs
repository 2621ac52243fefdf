namespace DorvaTor.External.Ups.ApiLabelRecovery
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.ups.com/XMLSchema/XOLTWS/LBRecovery/v1.0")]
    public class LabelResultsType : System.ComponentModel.INotifyPropertyChanged
    {
        private string trackingNumberField;

        private LabelImageType labelImageField;

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public string TrackingNumber
        {
            get => this.trackingNumberField;
            set
            {
                this.trackingNumberField = value;
                this.RaisePropertyChanged("TrackingNumber");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public LabelImageType LabelImage
        {
            get => this.labelImageField;
            set
            {
                this.labelImageField = value;
                this.RaisePropertyChanged("LabelImage");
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
