namespace DorvaTor.External.Ups.ApiLabelRecovery
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.ups.com/XMLSchema/XOLTWS/LBRecovery/v1.0")]
    public class LabelImageType : System.ComponentModel.INotifyPropertyChanged
    {
        private LabelImageFormatType labelImageFormatField;

        private string graphicImageField;

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public LabelImageFormatType LabelImageFormat
        {
            get => this.labelImageFormatField;
            set
            {
                this.labelImageFormatField = value;
                this.RaisePropertyChanged("LabelImageFormat");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public string GraphicImage
        {
            get => this.graphicImageField;
            set
            {
                this.graphicImageField = value;
                this.RaisePropertyChanged("GraphicImage");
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
