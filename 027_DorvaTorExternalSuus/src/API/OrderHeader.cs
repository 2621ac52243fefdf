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
    public class OrderHeader : INotifyPropertyChanged
    {
        private string referenceField;

        private DateTime loadingDateField;

        private bool loadingDateSpecifiedField;

        private DateTime unloadingDateField;

        private bool unloadingDateSpecifiedField;

        private string descriptionOfGoodsField;

        private string remarksField;

        private string incotermsField;

        private string costGroupField;

        private string freightField;

        private string currencyField;

        private string categoryField;

        private string orderTypeField;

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

        [SoapElement(DataType = "date")]
        public DateTime loadingDate
        {
            get
            {
                return this.loadingDateField;
            }
            set
            {
                this.loadingDateField = value;
                this.RaisePropertyChanged("loadingDate");
            }
        }

        public bool loadingDateSpecified
        {
            get
            {
                return this.loadingDateSpecifiedField;
            }
            set
            {
                this.loadingDateSpecifiedField = value;
                this.RaisePropertyChanged("loadingDateSpecified");
            }
        }

        [SoapElement(DataType = "date")]
        public DateTime unloadingDate
        {
            get
            {
                return this.unloadingDateField;
            }
            set
            {
                this.unloadingDateField = value;
                this.RaisePropertyChanged("unloadingDate");
            }
        }

        public bool unloadingDateSpecified
        {
            get
            {
                return this.unloadingDateSpecifiedField;
            }
            set
            {
                this.unloadingDateSpecifiedField = value;
                this.RaisePropertyChanged("unloadingDateSpecified");
            }
        }

        public string descriptionOfGoods
        {
            get
            {
                return this.descriptionOfGoodsField;
            }
            set
            {
                this.descriptionOfGoodsField = value;
                this.RaisePropertyChanged("descriptionOfGoods");
            }
        }

        public string remarks
        {
            get
            {
                return this.remarksField;
            }
            set
            {
                this.remarksField = value;
                this.RaisePropertyChanged("remarks");
            }
        }

        public string incoterms
        {
            get
            {
                return this.incotermsField;
            }
            set
            {
                this.incotermsField = value;
                this.RaisePropertyChanged("incoterms");
            }
        }

        public string costGroup
        {
            get
            {
                return this.costGroupField;
            }
            set
            {
                this.costGroupField = value;
                this.RaisePropertyChanged("costGroup");
            }
        }

        public string freight
        {
            get
            {
                return this.freightField;
            }
            set
            {
                this.freightField = value;
                this.RaisePropertyChanged("freight");
            }
        }

        public string currency
        {
            get
            {
                return this.currencyField;
            }
            set
            {
                this.currencyField = value;
                this.RaisePropertyChanged("currency");
            }
        }

        public string category
        {
            get
            {
                return this.categoryField;
            }
            set
            {
                this.categoryField = value;
                this.RaisePropertyChanged("category");
            }
        }

        public string orderType
        {
            get
            {
                return this.orderTypeField;
            }
            set
            {
                this.orderTypeField = value;
                this.RaisePropertyChanged("orderType");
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
