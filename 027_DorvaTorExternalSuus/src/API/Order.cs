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
    public class Order : INotifyPropertyChanged
    {
        private OrderHeader headerField;

        private Address loadingAddressField;

        private Address unloadingAddressField;

        private Address shipperField;

        private Address consigneeField;

        private Package[] packagesField;

        private AdditionalService[] additionalServicesField;

        public OrderHeader header
        {
            get
            {
                return this.headerField;
            }
            set
            {
                this.headerField = value;
                this.RaisePropertyChanged("header");
            }
        }

        public Address loadingAddress
        {
            get
            {
                return this.loadingAddressField;
            }
            set
            {
                this.loadingAddressField = value;
                this.RaisePropertyChanged("loadingAddress");
            }
        }

        public Address unloadingAddress
        {
            get
            {
                return this.unloadingAddressField;
            }
            set
            {
                this.unloadingAddressField = value;
                this.RaisePropertyChanged("unloadingAddress");
            }
        }

        public Address shipper
        {
            get
            {
                return this.shipperField;
            }
            set
            {
                this.shipperField = value;
                this.RaisePropertyChanged("shipper");
            }
        }

        public Address consignee
        {
            get
            {
                return this.consigneeField;
            }
            set
            {
                this.consigneeField = value;
                this.RaisePropertyChanged("consignee");
            }
        }

        public Package[] packages
        {
            get
            {
                return this.packagesField;
            }
            set
            {
                this.packagesField = value;
                this.RaisePropertyChanged("packages");
            }
        }

        public AdditionalService[] additionalServices
        {
            get
            {
                return this.additionalServicesField;
            }
            set
            {
                this.additionalServicesField = value;
                this.RaisePropertyChanged("additionalServices");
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
