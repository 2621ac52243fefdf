namespace DorvaTor.External.Gls.STATUSY.OSTATNI {
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.3190.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.SoapTypeAttribute(Namespace="http://statusy.gls-poland.com.pl")]
    public class re_statusy : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string statusField;
        
        private string godzinaField;
        
        private string dataField;
        
        public string status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
                this.RaisePropertyChanged("status");
            }
        }
        
        public string godzina {
            get {
                return this.godzinaField;
            }
            set {
                this.godzinaField = value;
                this.RaisePropertyChanged("godzina");
            }
        }
        
        public string data {
            get {
                return this.dataField;
            }
            set {
                this.dataField = value;
                this.RaisePropertyChanged("data");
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

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    internal class s_statusyPortTypeClient : System.ServiceModel.ClientBase<s_statusyPortType>, s_statusyPortType
    {
        public s_statusyPortTypeClient()
        {
        }

        public s_statusyPortTypeClient(string endpointConfigurationName) :
                base(endpointConfigurationName)
        {
        }

        public s_statusyPortTypeClient(string endpointConfigurationName, string remoteAddress) :
                base(endpointConfigurationName, remoteAddress)
        {
        }

        public s_statusyPortTypeClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) :
                base(endpointConfigurationName, remoteAddress)
        {
        }

        public s_statusyPortTypeClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress)
            : base(binding, remoteAddress)
        {
        }

        public DorvaTor.External.Gls.STATUSY.OSTATNI.re_statusy f_Statusy(string q_nr_paczki) {
            return base.Channel.f_Statusy(q_nr_paczki);
        }

        public System.Threading.Tasks.Task<DorvaTor.External.Gls.STATUSY.OSTATNI.re_statusy> f_StatusyAsync(string q_nr_paczki) {
            return base.Channel.f_StatusyAsync(q_nr_paczki);
        }
    }
}
