#pragma warning disable 1591

namespace DorvaTor.External.Gls.Ade2Test
{
    using System.ServiceModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ade-test.gls-poland.com/adeplus/pm1/ade_webapi2.php?wsdl")]
    public partial class cConsign : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string rname1Field;
        
        private string rname2Field;
        
        private string rname3Field;
        
        private string rcountryField;
        
        private string rzipcodeField;
        
        private string rcityField;
        
        private string rstreetField;
        
        private string rphoneField;
        
        private string rcontactField;
        
        private string referencesField;
        
        private string notesField;
        
        private int quantityField;
        
        private bool quantityFieldSpecified;
        
        private float weightField;
        
        private bool weightFieldSpecified;
        
        private System.DateTime dateField;
        
        private bool dateFieldSpecified;
        
        private string pfcField;
        
        private cSenderAddress sendaddrField;
        
        private string srv_adeField;
        
        private cServicesBool srv_boolField;
        
        private cServiceDAW srv_dawField;
        
        private cServiceIDENT srv_identField;
        
        private cServicePPE srv_ppeField;
        
        private cServiceSDS srv_sdsField;
        
        private cParcel[] parcelsField;
        
        /// <remarks/>
        public string rname1 {
            get {
                return this.rname1Field;
            }
            set {
                this.rname1Field = value;
                this.RaisePropertyChanged("rname1");
            }
        }
        
        /// <remarks/>
        public string rname2 {
            get {
                return this.rname2Field;
            }
            set {
                this.rname2Field = value;
                this.RaisePropertyChanged("rname2");
            }
        }
        
        /// <remarks/>
        public string rname3 {
            get {
                return this.rname3Field;
            }
            set {
                this.rname3Field = value;
                this.RaisePropertyChanged("rname3");
            }
        }
        
        /// <remarks/>
        public string rcountry {
            get {
                return this.rcountryField;
            }
            set {
                this.rcountryField = value;
                this.RaisePropertyChanged("rcountry");
            }
        }
        
        /// <remarks/>
        public string rzipcode {
            get {
                return this.rzipcodeField;
            }
            set {
                this.rzipcodeField = value;
                this.RaisePropertyChanged("rzipcode");
            }
        }
        
        /// <remarks/>
        public string rcity {
            get {
                return this.rcityField;
            }
            set {
                this.rcityField = value;
                this.RaisePropertyChanged("rcity");
            }
        }
        
        /// <remarks/>
        public string rstreet {
            get {
                return this.rstreetField;
            }
            set {
                this.rstreetField = value;
                this.RaisePropertyChanged("rstreet");
            }
        }
        
        /// <remarks/>
        public string rphone {
            get {
                return this.rphoneField;
            }
            set {
                this.rphoneField = value;
                this.RaisePropertyChanged("rphone");
            }
        }
        
        /// <remarks/>
        public string rcontact {
            get {
                return this.rcontactField;
            }
            set {
                this.rcontactField = value;
                this.RaisePropertyChanged("rcontact");
            }
        }
        
        /// <remarks/>
        public string references {
            get {
                return this.referencesField;
            }
            set {
                this.referencesField = value;
                this.RaisePropertyChanged("references");
            }
        }
        
        /// <remarks/>
        public string notes {
            get {
                return this.notesField;
            }
            set {
                this.notesField = value;
                this.RaisePropertyChanged("notes");
            }
        }
        
