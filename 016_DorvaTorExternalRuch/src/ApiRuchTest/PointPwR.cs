namespace DorvaTor.External.Ruch.ApiRuchTest {
    using System.Xml.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://203.0.113.10/WebServicePwR")]
    public partial class PointPwR : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string destinationCodeField;
        
        private string streetNameField;
        
        private string builingNumberField;
        
        private string cityField;
        
        private string districtField;
        
        private string latitudeField;
        
        private string longitudeField;
        
        private string provinceField;
        
        private bool cashOnDeliveryField;
        
        private string openingHoursField;
        
        private string locationField;
        
        private int pSDField;
        
        private string aviableField;
        
        private string pointTypeField;
        
        private bool filledField;
        
        private PointPwRSuggestion[] suggestionsField;
        
        private string buildingNumberField;
        
        private bool availableField;
        
        private string zipCodeField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string DestinationCode {
            get {
                return this.destinationCodeField;
            }
            set {
                this.destinationCodeField = value;
                this.RaisePropertyChanged("DestinationCode");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string StreetName {
            get {
                return this.streetNameField;
            }
            set {
                this.streetNameField = value;
                this.RaisePropertyChanged("StreetName");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string BuilingNumber {
            get {
                return this.builingNumberField;
            }
            set {
                this.builingNumberField = value;
                this.RaisePropertyChanged("BuilingNumber");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public string City {
            get {
                return this.cityField;
            }
            set {
                this.cityField = value;
                this.RaisePropertyChanged("City");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string District {
            get {
                return this.districtField;
            }
            set {
                this.districtField = value;
                this.RaisePropertyChanged("District");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public string Latitude {
            get {
                return this.latitudeField;
            }
            set {
                this.latitudeField = value;
                this.RaisePropertyChanged("Latitude");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public string Longitude {
            get {
                return this.longitudeField;
            }
            set {
                this.longitudeField = value;
                this.RaisePropertyChanged("Longitude");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string Province {
            get {
                return this.provinceField;
            }
            set {
                this.provinceField = value;
                this.RaisePropertyChanged("Province");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public bool CashOnDelivery {
            get {
                return this.cashOnDeliveryField;
            }
            set {
                this.cashOnDeliveryField = value;
                this.RaisePropertyChanged("CashOnDelivery");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public string OpeningHours {
            get {
                return this.openingHoursField;
            }
            set {
                this.openingHoursField = value;
                this.RaisePropertyChanged("OpeningHours");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public string Location {
            get {
                return this.locationField;
            }
            set {
                this.locationField = value;
                this.RaisePropertyChanged("Location");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public int PSD {
            get {
                return this.pSDField;
            }
            set {
                this.pSDField = value;
                this.RaisePropertyChanged("PSD");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public string Aviable {
            get {
                return this.aviableField;
            }
            set {
                this.aviableField = value;
                this.RaisePropertyChanged("Aviable");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string PointType {
            get {
                return this.pointTypeField;
            }
            set {
                this.pointTypeField = value;
                this.RaisePropertyChanged("PointType");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public bool Filled {
            get {
                return this.filledField;
            }
            set {
                this.filledField = value;
                this.RaisePropertyChanged("Filled");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=15)]
        public PointPwRSuggestion[] Suggestions {
            get {
                return this.suggestionsField;
            }
            set {
                this.suggestionsField = value;
                this.RaisePropertyChanged("Suggestions");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=16)]
        public string BuildingNumber {
            get {
                return this.buildingNumberField;
            }
            set {
                this.buildingNumberField = value;
                this.RaisePropertyChanged("BuildingNumber");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public bool Available {
            get {
                return this.availableField;
            }
            set {
                this.availableField = value;
                this.RaisePropertyChanged("Available");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public string ZipCode {
            get {
                return this.zipCodeField;
            }
            set {
                this.zipCodeField = value;
                this.RaisePropertyChanged("ZipCode");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
