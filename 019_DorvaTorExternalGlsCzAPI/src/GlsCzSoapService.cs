namespace DorvaTor.External.GlsCz.API {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.ServiceModel;
    using System.Threading.Tasks;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContract(Namespace="http://online.gls-czech.com/soap/ApplicationServices", ConfigurationName="API.ApplicationServicesPortType")]
    internal interface ApplicationServicesPortType {
        
        [OperationContract(Action="http://online.gls-czech.com/webservices/soap_server.php/printlabel", ReplyAction="*")]
        [XmlSerializerFormat(Style=OperationFormatStyle.Rpc, SupportFaults=true, Use=OperationFormatUse.Encoded)]
        [ServiceKnownType(typeof(PrepareReturn))]	
        [ServiceKnownType(typeof(svcData))]	
        printlabelResponse printlabel(printlabelRequest request);
        
        [OperationContract(Action="http://online.gls-czech.com/webservices/soap_server.php/printlabel", ReplyAction="*")]
        Task<printlabelResponse> printlabelAsync(printlabelRequest request);
        
        [OperationContract(Action="http://online.gls-czech.com/webservices/soap_server.php/getglshash", ReplyAction="*")]
        [XmlSerializerFormat(Style=OperationFormatStyle.Rpc, SupportFaults=true, Use=OperationFormatUse.Encoded)]
        [ServiceKnownType(typeof(PrepareReturn))]	
        [ServiceKnownType(typeof(svcData))]	
        getglshashResponse getglshash(getglshashRequest request);
        
        [OperationContract(Action="http://online.gls-czech.com/webservices/soap_server.php/getglshash", ReplyAction="*")]
        Task<getglshashResponse> getglshashAsync(getglshashRequest request);
        
        [OperationContract(Action="http://online.gls-czech.com/webservices/soap_server.php/preparelabels", ReplyAction="*")]
        [XmlSerializerFormat(Style=OperationFormatStyle.Rpc, SupportFaults=true, Use=OperationFormatUse.Encoded)]
        [ServiceKnownType(typeof(PrepareReturn))]	
        [ServiceKnownType(typeof(svcData))]	
        preparelabelsResponse preparelabels(preparelabelsRequest request);
        
        [OperationContract(Action="http://online.gls-czech.com/webservices/soap_server.php/preparelabels", ReplyAction="*")]
        Task<preparelabelsResponse> preparelabelsAsync(preparelabelsRequest request);
        
        [OperationContract(Action="http://online.gls-czech.com/webservices/soap_server.php/preparelabels_xml", ReplyAction="*")]
        [XmlSerializerFormat(Style=OperationFormatStyle.Rpc, SupportFaults=true, Use=OperationFormatUse.Encoded)]
        [ServiceKnownType(typeof(PrepareReturn))]	
        [ServiceKnownType(typeof(svcData))]	
        preparelabels_xmlResponse preparelabels_xml(preparelabels_xmlRequest request);
        
        [OperationContract(Action="http://online.gls-czech.com/webservices/soap_server.php/preparelabels_xml", ReplyAction="*")]
        Task<preparelabels_xmlResponse> preparelabels_xmlAsync(preparelabels_xmlRequest request);
        
        [OperationContract(Action="http://online.gls-czech.com/webservices/soap_server.php/preparelabels_gzipped_xml", ReplyAction="*")]
        [XmlSerializerFormat(Style=OperationFormatStyle.Rpc, SupportFaults=true, Use=OperationFormatUse.Encoded)]
        [ServiceKnownType(typeof(PrepareReturn))]	
        [ServiceKnownType(typeof(svcData))]	
        preparelabels_gzipped_xmlResponse preparelabels_gzipped_xml(preparelabels_gzipped_xmlRequest request);
        
        [OperationContract(Action="http://online.gls-czech.com/webservices/soap_server.php/preparelabels_gzipped_xml", ReplyAction="*")]
        Task<preparelabels_gzipped_xmlResponse> preparelabels_gzipped_xmlAsync(preparelabels_gzipped_xmlRequest request);
        
        [OperationContract(Action="http://online.gls-czech.com/webservices/soap_server.php/getprintedlabels_xml", ReplyAction="*")]
        [XmlSerializerFormat(Style=OperationFormatStyle.Rpc, SupportFaults=true, Use=OperationFormatUse.Encoded)]
        [ServiceKnownType(typeof(PrepareReturn))]	
        [ServiceKnownType(typeof(svcData))]	
        getprintedlabels_xmlResponse getprintedlabels_xml(getprintedlabels_xmlRequest request);
        
        [OperationContract(Action="http://online.gls-czech.com/webservices/soap_server.php/getprintedlabels_xml", ReplyAction="*")]
        Task<getprintedlabels_xmlResponse> getprintedlabels_xmlAsync(getprintedlabels_xmlRequest request);
        
        [OperationContract(Action="http://online.gls-czech.com/webservices/soap_server.php/getprintedlabels_gzipped_xml", ReplyAction="*")]
        [XmlSerializerFormat(Style=OperationFormatStyle.Rpc, SupportFaults=true, Use=OperationFormatUse.Encoded)]
        [ServiceKnownType(typeof(PrepareReturn))]	
        [ServiceKnownType(typeof(svcData))]	
        getprintedlabels_gzipped_xmlResponse getprintedlabels_gzipped_xml(getprintedlabels_gzipped_xmlRequest request);
        
        [OperationContract(Action="http://online.gls-czech.com/webservices/soap_server.php/getprintedlabels_gzipped_xml", ReplyAction="*")]
        Task<getprintedlabels_gzipped_xmlResponse> getprintedlabels_gzipped_xmlAsync(getprintedlabels_gzipped_xmlRequest request);
        
        [OperationContract(Action="http://online.gls-czech.com/webservices/soap_server.php/getprintedlabels_zipped_pdfs", ReplyAction="*")]
        [XmlSerializerFormat(Style=OperationFormatStyle.Rpc, SupportFaults=true, Use=OperationFormatUse.Encoded)]
        [ServiceKnownType(typeof(PrepareReturn))]	
        [ServiceKnownType(typeof(svcData))]	
        getprintedlabels_zipped_pdfsResponse getprintedlabels_zipped_pdfs(getprintedlabels_zipped_pdfsRequest request);
        
        [OperationContract(Action="http://online.gls-czech.com/webservices/soap_server.php/getprintedlabels_zipped_pdfs", ReplyAction="*")]
        Task<getprintedlabels_zipped_pdfsResponse> getprintedlabels_zipped_pdfsAsync(getprintedlabels_zipped_pdfsRequest request);
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThrough()]
    internal class ApplicationServicesPortTypeClient : ClientBase<ApplicationServicesPortType>, ApplicationServicesPortType {
        
        public ApplicationServicesPortTypeClient() {
        }
        
        public ApplicationServicesPortTypeClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public ApplicationServicesPortTypeClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ApplicationServicesPortTypeClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ApplicationServicesPortTypeClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        printlabelResponse ApplicationServicesPortType.printlabel(printlabelRequest request) {
            return base.Channel.printlabel(request);
        }

        public printlabel_result printlabel(string username, string password, string senderid, string sender_name, string sender_address, string sender_city, string sender_zipcode, string sender_country, string sender_contact, string sender_phone, string sender_email, string consig_name, string consig_address, string consig_city, string consig_zipcode, string consig_country, string consig_contact, string consig_phone, string consig_email, int pcount, string pickupdate, string content, string clientref, decimal codamount, string codref, svcData[] services, string printertemplate, bool printit, string timestamp, string hash, bool customlabel, bool is_autoprint_pdfs) {
            printlabelRequest inValue = new printlabelRequest();
            inValue.username = username;
            inValue.password = password;
            inValue.senderid = senderid;
            inValue.sender_name = sender_name;
            inValue.sender_address = sender_address;
            inValue.sender_city = sender_city;
            inValue.sender_zipcode = sender_zipcode;
            inValue.sender_country = sender_country;
            inValue.sender_contact = sender_contact;
            inValue.sender_phone = sender_phone;
            inValue.sender_email = sender_email;
            inValue.consig_name = consig_name;
            inValue.consig_address = consig_address;
            inValue.consig_city = consig_city;
            inValue.consig_zipcode = consig_zipcode;
            inValue.consig_country = consig_country;
            inValue.consig_contact = consig_contact;
            inValue.consig_phone = consig_phone;
            inValue.consig_email = consig_email;
            inValue.pcount = pcount;
            inValue.pickupdate = pickupdate;
            inValue.content = content;
            inValue.clientref = clientref;
            inValue.codamount = codamount;
            inValue.codref = codref;
            inValue.services = services;
            inValue.printertemplate = printertemplate;
            inValue.printit = printit;
            inValue.timestamp = timestamp;
            inValue.hash = hash;
            inValue.customlabel = customlabel;
            inValue.is_autoprint_pdfs = is_autoprint_pdfs;
            printlabelResponse retVal = ((ApplicationServicesPortType)(this)).printlabel(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<printlabelResponse> ApplicationServicesPortType.printlabelAsync(printlabelRequest request) {
            return base.Channel.printlabelAsync(request);
        }
        
        public System.Threading.Tasks.Task<printlabelResponse> printlabelAsync(string username, string password, string senderid, string sender_name, string sender_address, string sender_city, string sender_zipcode, string sender_country, string sender_contact, string sender_phone, string sender_email, string consig_name, string consig_address, string consig_city, string consig_zipcode, string consig_country, string consig_contact, string consig_phone, string consig_email, int pcount, string pickupdate, string content, string clientref, decimal codamount, string codref, svcData[] services, string printertemplate, bool printit, string timestamp, string hash, bool customlabel, bool is_autoprint_pdfs) {
            printlabelRequest inValue = new printlabelRequest();
            inValue.username = username;
            inValue.password = password;
            inValue.senderid = senderid;
            inValue.sender_name = sender_name;
            inValue.sender_address = sender_address;
            inValue.sender_city = sender_city;
            inValue.sender_zipcode = sender_zipcode;
            inValue.sender_country = sender_country;
            inValue.sender_contact = sender_contact;
            inValue.sender_phone = sender_phone;
            inValue.sender_email = sender_email;
            inValue.consig_name = consig_name;
            inValue.consig_address = consig_address;
            inValue.consig_city = consig_city;
            inValue.consig_zipcode = consig_zipcode;
            inValue.consig_country = consig_country;
            inValue.consig_contact = consig_contact;
            inValue.consig_phone = consig_phone;
            inValue.consig_email = consig_email;
            inValue.pcount = pcount;
            inValue.pickupdate = pickupdate;
            inValue.content = content;
            inValue.clientref = clientref;
            inValue.codamount = codamount;
            inValue.codref = codref;
            inValue.services = services;
            inValue.printertemplate = printertemplate;
            inValue.printit = printit;
            inValue.timestamp = timestamp;
            inValue.hash = hash;
            inValue.customlabel = customlabel;
            inValue.is_autoprint_pdfs = is_autoprint_pdfs;
            return ((ApplicationServicesPortType)(this)).printlabelAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getglshashResponse ApplicationServicesPortType.getglshash(getglshashRequest request) {
            return base.Channel.getglshash(request);
        }

        public string getglshash(string username, string password, string senderid, string sender_name, string sender_address, string sender_city, string sender_zipcode, string sender_country, string sender_contact, string sender_phone, string sender_email, string consig_name, string consig_address, string consig_city, string consig_zipcode, string consig_country, string consig_contact, string consig_phone, string consig_email, int pcount, string pickupdate, string content, string clientref, decimal codamount, string codref) {
            getglshashRequest inValue = new getglshashRequest();
            inValue.username = username;
            inValue.password = password;
            inValue.senderid = senderid;
            inValue.sender_name = sender_name;
            inValue.sender_address = sender_address;
            inValue.sender_city = sender_city;
            inValue.sender_zipcode = sender_zipcode;
            inValue.sender_country = sender_country;
            inValue.sender_contact = sender_contact;
            inValue.sender_phone = sender_phone;
            inValue.sender_email = sender_email;
            inValue.consig_name = consig_name;
            inValue.consig_address = consig_address;
            inValue.consig_city = consig_city;
            inValue.consig_zipcode = consig_zipcode;
            inValue.consig_country = consig_country;
            inValue.consig_contact = consig_contact;
            inValue.consig_phone = consig_phone;
            inValue.consig_email = consig_email;
            inValue.pcount = pcount;
            inValue.pickupdate = pickupdate;
            inValue.content = content;
            inValue.clientref = clientref;
            inValue.codamount = codamount;
            inValue.codref = codref;
            getglshashResponse retVal = ((ApplicationServicesPortType)(this)).getglshash(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getglshashResponse> ApplicationServicesPortType.getglshashAsync(getglshashRequest request) {
            return base.Channel.getglshashAsync(request);
        }
        
        public System.Threading.Tasks.Task<getglshashResponse> getglshashAsync(string username, string password, string senderid, string sender_name, string sender_address, string sender_city, string sender_zipcode, string sender_country, string sender_contact, string sender_phone, string sender_email, string consig_name, string consig_address, string consig_city, string consig_zipcode, string consig_country, string consig_contact, string consig_phone, string consig_email, int pcount, string pickupdate, string content, string clientref, decimal codamount, string codref) {
            getglshashRequest inValue = new getglshashRequest();
            inValue.username = username;
            inValue.password = password;
            inValue.senderid = senderid;
            inValue.sender_name = sender_name;
            inValue.sender_address = sender_address;
            inValue.sender_city = sender_city;
            inValue.sender_zipcode = sender_zipcode;
            inValue.sender_country = sender_country;
            inValue.sender_contact = sender_contact;
            inValue.sender_phone = sender_phone;
            inValue.sender_email = sender_email;
            inValue.consig_name = consig_name;
            inValue.consig_address = consig_address;
            inValue.consig_city = consig_city;
            inValue.consig_zipcode = consig_zipcode;
            inValue.consig_country = consig_country;
            inValue.consig_contact = consig_contact;
            inValue.consig_phone = consig_phone;
            inValue.consig_email = consig_email;
            inValue.pcount = pcount;
            inValue.pickupdate = pickupdate;
            inValue.content = content;
            inValue.clientref = clientref;
            inValue.codamount = codamount;
            inValue.codref = codref;
            return ((ApplicationServicesPortType)(this)).getglshashAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        preparelabelsResponse ApplicationServicesPortType.preparelabels(preparelabelsRequest request) {
            return base.Channel.preparelabels(request);
        }
        
        public PrepareReturn[] preparelabels(string username, string password, string senderid, string data) {
            preparelabelsRequest inValue = new preparelabelsRequest();
            inValue.username = username;
            inValue.password = password;
            inValue.senderid = senderid;
            inValue.data = data;
            preparelabelsResponse retVal = ((ApplicationServicesPortType)(this)).preparelabels(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<preparelabelsResponse> ApplicationServicesPortType.preparelabelsAsync(preparelabelsRequest request) {
            return base.Channel.preparelabelsAsync(request);
        }
        
        public System.Threading.Tasks.Task<preparelabelsResponse> preparelabelsAsync(string username, string password, string senderid, string data) {
            preparelabelsRequest inValue = new preparelabelsRequest();
            inValue.username = username;
            inValue.password = password;
            inValue.senderid = senderid;
            inValue.data = data;
            return ((ApplicationServicesPortType)(this)).preparelabelsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        preparelabels_xmlResponse ApplicationServicesPortType.preparelabels_xml(preparelabels_xmlRequest request) {
            return base.Channel.preparelabels_xml(request);
        }
        
        public string preparelabels_xml(string username, string password, string senderid, string data) {
            preparelabels_xmlRequest inValue = new preparelabels_xmlRequest();
            inValue.username = username;
            inValue.password = password;
            inValue.senderid = senderid;
            inValue.data = data;
            preparelabels_xmlResponse retVal = ((ApplicationServicesPortType)(this)).preparelabels_xml(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<preparelabels_xmlResponse> ApplicationServicesPortType.preparelabels_xmlAsync(preparelabels_xmlRequest request) {
            return base.Channel.preparelabels_xmlAsync(request);
        }
        
        public System.Threading.Tasks.Task<preparelabels_xmlResponse> preparelabels_xmlAsync(string username, string password, string senderid, string data) {
            preparelabels_xmlRequest inValue = new preparelabels_xmlRequest();
            inValue.username = username;
            inValue.password = password;
            inValue.senderid = senderid;
            inValue.data = data;
            return ((ApplicationServicesPortType)(this)).preparelabels_xmlAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        preparelabels_gzipped_xmlResponse ApplicationServicesPortType.preparelabels_gzipped_xml(preparelabels_gzipped_xmlRequest request) {
            return base.Channel.preparelabels_gzipped_xml(request);
        }
        
        public byte[] preparelabels_gzipped_xml(string username, string password, string senderid, byte[] data) {
            preparelabels_gzipped_xmlRequest inValue = new preparelabels_gzipped_xmlRequest();
            inValue.username = username;
            inValue.password = password;
            inValue.senderid = senderid;
            inValue.data = data;
            preparelabels_gzipped_xmlResponse retVal = ((ApplicationServicesPortType)(this)).preparelabels_gzipped_xml(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<preparelabels_gzipped_xmlResponse> ApplicationServicesPortType.preparelabels_gzipped_xmlAsync(preparelabels_gzipped_xmlRequest request) {
            return base.Channel.preparelabels_gzipped_xmlAsync(request);
        }
        
        public System.Threading.Tasks.Task<preparelabels_gzipped_xmlResponse> preparelabels_gzipped_xmlAsync(string username, string password, string senderid, byte[] data) {
            preparelabels_gzipped_xmlRequest inValue = new preparelabels_gzipped_xmlRequest();
            inValue.username = username;
            inValue.password = password;
            inValue.senderid = senderid;
            inValue.data = data;
            return ((ApplicationServicesPortType)(this)).preparelabels_gzipped_xmlAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getprintedlabels_xmlResponse ApplicationServicesPortType.getprintedlabels_xml(getprintedlabels_xmlRequest request) {
            return base.Channel.getprintedlabels_xml(request);
        }
        
        public string getprintedlabels_xml(string username, string password, string senderid, string data, string printertemplate, bool is_autoprint_pdfs) {
            getprintedlabels_xmlRequest inValue = new getprintedlabels_xmlRequest();
            inValue.username = username;
            inValue.password = password;
            inValue.senderid = senderid;
            inValue.data = data;
            inValue.printertemplate = printertemplate;
            inValue.is_autoprint_pdfs = is_autoprint_pdfs;
            getprintedlabels_xmlResponse retVal = ((ApplicationServicesPortType)(this)).getprintedlabels_xml(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getprintedlabels_xmlResponse> ApplicationServicesPortType.getprintedlabels_xmlAsync(getprintedlabels_xmlRequest request) {
            return base.Channel.getprintedlabels_xmlAsync(request);
        }
        
        public System.Threading.Tasks.Task<getprintedlabels_xmlResponse> getprintedlabels_xmlAsync(string username, string password, string senderid, string data, string printertemplate, bool is_autoprint_pdfs) {
            getprintedlabels_xmlRequest inValue = new getprintedlabels_xmlRequest();
            inValue.username = username;
            inValue.password = password;
            inValue.senderid = senderid;
            inValue.data = data;
            inValue.printertemplate = printertemplate;
            inValue.is_autoprint_pdfs = is_autoprint_pdfs;
            return ((ApplicationServicesPortType)(this)).getprintedlabels_xmlAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getprintedlabels_gzipped_xmlResponse ApplicationServicesPortType.getprintedlabels_gzipped_xml(getprintedlabels_gzipped_xmlRequest request) {
            return base.Channel.getprintedlabels_gzipped_xml(request);
        }
        
        public byte[] getprintedlabels_gzipped_xml(string username, string password, string senderid, byte[] data, string printertemplate, bool is_autoprint_pdfs) {
            getprintedlabels_gzipped_xmlRequest inValue = new getprintedlabels_gzipped_xmlRequest();
            inValue.username = username;
            inValue.password = password;
            inValue.senderid = senderid;
            inValue.data = data;
            inValue.printertemplate = printertemplate;
            inValue.is_autoprint_pdfs = is_autoprint_pdfs;
            getprintedlabels_gzipped_xmlResponse retVal = ((ApplicationServicesPortType)(this)).getprintedlabels_gzipped_xml(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getprintedlabels_gzipped_xmlResponse> ApplicationServicesPortType.getprintedlabels_gzipped_xmlAsync(getprintedlabels_gzipped_xmlRequest request) {
            return base.Channel.getprintedlabels_gzipped_xmlAsync(request);
        }
        
        public System.Threading.Tasks.Task<getprintedlabels_gzipped_xmlResponse> getprintedlabels_gzipped_xmlAsync(string username, string password, string senderid, byte[] data, string printertemplate, bool is_autoprint_pdfs) {
            getprintedlabels_gzipped_xmlRequest inValue = new getprintedlabels_gzipped_xmlRequest();
            inValue.username = username;
            inValue.password = password;
            inValue.senderid = senderid;
            inValue.data = data;
            inValue.printertemplate = printertemplate;
            inValue.is_autoprint_pdfs = is_autoprint_pdfs;
            return ((ApplicationServicesPortType)(this)).getprintedlabels_gzipped_xmlAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getprintedlabels_zipped_pdfsResponse ApplicationServicesPortType.getprintedlabels_zipped_pdfs(getprintedlabels_zipped_pdfsRequest request) {
            return base.Channel.getprintedlabels_zipped_pdfs(request);
        }
        
        public byte[] getprintedlabels_zipped_pdfs(string username, string password, string senderid, byte[] data, string printertemplate, bool is_autoprint_pdfs) {
            getprintedlabels_zipped_pdfsRequest inValue = new getprintedlabels_zipped_pdfsRequest();
            inValue.username = username;
            inValue.password = password;
            inValue.senderid = senderid;
            inValue.data = data;
            inValue.printertemplate = printertemplate;
            inValue.is_autoprint_pdfs = is_autoprint_pdfs;
            getprintedlabels_zipped_pdfsResponse retVal = ((ApplicationServicesPortType)(this)).getprintedlabels_zipped_pdfs(inValue);
            return retVal.@return;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<getprintedlabels_zipped_pdfsResponse> ApplicationServicesPortType.getprintedlabels_zipped_pdfsAsync(getprintedlabels_zipped_pdfsRequest request) {
            return base.Channel.getprintedlabels_zipped_pdfsAsync(request);
        }
        
        public System.Threading.Tasks.Task<getprintedlabels_zipped_pdfsResponse> getprintedlabels_zipped_pdfsAsync(string username, string password, string senderid, byte[] data, string printertemplate, bool is_autoprint_pdfs) {
            getprintedlabels_zipped_pdfsRequest inValue = new getprintedlabels_zipped_pdfsRequest();
            inValue.username = username;
            inValue.password = password;
            inValue.senderid = senderid;
            inValue.data = data;
            inValue.printertemplate = printertemplate;
            inValue.is_autoprint_pdfs = is_autoprint_pdfs;
            return ((ApplicationServicesPortType)(this)).getprintedlabels_zipped_pdfsAsync(inValue);
        }
    }
}
