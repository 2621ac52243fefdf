namespace DorvaTor.External.Ups.ApiShip
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.ups.com/XMLSchema/XOLTWS/Ship/v1.0")]
    public class DimensionsType : System.ComponentModel.INotifyPropertyChanged
    {
        private ShipUnitOfMeasurementType unitOfMeasurementField;

        private string lengthField;

        private string widthField;

        private string heightField;

        [System.Xml.Serialization.XmlElementAttribute(Order = 0)]
        public ShipUnitOfMeasurementType UnitOfMeasurement
        {
            get => this.unitOfMeasurementField;
            set
            {
                this.unitOfMeasurementField = value;
                this.RaisePropertyChanged("UnitOfMeasurement");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 1)]
        public string Length
        {
            get => this.lengthField;
            set
            {
                this.lengthField = value;
                this.RaisePropertyChanged("Length");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 2)]
        public string Width
        {
            get => this.widthField;
            set
            {
                this.widthField = value;
                this.RaisePropertyChanged("Width");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order = 3)]
        public string Height
        {
            get => this.heightField;
            set
            {
                this.heightField = value;
                this.RaisePropertyChanged("Height");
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
