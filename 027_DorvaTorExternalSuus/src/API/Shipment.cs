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
    public class Shipment : INotifyPropertyChanged
    {
        private string shipmentNoField;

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

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if (propertyChanged != null)
                propertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
