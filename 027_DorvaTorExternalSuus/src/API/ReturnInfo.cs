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
    public class ReturnInfo : INotifyPropertyChanged
    {
        private bool successField;

        private string returnCodeField;

        private string returnDescField;

        public bool success
        {
            get
            {
                return this.successField;
            }
            set
            {
                this.successField = value;
                this.RaisePropertyChanged("success");
            }
        }

        public string returnCode
        {
            get
            {
                return this.returnCodeField;
            }
            set
            {
                this.returnCodeField = value;
                this.RaisePropertyChanged("returnCode");
            }
        }

        public string returnDesc
        {
            get
            {
                return this.returnDescField;
            }
            set
            {
                this.returnDescField = value;
                this.RaisePropertyChanged("returnDesc");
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
