namespace DorvaTor.External.Ruch.ApiRuchTest {
    using System.Xml.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://203.0.113.10/WebServicePwR")]
    public partial class PwrResponseOfListOfPointPwR : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int errField;
        
        private string errDesField;
        
        private PointPwR[] dataField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int Err {
            get {
                return this.errField;
            }
            set {
                this.errField = value;
                this.RaisePropertyChanged("Err");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string ErrDes {
            get {
                return this.errDesField;
            }
            set {
                this.errDesField = value;
                this.RaisePropertyChanged("ErrDes");
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute(Order=2)]
        public PointPwR[] Data {
            get {
                return this.dataField;
            }
            set {
                this.dataField = value;
                this.RaisePropertyChanged("Data");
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
