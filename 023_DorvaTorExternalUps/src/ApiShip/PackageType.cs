namespace DorvaTor.External.Ups.ApiShip
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.ups.com/XMLSchema/XOLTWS/Ship/v1.0")]
    public class PackageType : System.ComponentModel.INotifyPropertyChanged
    {
        private PackagingType packagingField;

        private DimensionsType dimensionsField;

        private PackageWeightType packageWeightField;

        private PackageServiceOptionsType packageServiceOptionsField;

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public PackagingType Packaging
        {
            get => this.packagingField;
            set
            {
                this.packagingField = value;
                this.RaisePropertyChanged("Packaging");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public DimensionsType Dimensions
        {
            get => this.dimensionsField;
            set
            {
                this.dimensionsField = value;
                this.RaisePropertyChanged("Dimensions");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public PackageWeightType PackageWeight
        {
            get => this.packageWeightField;
            set
            {
                this.packageWeightField = value;
                this.RaisePropertyChanged("PackageWeight");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 3)]
        public PackageServiceOptionsType PackageServiceOptions
        {
            get => this.packageServiceOptionsField;
            set
            {
                this.packageServiceOptionsField = value;
                this.RaisePropertyChanged("PackageServiceOptions");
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
