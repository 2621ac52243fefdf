namespace DorvaTor.External.Ups.ApiShip
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.ups.com/XMLSchema/XOLTWS/Ship/v1.0")]
    public class LabelType : System.ComponentModel.INotifyPropertyChanged
    {
        private ImageFormatType imageFormatField;

        private string graphicImageField;

        private string hTMLImageField;

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public ImageFormatType ImageFormat
        {
            get => this.imageFormatField;
            set
            {
                this.imageFormatField = value;
                this.RaisePropertyChanged("ImageFormat");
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

        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public string HTMLImage
        {
            get => this.hTMLImageField;
            set
            {
                this.hTMLImageField = value;
                this.RaisePropertyChanged("HTMLImage");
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