        /// <remarks/>
        public int quantity {
            get {
                return this.quantityField;
            }
            set {
                this.quantityField = value;
                this.RaisePropertyChanged("quantity");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool quantitySpecified {
            get {
                return this.quantityFieldSpecified;
            }
            set {
                this.quantityFieldSpecified = value;
                this.RaisePropertyChanged("quantitySpecified");
            }
        }
        
        /// <remarks/>
        public float weight {
            get {
                return this.weightField;
            }
            set {
                this.weightField = value;
                this.RaisePropertyChanged("weight");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool weightSpecified {
            get {
                return this.weightFieldSpecified;
            }
            set {
                this.weightFieldSpecified = value;
                this.RaisePropertyChanged("weightSpecified");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime date {
            get {
                return this.dateField;
            }
            set {
                this.dateField = value;
                this.RaisePropertyChanged("date");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool dateSpecified {
            get {
                return this.dateFieldSpecified;
            }
            set {
                this.dateFieldSpecified = value;
                this.RaisePropertyChanged("dateSpecified");
            }
        }
        
        /// <remarks/>
        public string pfc {
            get {
                return this.pfcField;
            }
            set {
                this.pfcField = value;
                this.RaisePropertyChanged("pfc");
            }
        }
        
        /// <remarks/>
        public cSenderAddress sendaddr {
            get {
                return this.sendaddrField;
            }
            set {
                this.sendaddrField = value;
                this.RaisePropertyChanged("sendaddr");
            }
        }
        
        /// <remarks/>
        public string srv_ade {
            get {
                return this.srv_adeField;
            }
            set {
                this.srv_adeField = value;
                this.RaisePropertyChanged("srv_ade");
            }
        }
        
        /// <remarks/>
        public cServicesBool srv_bool {
            get {
                return this.srv_boolField;
            }
            set {
                this.srv_boolField = value;
                this.RaisePropertyChanged("srv_bool");
            }
        }
        
        /// <remarks/>
        public cServiceDAW srv_daw {
            get {
                return this.srv_dawField;
            }
            set {
                this.srv_dawField = value;
                this.RaisePropertyChanged("srv_daw");
            }
        }
        
        /// <remarks/>
        public cServiceIDENT srv_ident {
            get {
                return this.srv_identField;
            }
            set {
                this.srv_identField = value;
                this.RaisePropertyChanged("srv_ident");
            }
        }
        
        /// <remarks/>
        public cServicePPE srv_ppe {
            get {
                return this.srv_ppeField;
            }
            set {
                this.srv_ppeField = value;
                this.RaisePropertyChanged("srv_ppe");
            }
        }
        
        /// <remarks/>
        public cServiceSDS srv_sds {
            get {
                return this.srv_sdsField;
            }
            set {
                this.srv_sdsField = value;
                this.RaisePropertyChanged("srv_sds");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("items", IsNullable=false)]
        public cParcel[] parcels {
            get {
                return this.parcelsField;
            }
            set {
                this.parcelsField = value;
                this.RaisePropertyChanged("parcels");
            }
        }
        
        /// <remarks/>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <remarks/>
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://ade-test.gls-poland.com/adeplus/pm1/ade_webapi2.php?wsdl")]
    public partial class cID : object, System.ComponentModel.INotifyPropertyChanged {
        
        private int idField;

/// <remarks/>
        public int id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
                this.RaisePropertyChanged("id");
            }
        }
        
        /// <remarks/>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        /// <remarks/>
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="adePreparingBox_GetConsignIDs", WrapperNamespace="https://ade-test.gls-poland.com/adeplus/pm1/ade_webapi2.php?wsdl", IsWrapped=true)]
    public partial class adePreparingBox_GetConsignIDsRequest {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ade-test.gls-poland.com/adeplus/pm1/ade_webapi2.php?wsdl", Order=0)]
        public string session;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ade-test.gls-poland.com/adeplus/pm1/ade_webapi2.php?wsdl", Order=1)]
        public int id_start;
        
        /// <remarks/>
        public adePreparingBox_GetConsignIDsRequest() {
        }
        
        /// <remarks/>
        public adePreparingBox_GetConsignIDsRequest(string session, int id_start) {
            this.session = session;
            this.id_start = id_start;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="adePreparingBox_GetConsignIDsResponse", WrapperNamespace="https://ade-test.gls-poland.com/adeplus/pm1/ade_webapi2.php?wsdl", IsWrapped=true)]
    public partial class adePreparingBox_GetConsignIDsResponse {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("items", IsNullable=false)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ade-test.gls-poland.com/adeplus/pm1/ade_webapi2.php?wsdl", Order=0)]
        public int[] @return;
        
        /// <remarks/>
        public adePreparingBox_GetConsignIDsResponse() {
        }
        
        /// <remarks/>
        public adePreparingBox_GetConsignIDsResponse(int[] @return) {
            this.@return = @return;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="adePreparingBox_GetConsignLabelsExt", WrapperNamespace="https://ade-test.gls-poland.com/adeplus/pm1/ade_webapi2.php?wsdl", IsWrapped=true)]
    public partial class adePreparingBox_GetConsignLabelsExtRequest {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ade-test.gls-poland.com/adeplus/pm1/ade_webapi2.php?wsdl", Order=0)]
        public string session;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ade-test.gls-poland.com/adeplus/pm1/ade_webapi2.php?wsdl", Order=1)]
        public int id;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ade-test.gls-poland.com/adeplus/pm1/ade_webapi2.php?wsdl", Order=2)]
        public string mode;
        
        /// <remarks/>
        public adePreparingBox_GetConsignLabelsExtRequest() {
        }
        
        /// <remarks/>
        public adePreparingBox_GetConsignLabelsExtRequest(string session, int id, string mode) {
            this.session = session;
            this.id = id;
            this.mode = mode;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="adePreparingBox_GetConsignLabelsExtResponse", WrapperNamespace="https://ade-test.gls-poland.com/adeplus/pm1/ade_webapi2.php?wsdl", IsWrapped=true)]
    public partial class adePreparingBox_GetConsignLabelsExtResponse {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("items", IsNullable=false)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ade-test.gls-poland.com/adeplus/pm1/ade_webapi2.php?wsdl", Order=0)]
        public cLabel[] @return;
        
        /// <remarks/>
        public adePreparingBox_GetConsignLabelsExtResponse() {
        }
        
        /// <remarks/>
        public adePreparingBox_GetConsignLabelsExtResponse(cLabel[] @return) {
            this.@return = @return;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="adePreparingBox_GetConsignsLabels", WrapperNamespace="https://ade-test.gls-poland.com/adeplus/pm1/ade_webapi2.php?wsdl", IsWrapped=true)]
    public partial class adePreparingBox_GetConsignsLabelsRequest {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ade-test.gls-poland.com/adeplus/pm1/ade_webapi2.php?wsdl", Order=0)]
        public string session;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("items", IsNullable=false)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ade-test.gls-poland.com/adeplus/pm1/ade_webapi2.php?wsdl", Order=1)]
        public int[] consigns_ids;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ade-test.gls-poland.com/adeplus/pm1/ade_webapi2.php?wsdl", Order=2)]
        public string mode;
        
        /// <remarks/>
        public adePreparingBox_GetConsignsLabelsRequest() {
        }
        
        /// <remarks/>
        public adePreparingBox_GetConsignsLabelsRequest(string session, int[] consigns_ids, string mode) {
            this.session = session;
            this.consigns_ids = consigns_ids;
            this.mode = mode;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="adePreparingBox_GetConsignsLabelsResponse", WrapperNamespace="https://ade-test.gls-poland.com/adeplus/pm1/ade_webapi2.php?wsdl", IsWrapped=true)]
    public partial class adePreparingBox_GetConsignsLabelsResponse {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ade-test.gls-poland.com/adeplus/pm1/ade_webapi2.php?wsdl", Order=0)]
        public cLabels @return;
        
        /// <remarks/>
        public adePreparingBox_GetConsignsLabelsResponse() {
        }
        
        /// <remarks/>
        public adePreparingBox_GetConsignsLabelsResponse(cLabels @return) {
            this.@return = @return;
        }
    }
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="adePickup_Create", WrapperNamespace="https://ade-test.gls-poland.com/adeplus/pm1/ade_webapi2.php?wsdl", IsWrapped=true)]
    public partial class adePickup_CreateRequest {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ade-test.gls-poland.com/adeplus/pm1/ade_webapi2.php?wsdl", Order=0)]
        public string session;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("items", IsNullable=false)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ade-test.gls-poland.com/adeplus/pm1/ade_webapi2.php?wsdl", Order=1)]
        public int[] consigns_ids;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ade-test.gls-poland.com/adeplus/pm1/ade_webapi2.php?wsdl", Order=2)]
        public string desc;
        
        /// <remarks/>
        public adePickup_CreateRequest() {
        }
        
        /// <remarks/>
        public adePickup_CreateRequest(string session, int[] consigns_ids, string desc) {
            this.session = session;
            this.consigns_ids = consigns_ids;
            this.desc = desc;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="adePickup_CreateResponse", WrapperNamespace="https://ade-test.gls-poland.com/adeplus/pm1/ade_webapi2.php?wsdl", IsWrapped=true)]
    public partial class adePickup_CreateResponse {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ade-test.gls-poland.com/adeplus/pm1/ade_webapi2.php?wsdl", Order=0)]
        public cID @return;
        
        /// <remarks/>
        public adePickup_CreateResponse() {
        }
        
        /// <remarks/>
        public adePickup_CreateResponse(cID @return) {
            this.@return = @return;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="adePickup_GetIDs", WrapperNamespace="https://ade-test.gls-poland.com/adeplus/pm1/ade_webapi2.php?wsdl", IsWrapped=true)]
    public partial class adePickup_GetIDsRequest {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ade-test.gls-poland.com/adeplus/pm1/ade_webapi2.php?wsdl", Order=0)]
        public string session;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ade-test.gls-poland.com/adeplus/pm1/ade_webapi2.php?wsdl", Order=1)]
        public int id_start;
        
        /// <remarks/>
        public adePickup_GetIDsRequest() {
        }
        
        /// <remarks/>
        public adePickup_GetIDsRequest(string session, int id_start) {
            this.session = session;
            this.id_start = id_start;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="adePickup_GetIDsResponse", WrapperNamespace="https://ade-test.gls-poland.com/adeplus/pm1/ade_webapi2.php?wsdl", IsWrapped=true)]
    public partial class adePickup_GetIDsResponse {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("items", IsNullable=false)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ade-test.gls-poland.com/adeplus/pm1/ade_webapi2.php?wsdl", Order=0)]
        public int[] @return;
        
        /// <remarks/>
        public adePickup_GetIDsResponse() {
        }
        
        /// <remarks/>
        public adePickup_GetIDsResponse(int[] @return) {
            this.@return = @return;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="adePickup_GetConsignBinds", WrapperNamespace="https://ade-test.gls-poland.com/adeplus/pm1/ade_webapi2.php?wsdl", IsWrapped=true)]
    public partial class adePickup_GetConsignBindsRequest {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ade-test.gls-poland.com/adeplus/pm1/ade_webapi2.php?wsdl", Order=0)]
        public string session;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ade-test.gls-poland.com/adeplus/pm1/ade_webapi2.php?wsdl", Order=1)]
        public int id;
        
        /// <remarks/>
        public adePickup_GetConsignBindsRequest() {
        }
        
        /// <remarks/>
        public adePickup_GetConsignBindsRequest(string session, int id) {
            this.session = session;
            this.id = id;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="adePickup_GetConsignBindsResponse", WrapperNamespace="https://ade-test.gls-poland.com/adeplus/pm1/ade_webapi2.php?wsdl", IsWrapped=true)]
    public partial class adePickup_GetConsignBindsResponse {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("items", IsNullable=false)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ade-test.gls-poland.com/adeplus/pm1/ade_webapi2.php?wsdl", Order=0)]
        public cConsignBindIDs[] @return;
        
        /// <remarks/>
        public adePickup_GetConsignBindsResponse() {
        }
        
        /// <remarks/>
        public adePickup_GetConsignBindsResponse(cConsignBindIDs[] @return) {
            this.@return = @return;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="adePickup_GetConsignIDs", WrapperNamespace="https://ade-test.gls-poland.com/adeplus/pm1/ade_webapi2.php?wsdl", IsWrapped=true)]
    public partial class adePickup_GetConsignIDsRequest {
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ade-test.gls-poland.com/adeplus/pm1/ade_webapi2.php?wsdl", Order=0)]
        public string session;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ade-test.gls-poland.com/adeplus/pm1/ade_webapi2.php?wsdl", Order=1)]
        public int id;
        
        /// <remarks/>
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ade-test.gls-poland.com/adeplus/pm1/ade_webapi2.php?wsdl", Order=2)]
        public int id_start;
        
        /// <remarks/>
        public adePickup_GetConsignIDsRequest() {
        }
        
        /// <remarks/>
        public adePickup_GetConsignIDsRequest(string session, int id, int id_start) {
            this.session = session;
            this.id = id;
            this.id_start = id_start;
        }
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="adePickup_GetConsignIDsResponse", WrapperNamespace="https://ade-test.gls-poland.com/adeplus/pm1/ade_webapi2.php?wsdl", IsWrapped=true)]
    public partial class adePickup_GetConsignIDsResponse {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("items", IsNullable=false)]
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://ade-test.gls-poland.com/adeplus/pm1/ade_webapi2.php?wsdl", Order=0)]
        public int[] @return;
        
        /// <remarks/>
        public adePickup_GetConsignIDsResponse() {
        }
        
        /// <remarks/>
        public adePickup_GetConsignIDsResponse(int[] @return) {
            this.@return = @return;
        }
    }
}
#pragma warning restore 1591
