namespace DorvaTor.External.Ups.ApiLabelRecovery
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.ups.com/XMLSchema/XOLTWS/LBRecovery/v1.0")]
    public class LabelRecoveryRequest : System.ComponentModel.INotifyPropertyChanged
    {
        private RequestType requestField;

        private LabelSpecificationType labelSpecificationField;

        private string trackingNumberField;

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public RequestType Request
        {
            get => this.requestField;
            set
            {
                this.requestField = value;
                this.RaisePropertyChanged("Request");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public LabelSpecificationType LabelSpecification
        {
            get => this.labelSpecificationField;
            set
            {
                this.labelSpecificationField = value;
                this.RaisePropertyChanged("LabelSpecification");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public string TrackingNumber
        {
            get => this.trackingNumberField;
            set
            {
                this.trackingNumberField = value;
                this.RaisePropertyChanged("TrackingNumber");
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
