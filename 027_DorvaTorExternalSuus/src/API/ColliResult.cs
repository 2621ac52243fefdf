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
    public class ColliResult : INotifyPropertyChanged
    {
        private string shipmentNoField;

        private string referenceField;

        private ReturnInfo errorField;

        private Colli[] colliNoField;

        public string shipmentNo
        {
            get
            {
                return this.shipmentNoField;
            }
            set
            {
                this.shipmentNoField = value;
                this.RaisePropertyChanged("shipmentNo");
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

        public ReturnInfo error
        {
            get
            {
                return this.errorField;
            }
            set
            {
                this.errorField = value;
                this.RaisePropertyChanged("error");
            }
        }

        public Colli[] colliNo
        {
            get
            {
                return this.colliNoField;
            }
            set
            {
                this.colliNoField = value;
                this.RaisePropertyChanged("colliNo");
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
