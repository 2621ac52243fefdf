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
    public class FtlOrderHeader : INotifyPropertyChanged
    {
        private string costGroupField;

        private string ordererIdField;

        private bool haccpField;

        private decimal freightField;

        private bool freightFieldSpecified;

        private string freightCurrencyField;

        private decimal goodsValueField;

        private bool goodsValueFieldSpecified;

        private string goodsCurrencyField;

        private string ordererField;

        private string reference1Field;

        private string reference2Field;

        private string payerField;

        private string remarksField;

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

        public string ordererId
        {
            get
            {
                return this.ordererIdField;
            }
            set
            {
                this.ordererIdField = value;
                this.RaisePropertyChanged("ordererId");
            }
        }

        public bool haccp
        {
            get
            {
                return this.haccpField;
            }
            set
            {
                this.haccpField = value;
                this.RaisePropertyChanged("haccp");
            }
        }

        public decimal freight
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

        [SoapIgnore]
        public bool freightSpecified
        {
            get
            {
                return this.freightFieldSpecified;
            }
            set
            {
                this.freightFieldSpecified = value;
                this.RaisePropertyChanged("freightSpecified");
            }
        }

        public string freightCurrency
        {
            get
            {
                return this.freightCurrencyField;
            }
            set
            {
                this.freightCurrencyField = value;
                this.RaisePropertyChanged("freightCurrency");
            }
        }

        public decimal goodsValue
        {
            get
            {
                return this.goodsValueField;
            }
            set
            {
                this.goodsValueField = value;
                this.RaisePropertyChanged("goodsValue");
            }
        }

        [SoapIgnore]
        public bool goodsValueSpecified
        {
            get
            {
                return this.goodsValueFieldSpecified;
            }
            set
            {
                this.goodsValueFieldSpecified = value;
                this.RaisePropertyChanged("goodsValueSpecified");
            }
        }

        public string goodsCurrency
        {
            get
            {
                return this.goodsCurrencyField;
            }
            set
            {
                this.goodsCurrencyField = value;
                this.RaisePropertyChanged("goodsCurrency");
            }
        }

        public string orderer
        {
            get
            {
                return this.ordererField;
            }
            set
            {
                this.ordererField = value;
                this.RaisePropertyChanged("orderer");
            }
        }

        public string reference1
        {
            get
            {
                return this.reference1Field;
            }
            set
            {
                this.reference1Field = value;
                this.RaisePropertyChanged("reference1");
            }
        }

        public string reference2
        {
            get
            {
                return this.reference2Field;
            }
            set
            {
                this.reference2Field = value;
                this.RaisePropertyChanged("reference2");
            }
        }

        public string payer
        {
            get
            {
                return this.payerField;
            }
            set
            {
                this.payerField = value;
                this.RaisePropertyChanged("payer");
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

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if (propertyChanged != null)
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
