using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace DorvaTor.External.Suus.API
{
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [SoapType(Namespace = "cw")]
    [GeneratedCode("System.Xml", "4.7.3190.0")]
    public class LineAddress : INotifyPropertyChanged
    {
        private string lpField;

        private string typeField;

        private string nameField;

        private string streetField;

        private string streetNoField;

        private string postCodeField;

        private string cityField;

        private string countryField;

        private System.DateTime dateFromField;

        private bool dateFromFieldSpecified;

        private string timeFromField;

        private string dateToField;

        private string timeToField;

        private string cargoField;

        private bool fullTruckField;

        private string symbolField;

        private string quantityField;

        private decimal weightKgField;

        private decimal lenghtMField;

        private decimal widthMField;

        private decimal heightMField;

        private decimal loadingMetersField;

        private string referenceField;

        public string lp
        {
            get
            {
                return this.lpField;
            }
            set
            {
                this.lpField = value;
                this.RaisePropertyChanged("lp");
            }
        }

        public string type
        {
            get
            {
                return this.typeField;
            }
            set
            {
                this.typeField = value;
                this.RaisePropertyChanged("type");
            }
        }

        public string name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
                this.RaisePropertyChanged("name");
            }
        }

        public string street
        {
            get
            {
                return this.streetField;
            }
            set
            {
                this.streetField = value;
                this.RaisePropertyChanged("street");
            }
        }

        public string streetNo
        {
            get
            {
                return this.streetNoField;
            }
            set
            {
                this.streetNoField = value;
                this.RaisePropertyChanged("streetNo");
            }
        }

        public string postCode
        {
            get
            {
                return this.postCodeField;
            }
            set
            {
                this.postCodeField = value;
                this.RaisePropertyChanged("postCode");
            }
        }

        public string city
        {
            get
            {
                return this.cityField;
            }
            set
            {
                this.cityField = value;
                this.RaisePropertyChanged("city");
            }
        }

        public string country
        {
            get
            {
                return this.countryField;
            }
            set
            {
                this.countryField = value;
                this.RaisePropertyChanged("country");
            }
        }

        [SoapElement(DataType = "date")]
        public System.DateTime dateFrom
        {
            get
            {
                return this.dateFromField;
            }
            set
            {
                this.dateFromField = value;
                this.RaisePropertyChanged("dateFrom");
            }
        }

        [SoapIgnore]
        public bool dateFromSpecified
        {
            get
            {
                return this.dateFromFieldSpecified;
            }
            set
            {
                this.dateFromFieldSpecified = value;
                this.RaisePropertyChanged("dateFromSpecified");
            }
        }

        public string timeFrom
        {
            get
            {
                return this.timeFromField;
            }
            set
            {
                this.timeFromField = value;
                this.RaisePropertyChanged("timeFrom");
            }
        }

        public string dateTo
        {
            get
            {
                return this.dateToField;
            }
            set
            {
                this.dateToField = value;
                this.RaisePropertyChanged("dateTo");
            }
        }

        public string timeTo
        {
            get
            {
                return this.timeToField;
            }
            set
            {
                this.timeToField = value;
                this.RaisePropertyChanged("timeTo");
            }
        }

        public string cargo
        {
            get
            {
                return this.cargoField;
            }
            set
            {
                this.cargoField = value;
                this.RaisePropertyChanged("cargo");
            }
        }

        public bool fullTruck
        {
            get
            {
                return this.fullTruckField;
            }
            set
            {
                this.fullTruckField = value;
                this.RaisePropertyChanged("fullTruck");
            }
        }

        public string symbol
        {
            get
            {
                return this.symbolField;
            }
            set
            {
                this.symbolField = value;
                this.RaisePropertyChanged("symbol");
            }
        }

        [SoapElement(DataType = "integer")]
        public string quantity
        {
            get
            {
                return this.quantityField;
            }
            set
            {
                this.quantityField = value;
                this.RaisePropertyChanged("quantity");
            }
        }

        public decimal weightKg
        {
            get
            {
                return this.weightKgField;
            }
            set
            {
                this.weightKgField = value;
                this.RaisePropertyChanged("weightKg");
            }
        }

        public decimal lenghtM
        {
            get
            {
                return this.lenghtMField;
            }
            set
            {
                this.lenghtMField = value;
                this.RaisePropertyChanged("lenghtM");
            }
        }

        public decimal widthM
        {
            get
            {
                return this.widthMField;
            }
            set
            {
                this.widthMField = value;
                this.RaisePropertyChanged("widthM");
            }
        }

        public decimal heightM
        {
            get
            {
                return this.heightMField;
            }
            set
            {
                this.heightMField = value;
                this.RaisePropertyChanged("heightM");
            }
        }

        public decimal loadingMeters
        {
            get
            {
                return this.loadingMetersField;
            }
            set
            {
                this.loadingMetersField = value;
                this.RaisePropertyChanged("loadingMeters");
            }
        }

        public string reference
        {
            get
            {
                return this.referenceField;
            }
            set
            {
                this.referenceField = value;
                this.RaisePropertyChanged("reference");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if (propertyChanged != null)
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
