namespace DorvaTor.External.Jas.ApiSoap {
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Threading.Tasks;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    using System.ServiceModel;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [DebuggerStepThroughAttribute()]
    internal class ServiceSoapClient : System.ServiceModel.ClientBase<ServiceSoap>, ServiceSoap {
        public ServiceSoapClient() {
        }
        
        public ServiceSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public ServiceSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ServiceSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ServiceSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        ApproveWayBillResponse ServiceSoap.ApproveWayBill(ApproveWayBillRequest request) {
            return base.Channel.ApproveWayBill(request);
        }
        
        public string ApproveWayBill(int userID, int shipmentID) {
            ApproveWayBillRequest inValue = new ApproveWayBillRequest();
            inValue.Body = new ApproveWayBillRequestBody();
            inValue.Body.userID = userID;
            inValue.Body.shipmentID = shipmentID;
            ApproveWayBillResponse retVal = ((ServiceSoap)(this)).ApproveWayBill(inValue);
            return retVal.Body.ApproveWayBillResult;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Task<ApproveWayBillResponse> ServiceSoap.ApproveWayBillAsync(ApproveWayBillRequest request) {
            return base.Channel.ApproveWayBillAsync(request);
        }
        
        public Task<ApproveWayBillResponse> ApproveWayBillAsync(int userID, int shipmentID) {
            ApproveWayBillRequest inValue = new ApproveWayBillRequest();
            inValue.Body = new ApproveWayBillRequestBody();
            inValue.Body.userID = userID;
            inValue.Body.shipmentID = shipmentID;
            return ((ServiceSoap)(this)).ApproveWayBillAsync(inValue);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        GetCustomOfficeByTownResponse ServiceSoap.GetCustomOfficeByTown(GetCustomOfficeByTownRequest request) {
            return base.Channel.GetCustomOfficeByTown(request);
        }

        public DutyDetails[] GetCustomOfficeByTown(string town) {
            GetCustomOfficeByTownRequest inValue = new GetCustomOfficeByTownRequest();
            inValue.Body = new GetCustomOfficeByTownRequestBody();
            inValue.Body.town = town;
            GetCustomOfficeByTownResponse retVal = ((ServiceSoap)(this)).GetCustomOfficeByTown(inValue);
            return retVal.Body.GetCustomOfficeByTownResult;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Task<GetCustomOfficeByTownResponse> ServiceSoap.GetCustomOfficeByTownAsync(GetCustomOfficeByTownRequest request) {
            return base.Channel.GetCustomOfficeByTownAsync(request);
        }
        
        public Task<GetCustomOfficeByTownResponse> GetCustomOfficeByTownAsync(string town) {
            GetCustomOfficeByTownRequest inValue = new GetCustomOfficeByTownRequest();
            inValue.Body = new GetCustomOfficeByTownRequestBody();
            inValue.Body.town = town;
            return ((ServiceSoap)(this)).GetCustomOfficeByTownAsync(inValue);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        GetPackagingsResponse ServiceSoap.GetPackagings(GetPackagingsRequest request) {
            return base.Channel.GetPackagings(request);
        }
        
        public PackagingDetails[] GetPackagings() {
            GetPackagingsRequest inValue = new GetPackagingsRequest();
            inValue.Body = new GetPackagingsRequestBody();
            GetPackagingsResponse retVal = ((ServiceSoap)(this)).GetPackagings(inValue);
            return retVal.Body.GetPackagingsResult;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Task<GetPackagingsResponse> ServiceSoap.GetPackagingsAsync(GetPackagingsRequest request) {
            return base.Channel.GetPackagingsAsync(request);
        }
        
        public Task<GetPackagingsResponse> GetPackagingsAsync() {
            GetPackagingsRequest inValue = new GetPackagingsRequest();
            inValue.Body = new GetPackagingsRequestBody();
            return ((ServiceSoap)(this)).GetPackagingsAsync(inValue);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        GetADRListResponse ServiceSoap.GetADRList(GetADRListRequest request) {
            return base.Channel.GetADRList(request);
        }
        
        public AdrDetails[] GetADRList() {
            GetADRListRequest inValue = new GetADRListRequest();
            inValue.Body = new GetADRListRequestBody();
            GetADRListResponse retVal = ((ServiceSoap)(this)).GetADRList(inValue);
            return retVal.Body.GetADRListResult;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Task<GetADRListResponse> ServiceSoap.GetADRListAsync(GetADRListRequest request) {
            return base.Channel.GetADRListAsync(request);
        }
        
        public Task<GetADRListResponse> GetADRListAsync() {
            GetADRListRequest inValue = new GetADRListRequest();
            inValue.Body = new GetADRListRequestBody();
            return ((ServiceSoap)(this)).GetADRListAsync(inValue);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        GetADRByUnResponse ServiceSoap.GetADRByUn(GetADRByUnRequest request) {
            return base.Channel.GetADRByUn(request);
        }
        
        public AdrDetails[] GetADRByUn(string un) {
            GetADRByUnRequest inValue = new GetADRByUnRequest();
            inValue.Body = new GetADRByUnRequestBody();
            inValue.Body.un = un;
            GetADRByUnResponse retVal = ((ServiceSoap)(this)).GetADRByUn(inValue);
            return retVal.Body.GetADRByUnResult;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Task<GetADRByUnResponse> ServiceSoap.GetADRByUnAsync(GetADRByUnRequest request) {
            return base.Channel.GetADRByUnAsync(request);
        }
        
        public Task<GetADRByUnResponse> GetADRByUnAsync(string un) {
            GetADRByUnRequest inValue = new GetADRByUnRequest();
            inValue.Body = new GetADRByUnRequestBody();
            inValue.Body.un = un;
            return ((ServiceSoap)(this)).GetADRByUnAsync(inValue);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        GetTemperaturesResponse ServiceSoap.GetTemperatures(GetTemperaturesRequest request) {
            return base.Channel.GetTemperatures(request);
        }
        
        public TemperatureDetails[] GetTemperatures() {
            GetTemperaturesRequest inValue = new GetTemperaturesRequest();
            inValue.Body = new GetTemperaturesRequestBody();
            GetTemperaturesResponse retVal = ((ServiceSoap)(this)).GetTemperatures(inValue);
            return retVal.Body.GetTemperaturesResult;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Task<GetTemperaturesResponse> ServiceSoap.GetTemperaturesAsync(GetTemperaturesRequest request) {
            return base.Channel.GetTemperaturesAsync(request);
        }
        
        public Task<GetTemperaturesResponse> GetTemperaturesAsync() {
            GetTemperaturesRequest inValue = new GetTemperaturesRequest();
            inValue.Body = new GetTemperaturesRequestBody();
            return ((ServiceSoap)(this)).GetTemperaturesAsync(inValue);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        GetErrorResponse ServiceSoap.GetError(GetErrorRequest request) {
            return base.Channel.GetError(request);
        }
        
        public string GetError(int errorCode) {
            GetErrorRequest inValue = new GetErrorRequest();
            inValue.Body = new GetErrorRequestBody();
            inValue.Body.errorCode = errorCode;
            GetErrorResponse retVal = ((ServiceSoap)(this)).GetError(inValue);
            return retVal.Body.GetErrorResult;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Task<GetErrorResponse> ServiceSoap.GetErrorAsync(GetErrorRequest request) {
            return base.Channel.GetErrorAsync(request);
        }
        
        public Task<GetErrorResponse> GetErrorAsync(int errorCode) {
            GetErrorRequest inValue = new GetErrorRequest();
            inValue.Body = new GetErrorRequestBody();
            inValue.Body.errorCode = errorCode;
            return ((ServiceSoap)(this)).GetErrorAsync(inValue);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        LogonResponse ServiceSoap.Logon(LogonRequest request) {
            return base.Channel.Logon(request);
        }
        
        public int Logon(string user, string password) {
            LogonRequest inValue = new LogonRequest();
            inValue.Body = new LogonRequestBody();
            inValue.Body.user = user;
            inValue.Body.password = password;
            LogonResponse retVal = ((ServiceSoap)(this)).Logon(inValue);
            return retVal.Body.LogonResult;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Task<LogonResponse> ServiceSoap.LogonAsync(LogonRequest request) {
            return base.Channel.LogonAsync(request);
        }
        
        public Task<LogonResponse> LogonAsync(string user, string password) {
            LogonRequest inValue = new LogonRequest();
            inValue.Body = new LogonRequestBody();
            inValue.Body.user = user;
            inValue.Body.password = password;
            return ((ServiceSoap)(this)).LogonAsync(inValue);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        NewCargoResponse ServiceSoap.NewCargo(NewCargoRequest request) {
            return base.Channel.NewCargo(request);
        }
        
        public int NewCargo(int userID, int shipmentID, string packaging, string packagingID, int length, int width, int height, int weight, int quantity, string remark, bool adr, int adrID, string adrUN, string adrClass, float adrQty, int Temp, bool setTemp) {
            NewCargoRequest inValue = new NewCargoRequest();
            inValue.Body = new NewCargoRequestBody();
            inValue.Body.userID = userID;
            inValue.Body.shipmentID = shipmentID;
            inValue.Body.packaging = packaging;
            inValue.Body.packagingID = packagingID;
            inValue.Body.length = length;
            inValue.Body.width = width;
            inValue.Body.height = height;
            inValue.Body.weight = weight;
            inValue.Body.quantity = quantity;
            inValue.Body.remark = remark;
            inValue.Body.adr = adr;
            inValue.Body.adrID = adrID;
            inValue.Body.adrUN = adrUN;
            inValue.Body.adrClass = adrClass;
            inValue.Body.adrQty = adrQty;
            inValue.Body.Temp = Temp;
            inValue.Body.setTemp = setTemp;
            NewCargoResponse retVal = ((ServiceSoap)(this)).NewCargo(inValue);
            return retVal.Body.NewCargoResult;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Task<NewCargoResponse> ServiceSoap.NewCargoAsync(NewCargoRequest request) {
            return base.Channel.NewCargoAsync(request);
        }
        
        public Task<NewCargoResponse> NewCargoAsync(int userID, int shipmentID, string packaging, string packagingID, int length, int width, int height, int weight, int quantity, string remark, bool adr, int adrID, string adrUN, string adrClass, float adrQty, int Temp, bool setTemp) {
            NewCargoRequest inValue = new NewCargoRequest();
            inValue.Body = new NewCargoRequestBody();
            inValue.Body.userID = userID;
            inValue.Body.shipmentID = shipmentID;
            inValue.Body.packaging = packaging;
            inValue.Body.packagingID = packagingID;
            inValue.Body.length = length;
            inValue.Body.width = width;
            inValue.Body.height = height;
            inValue.Body.weight = weight;
            inValue.Body.quantity = quantity;
            inValue.Body.remark = remark;
            inValue.Body.adr = adr;
            inValue.Body.adrID = adrID;
            inValue.Body.adrUN = adrUN;
            inValue.Body.adrClass = adrClass;
            inValue.Body.adrQty = adrQty;
            inValue.Body.Temp = Temp;
            inValue.Body.setTemp = setTemp;
            return ((ServiceSoap)(this)).NewCargoAsync(inValue);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        NewCargo1Response ServiceSoap.NewCargo1(NewCargo1Request request) {
            return base.Channel.NewCargo1(request);
        }
        
        public int NewCargo1(int userID, int shipmentID, string packaging, string packagingID, int length, int width, int height, int weight, int quantity, string remark) {
            NewCargo1Request inValue = new NewCargo1Request();
            inValue.Body = new NewCargo1RequestBody();
            inValue.Body.userID = userID;
            inValue.Body.shipmentID = shipmentID;
            inValue.Body.packaging = packaging;
            inValue.Body.packagingID = packagingID;
            inValue.Body.length = length;
            inValue.Body.width = width;
            inValue.Body.height = height;
            inValue.Body.weight = weight;
            inValue.Body.quantity = quantity;
            inValue.Body.remark = remark;
            NewCargo1Response retVal = ((ServiceSoap)(this)).NewCargo1(inValue);
            return retVal.Body.NewCargo1Result;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Task<NewCargo1Response> ServiceSoap.NewCargo1Async(NewCargo1Request request) {
            return base.Channel.NewCargo1Async(request);
        }
        
        public Task<NewCargo1Response> NewCargo1Async(int userID, int shipmentID, string packaging, string packagingID, int length, int width, int height, int weight, int quantity, string remark) {
            NewCargo1Request inValue = new NewCargo1Request();
            inValue.Body = new NewCargo1RequestBody();
            inValue.Body.userID = userID;
            inValue.Body.shipmentID = shipmentID;
            inValue.Body.packaging = packaging;
            inValue.Body.packagingID = packagingID;
            inValue.Body.length = length;
            inValue.Body.width = width;
            inValue.Body.height = height;
            inValue.Body.weight = weight;
            inValue.Body.quantity = quantity;
            inValue.Body.remark = remark;
            return ((ServiceSoap)(this)).NewCargo1Async(inValue);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        AddAdrToCargoResponse ServiceSoap.AddAdrToCargo(AddAdrToCargoRequest request) {
            return base.Channel.AddAdrToCargo(request);
        }
        
        public int AddAdrToCargo(int cargoID, int adrID, int packingQty, string packingType, decimal adrQty, string technicalName) {
            AddAdrToCargoRequest inValue = new AddAdrToCargoRequest();
            inValue.Body = new AddAdrToCargoRequestBody();
            inValue.Body.cargoID = cargoID;
            inValue.Body.adrID = adrID;
            inValue.Body.packingQty = packingQty;
            inValue.Body.packingType = packingType;
            inValue.Body.adrQty = adrQty;
            inValue.Body.technicalName = technicalName;
            AddAdrToCargoResponse retVal = ((ServiceSoap)(this)).AddAdrToCargo(inValue);
            return retVal.Body.AddAdrToCargoResult;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Task<AddAdrToCargoResponse> ServiceSoap.AddAdrToCargoAsync(AddAdrToCargoRequest request) {
            return base.Channel.AddAdrToCargoAsync(request);
        }
        
        public Task<AddAdrToCargoResponse> AddAdrToCargoAsync(int cargoID, int adrID, int packingQty, string packingType, decimal adrQty, string technicalName) {
            AddAdrToCargoRequest inValue = new AddAdrToCargoRequest();
            inValue.Body = new AddAdrToCargoRequestBody();
            inValue.Body.cargoID = cargoID;
            inValue.Body.adrID = adrID;
            inValue.Body.packingQty = packingQty;
            inValue.Body.packingType = packingType;
            inValue.Body.adrQty = adrQty;
            inValue.Body.technicalName = technicalName;
            return ((ServiceSoap)(this)).AddAdrToCargoAsync(inValue);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        NewContractorResponse ServiceSoap.NewContractor(NewContractorRequest request) {
            return base.Channel.NewContractor(request);
        }
        
        public int NewContractor(int userID, string name, string NIP, string postalCode, string city, string address, string houseNo, string placeNo, string contact) {
            NewContractorRequest inValue = new NewContractorRequest();
            inValue.Body = new NewContractorRequestBody();
            inValue.Body.userID = userID;
            inValue.Body.name = name;
            inValue.Body.NIP = NIP;
            inValue.Body.postalCode = postalCode;
            inValue.Body.city = city;
            inValue.Body.address = address;
            inValue.Body.houseNo = houseNo;
            inValue.Body.placeNo = placeNo;
            inValue.Body.contact = contact;
            NewContractorResponse retVal = ((ServiceSoap)(this)).NewContractor(inValue);
            return retVal.Body.NewContractorResult;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Task<NewContractorResponse> ServiceSoap.NewContractorAsync(NewContractorRequest request) {
            return base.Channel.NewContractorAsync(request);
        }
        
        public Task<NewContractorResponse> NewContractorAsync(int userID, string name, string NIP, string postalCode, string city, string address, string houseNo, string placeNo, string contact) {
            NewContractorRequest inValue = new NewContractorRequest();
            inValue.Body = new NewContractorRequestBody();
            inValue.Body.userID = userID;
            inValue.Body.name = name;
            inValue.Body.NIP = NIP;
            inValue.Body.postalCode = postalCode;
            inValue.Body.city = city;
            inValue.Body.address = address;
            inValue.Body.houseNo = houseNo;
            inValue.Body.placeNo = placeNo;
            inValue.Body.contact = contact;
            return ((ServiceSoap)(this)).NewContractorAsync(inValue);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        NewContractorV2Response ServiceSoap.NewContractorV2(NewContractorV2Request request) {
            return base.Channel.NewContractorV2(request);
        }
        
        public int NewContractorV2(int userID, string name, string NIP, string postalCode, string city, string address, string houseNo, string placeNo, string contact, bool notify, string email, string sms) {
            NewContractorV2Request inValue = new NewContractorV2Request();
            inValue.Body = new NewContractorV2RequestBody();
            inValue.Body.userID = userID;
            inValue.Body.name = name;
            inValue.Body.NIP = NIP;
            inValue.Body.postalCode = postalCode;
            inValue.Body.city = city;
            inValue.Body.address = address;
            inValue.Body.houseNo = houseNo;
            inValue.Body.placeNo = placeNo;
            inValue.Body.contact = contact;
            inValue.Body.notify = notify;
            inValue.Body.email = email;
            inValue.Body.sms = sms;
            NewContractorV2Response retVal = ((ServiceSoap)(this)).NewContractorV2(inValue);
            return retVal.Body.NewContractorV2Result;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Task<NewContractorV2Response> ServiceSoap.NewContractorV2Async(NewContractorV2Request request) {
            return base.Channel.NewContractorV2Async(request);
        }
        
        public Task<NewContractorV2Response> NewContractorV2Async(int userID, string name, string NIP, string postalCode, string city, string address, string houseNo, string placeNo, string contact, bool notify, string email, string sms) {
            NewContractorV2Request inValue = new NewContractorV2Request();
            inValue.Body = new NewContractorV2RequestBody();
            inValue.Body.userID = userID;
            inValue.Body.name = name;
            inValue.Body.NIP = NIP;
            inValue.Body.postalCode = postalCode;
            inValue.Body.city = city;
            inValue.Body.address = address;
            inValue.Body.houseNo = houseNo;
            inValue.Body.placeNo = placeNo;
            inValue.Body.contact = contact;
            inValue.Body.notify = notify;
            inValue.Body.email = email;
            inValue.Body.sms = sms;
            return ((ServiceSoap)(this)).NewContractorV2Async(inValue);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        NewContractor1Response ServiceSoap.NewContractor1(NewContractor1Request request) {
            return base.Channel.NewContractor1(request);
        }
        
        public int NewContractor1(int userID, string name, string postalCode, string city, string address, string houseNo, string placeNo, string contact) {
            NewContractor1Request inValue = new NewContractor1Request();
            inValue.Body = new NewContractor1RequestBody();
            inValue.Body.userID = userID;
            inValue.Body.name = name;
            inValue.Body.postalCode = postalCode;
            inValue.Body.city = city;
            inValue.Body.address = address;
            inValue.Body.houseNo = houseNo;
            inValue.Body.placeNo = placeNo;
            inValue.Body.contact = contact;
            NewContractor1Response retVal = ((ServiceSoap)(this)).NewContractor1(inValue);
            return retVal.Body.NewContractor1Result;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Task<NewContractor1Response> ServiceSoap.NewContractor1Async(NewContractor1Request request) {
            return base.Channel.NewContractor1Async(request);
        }
        
        public Task<NewContractor1Response> NewContractor1Async(int userID, string name, string postalCode, string city, string address, string houseNo, string placeNo, string contact) {
            NewContractor1Request inValue = new NewContractor1Request();
            inValue.Body = new NewContractor1RequestBody();
            inValue.Body.userID = userID;
            inValue.Body.name = name;
            inValue.Body.postalCode = postalCode;
            inValue.Body.city = city;
            inValue.Body.address = address;
            inValue.Body.houseNo = houseNo;
            inValue.Body.placeNo = placeNo;
            inValue.Body.contact = contact;
            return ((ServiceSoap)(this)).NewContractor1Async(inValue);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        NewContractor1V2Response ServiceSoap.NewContractor1V2(NewContractor1V2Request request) {
            return base.Channel.NewContractor1V2(request);
        }
        
        public int NewContractor1V2(int userID, string name, string postalCode, string city, string address, string houseNo, string placeNo, string contact, bool notify, string email, string sms) {
            NewContractor1V2Request inValue = new NewContractor1V2Request();
            inValue.Body = new NewContractor1V2RequestBody();
            inValue.Body.userID = userID;
            inValue.Body.name = name;
            inValue.Body.postalCode = postalCode;
            inValue.Body.city = city;
            inValue.Body.address = address;
            inValue.Body.houseNo = houseNo;
            inValue.Body.placeNo = placeNo;
            inValue.Body.contact = contact;
            inValue.Body.notify = notify;
            inValue.Body.email = email;
            inValue.Body.sms = sms;
            NewContractor1V2Response retVal = ((ServiceSoap)(this)).NewContractor1V2(inValue);
            return retVal.Body.NewContractor1V2Result;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Task<NewContractor1V2Response> ServiceSoap.NewContractor1V2Async(NewContractor1V2Request request) {
            return base.Channel.NewContractor1V2Async(request);
        }
        
        public Task<NewContractor1V2Response> NewContractor1V2Async(int userID, string name, string postalCode, string city, string address, string houseNo, string placeNo, string contact, bool notify, string email, string sms) {
            NewContractor1V2Request inValue = new NewContractor1V2Request();
            inValue.Body = new NewContractor1V2RequestBody();
            inValue.Body.userID = userID;
            inValue.Body.name = name;
            inValue.Body.postalCode = postalCode;
            inValue.Body.city = city;
            inValue.Body.address = address;
            inValue.Body.houseNo = houseNo;
            inValue.Body.placeNo = placeNo;
            inValue.Body.contact = contact;
            inValue.Body.notify = notify;
            inValue.Body.email = email;
            inValue.Body.sms = sms;
            return ((ServiceSoap)(this)).NewContractor1V2Async(inValue);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        NewDocumentResponse ServiceSoap.NewDocument(NewDocumentRequest request) {
            return base.Channel.NewDocument(request);
        }
        
        public int NewDocument(int shipmentID, string type, string number) {
            NewDocumentRequest inValue = new NewDocumentRequest();
            inValue.Body = new NewDocumentRequestBody();
            inValue.Body.shipmentID = shipmentID;
            inValue.Body.type = type;
            inValue.Body.number = number;
            NewDocumentResponse retVal = ((ServiceSoap)(this)).NewDocument(inValue);
            return retVal.Body.NewDocumentResult;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Task<NewDocumentResponse> ServiceSoap.NewDocumentAsync(NewDocumentRequest request) {
            return base.Channel.NewDocumentAsync(request);
        }
        
        public Task<NewDocumentResponse> NewDocumentAsync(int shipmentID, string type, string number) {
            NewDocumentRequest inValue = new NewDocumentRequest();
            inValue.Body = new NewDocumentRequestBody();
            inValue.Body.shipmentID = shipmentID;
            inValue.Body.type = type;
            inValue.Body.number = number;
            return ((ServiceSoap)(this)).NewDocumentAsync(inValue);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        NewWayBillResponse ServiceSoap.NewWayBill(NewWayBillRequest request) {
            return base.Channel.NewWayBill(request);
        }
        
        public int NewWayBill(int userID, int freightPay, int otherLoadPlaceID, int addresseeID, int otherUnloadPlaceID, string sendDate, string sendHour, string deliveryDate, string deliveryHour, string goodsKind, double cashOnGoods, double declareValue, string bank, string IBAN, bool palletReturn, int palletValue, bool wayBillReturn, bool documentReturn, string remark, bool duty, int customOfficeID, string dutyZone, string remarkBeforDuty, string remarkAfterDuty) {
            NewWayBillRequest inValue = new NewWayBillRequest();
            inValue.Body = new NewWayBillRequestBody();
            inValue.Body.userID = userID;
            inValue.Body.freightPay = freightPay;
            inValue.Body.otherLoadPlaceID = otherLoadPlaceID;
            inValue.Body.addresseeID = addresseeID;
            inValue.Body.otherUnloadPlaceID = otherUnloadPlaceID;
            inValue.Body.sendDate = sendDate;
            inValue.Body.sendHour = sendHour;
            inValue.Body.deliveryDate = deliveryDate;
            inValue.Body.deliveryHour = deliveryHour;
            inValue.Body.goodsKind = goodsKind;
            inValue.Body.cashOnGoods = cashOnGoods;
            inValue.Body.declareValue = declareValue;
            inValue.Body.bank = bank;
            inValue.Body.IBAN = IBAN;
            inValue.Body.palletReturn = palletReturn;
            inValue.Body.palletValue = palletValue;
            inValue.Body.wayBillReturn = wayBillReturn;
            inValue.Body.documentReturn = documentReturn;
            inValue.Body.remark = remark;
            inValue.Body.duty = duty;
            inValue.Body.customOfficeID = customOfficeID;
            inValue.Body.dutyZone = dutyZone;
            inValue.Body.remarkBeforDuty = remarkBeforDuty;
            inValue.Body.remarkAfterDuty = remarkAfterDuty;
            NewWayBillResponse retVal = ((ServiceSoap)(this)).NewWayBill(inValue);
            return retVal.Body.NewWayBillResult;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Task<NewWayBillResponse> ServiceSoap.NewWayBillAsync(NewWayBillRequest request) {
            return base.Channel.NewWayBillAsync(request);
        }
        
        public Task<NewWayBillResponse> NewWayBillAsync(int userID, int freightPay, int otherLoadPlaceID, int addresseeID, int otherUnloadPlaceID, string sendDate, string sendHour, string deliveryDate, string deliveryHour, string goodsKind, double cashOnGoods, double declareValue, string bank, string IBAN, bool palletReturn, int palletValue, bool wayBillReturn, bool documentReturn, string remark, bool duty, int customOfficeID, string dutyZone, string remarkBeforDuty, string remarkAfterDuty) {
            NewWayBillRequest inValue = new NewWayBillRequest();
            inValue.Body = new NewWayBillRequestBody();
            inValue.Body.userID = userID;
            inValue.Body.freightPay = freightPay;
            inValue.Body.otherLoadPlaceID = otherLoadPlaceID;
            inValue.Body.addresseeID = addresseeID;
            inValue.Body.otherUnloadPlaceID = otherUnloadPlaceID;
            inValue.Body.sendDate = sendDate;
            inValue.Body.sendHour = sendHour;
            inValue.Body.deliveryDate = deliveryDate;
            inValue.Body.deliveryHour = deliveryHour;
            inValue.Body.goodsKind = goodsKind;
            inValue.Body.cashOnGoods = cashOnGoods;
            inValue.Body.declareValue = declareValue;
            inValue.Body.bank = bank;
            inValue.Body.IBAN = IBAN;
            inValue.Body.palletReturn = palletReturn;
            inValue.Body.palletValue = palletValue;
            inValue.Body.wayBillReturn = wayBillReturn;
            inValue.Body.documentReturn = documentReturn;
            inValue.Body.remark = remark;
            inValue.Body.duty = duty;
            inValue.Body.customOfficeID = customOfficeID;
            inValue.Body.dutyZone = dutyZone;
            inValue.Body.remarkBeforDuty = remarkBeforDuty;
            inValue.Body.remarkAfterDuty = remarkAfterDuty;
            return ((ServiceSoap)(this)).NewWayBillAsync(inValue);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        NewWayBillV2Response ServiceSoap.NewWayBillV2(NewWayBillV2Request request) {
            return base.Channel.NewWayBillV2(request);
        }
        
        public int NewWayBillV2(int userID, int freightPay, int otherLoadPlaceID, int addresseeID, bool addresseeNotifyByEmail, bool addresseeNotifyBySms, int otherUnloadPlaceID, string sendDate, string sendHour, string deliveryDate, string deliveryHour, string goodsKind, double cashOnGoods, double declareValue, string bank, string IBAN, bool palletReturn, int palletValue, bool wayBillReturn, bool documentReturn, string remark, bool duty, int customOfficeID, string dutyZone, string remarkBeforDuty, string remarkAfterDuty) {
            NewWayBillV2Request inValue = new NewWayBillV2Request();
            inValue.Body = new NewWayBillV2RequestBody();
            inValue.Body.userID = userID;
            inValue.Body.freightPay = freightPay;
            inValue.Body.otherLoadPlaceID = otherLoadPlaceID;
            inValue.Body.addresseeID = addresseeID;
            inValue.Body.addresseeNotifyByEmail = addresseeNotifyByEmail;
            inValue.Body.addresseeNotifyBySms = addresseeNotifyBySms;
            inValue.Body.otherUnloadPlaceID = otherUnloadPlaceID;
            inValue.Body.sendDate = sendDate;
            inValue.Body.sendHour = sendHour;
            inValue.Body.deliveryDate = deliveryDate;
            inValue.Body.deliveryHour = deliveryHour;
            inValue.Body.goodsKind = goodsKind;
            inValue.Body.cashOnGoods = cashOnGoods;
            inValue.Body.declareValue = declareValue;
            inValue.Body.bank = bank;
            inValue.Body.IBAN = IBAN;
            inValue.Body.palletReturn = palletReturn;
            inValue.Body.palletValue = palletValue;
            inValue.Body.wayBillReturn = wayBillReturn;
            inValue.Body.documentReturn = documentReturn;
            inValue.Body.remark = remark;
            inValue.Body.duty = duty;
            inValue.Body.customOfficeID = customOfficeID;
            inValue.Body.dutyZone = dutyZone;
            inValue.Body.remarkBeforDuty = remarkBeforDuty;
            inValue.Body.remarkAfterDuty = remarkAfterDuty;
            NewWayBillV2Response retVal = ((ServiceSoap)(this)).NewWayBillV2(inValue);
            return retVal.Body.NewWayBillV2Result;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Task<NewWayBillV2Response> ServiceSoap.NewWayBillV2Async(NewWayBillV2Request request) {
            return base.Channel.NewWayBillV2Async(request);
        }
        
        public Task<NewWayBillV2Response> NewWayBillV2Async(int userID, int freightPay, int otherLoadPlaceID, int addresseeID, bool addresseeNotifyByEmail, bool addresseeNotifyBySms, int otherUnloadPlaceID, string sendDate, string sendHour, string deliveryDate, string deliveryHour, string goodsKind, double cashOnGoods, double declareValue, string bank, string IBAN, bool palletReturn, int palletValue, bool wayBillReturn, bool documentReturn, string remark, bool duty, int customOfficeID, string dutyZone, string remarkBeforDuty, string remarkAfterDuty) {
            NewWayBillV2Request inValue = new NewWayBillV2Request();
            inValue.Body = new NewWayBillV2RequestBody();
            inValue.Body.userID = userID;
            inValue.Body.freightPay = freightPay;
            inValue.Body.otherLoadPlaceID = otherLoadPlaceID;
            inValue.Body.addresseeID = addresseeID;
            inValue.Body.addresseeNotifyByEmail = addresseeNotifyByEmail;
            inValue.Body.addresseeNotifyBySms = addresseeNotifyBySms;
            inValue.Body.otherUnloadPlaceID = otherUnloadPlaceID;
            inValue.Body.sendDate = sendDate;
            inValue.Body.sendHour = sendHour;
            inValue.Body.deliveryDate = deliveryDate;
            inValue.Body.deliveryHour = deliveryHour;
            inValue.Body.goodsKind = goodsKind;
            inValue.Body.cashOnGoods = cashOnGoods;
            inValue.Body.declareValue = declareValue;
            inValue.Body.bank = bank;
            inValue.Body.IBAN = IBAN;
            inValue.Body.palletReturn = palletReturn;
            inValue.Body.palletValue = palletValue;
            inValue.Body.wayBillReturn = wayBillReturn;
            inValue.Body.documentReturn = documentReturn;
            inValue.Body.remark = remark;
            inValue.Body.duty = duty;
            inValue.Body.customOfficeID = customOfficeID;
            inValue.Body.dutyZone = dutyZone;
            inValue.Body.remarkBeforDuty = remarkBeforDuty;
            inValue.Body.remarkAfterDuty = remarkAfterDuty;
            return ((ServiceSoap)(this)).NewWayBillV2Async(inValue);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        NewWayBill1Response ServiceSoap.NewWayBill1(NewWayBill1Request request) {
            return base.Channel.NewWayBill1(request);
        }
        
        public int NewWayBill1(int userID, int addresseeID, string sendDate, string sendHour, string deliveryDate, string deliveryHour, string goodsKind, double cashOnGoods, double declareValue, string bank, string IBAN, bool palletReturn, int palletValue, bool wayBillReturn, bool documentReturn, string remark) {
            NewWayBill1Request inValue = new NewWayBill1Request();
            inValue.Body = new NewWayBill1RequestBody();
            inValue.Body.userID = userID;
            inValue.Body.addresseeID = addresseeID;
            inValue.Body.sendDate = sendDate;
            inValue.Body.sendHour = sendHour;
            inValue.Body.deliveryDate = deliveryDate;
            inValue.Body.deliveryHour = deliveryHour;
            inValue.Body.goodsKind = goodsKind;
            inValue.Body.cashOnGoods = cashOnGoods;
            inValue.Body.declareValue = declareValue;
            inValue.Body.bank = bank;
            inValue.Body.IBAN = IBAN;
            inValue.Body.palletReturn = palletReturn;
            inValue.Body.palletValue = palletValue;
            inValue.Body.wayBillReturn = wayBillReturn;
            inValue.Body.documentReturn = documentReturn;
            inValue.Body.remark = remark;
            NewWayBill1Response retVal = ((ServiceSoap)(this)).NewWayBill1(inValue);
            return retVal.Body.NewWayBill1Result;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Task<NewWayBill1Response> ServiceSoap.NewWayBill1Async(NewWayBill1Request request) {
            return base.Channel.NewWayBill1Async(request);
        }
        
        public Task<NewWayBill1Response> NewWayBill1Async(int userID, int addresseeID, string sendDate, string sendHour, string deliveryDate, string deliveryHour, string goodsKind, double cashOnGoods, double declareValue, string bank, string IBAN, bool palletReturn, int palletValue, bool wayBillReturn, bool documentReturn, string remark) {
            NewWayBill1Request inValue = new NewWayBill1Request();
            inValue.Body = new NewWayBill1RequestBody();
            inValue.Body.userID = userID;
            inValue.Body.addresseeID = addresseeID;
            inValue.Body.sendDate = sendDate;
            inValue.Body.sendHour = sendHour;
            inValue.Body.deliveryDate = deliveryDate;
            inValue.Body.deliveryHour = deliveryHour;
            inValue.Body.goodsKind = goodsKind;
            inValue.Body.cashOnGoods = cashOnGoods;
            inValue.Body.declareValue = declareValue;
            inValue.Body.bank = bank;
            inValue.Body.IBAN = IBAN;
            inValue.Body.palletReturn = palletReturn;
            inValue.Body.palletValue = palletValue;
            inValue.Body.wayBillReturn = wayBillReturn;
            inValue.Body.documentReturn = documentReturn;
            inValue.Body.remark = remark;
            return ((ServiceSoap)(this)).NewWayBill1Async(inValue);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        NewWayBill1V2Response ServiceSoap.NewWayBill1V2(NewWayBill1V2Request request) {
            return base.Channel.NewWayBill1V2(request);
        }
        
        public int NewWayBill1V2(int userID, int addresseeID, bool addresseeNotifyByEmail, bool addresseeNotifyBySms, string sendDate, string sendHour, string deliveryDate, string deliveryHour, string goodsKind, double cashOnGoods, double declareValue, string bank, string IBAN, bool palletReturn, int palletValue, bool wayBillReturn, bool documentReturn, string remark) {
            NewWayBill1V2Request inValue = new NewWayBill1V2Request();
            inValue.Body = new NewWayBill1V2RequestBody();
            inValue.Body.userID = userID;
            inValue.Body.addresseeID = addresseeID;
            inValue.Body.addresseeNotifyByEmail = addresseeNotifyByEmail;
            inValue.Body.addresseeNotifyBySms = addresseeNotifyBySms;
            inValue.Body.sendDate = sendDate;
            inValue.Body.sendHour = sendHour;
            inValue.Body.deliveryDate = deliveryDate;
            inValue.Body.deliveryHour = deliveryHour;
            inValue.Body.goodsKind = goodsKind;
            inValue.Body.cashOnGoods = cashOnGoods;
            inValue.Body.declareValue = declareValue;
            inValue.Body.bank = bank;
            inValue.Body.IBAN = IBAN;
            inValue.Body.palletReturn = palletReturn;
            inValue.Body.palletValue = palletValue;
            inValue.Body.wayBillReturn = wayBillReturn;
            inValue.Body.documentReturn = documentReturn;
            inValue.Body.remark = remark;
            NewWayBill1V2Response retVal = ((ServiceSoap)(this)).NewWayBill1V2(inValue);
            return retVal.Body.NewWayBill1V2Result;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Task<NewWayBill1V2Response> ServiceSoap.NewWayBill1V2Async(NewWayBill1V2Request request) {
            return base.Channel.NewWayBill1V2Async(request);
        }
        
        public Task<NewWayBill1V2Response> NewWayBill1V2Async(int userID, int addresseeID, bool addresseeNotifyByEmail, bool addresseeNotifyBySms, string sendDate, string sendHour, string deliveryDate, string deliveryHour, string goodsKind, double cashOnGoods, double declareValue, string bank, string IBAN, bool palletReturn, int palletValue, bool wayBillReturn, bool documentReturn, string remark) {
            NewWayBill1V2Request inValue = new NewWayBill1V2Request();
            inValue.Body = new NewWayBill1V2RequestBody();
            inValue.Body.userID = userID;
            inValue.Body.addresseeID = addresseeID;
            inValue.Body.addresseeNotifyByEmail = addresseeNotifyByEmail;
            inValue.Body.addresseeNotifyBySms = addresseeNotifyBySms;
            inValue.Body.sendDate = sendDate;
            inValue.Body.sendHour = sendHour;
            inValue.Body.deliveryDate = deliveryDate;
            inValue.Body.deliveryHour = deliveryHour;
            inValue.Body.goodsKind = goodsKind;
            inValue.Body.cashOnGoods = cashOnGoods;
            inValue.Body.declareValue = declareValue;
            inValue.Body.bank = bank;
            inValue.Body.IBAN = IBAN;
            inValue.Body.palletReturn = palletReturn;
            inValue.Body.palletValue = palletValue;
            inValue.Body.wayBillReturn = wayBillReturn;
            inValue.Body.documentReturn = documentReturn;
            inValue.Body.remark = remark;
            return ((ServiceSoap)(this)).NewWayBill1V2Async(inValue);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        GetPdfLPResponse ServiceSoap.GetPdfLP(GetPdfLPRequest request) {
            return base.Channel.GetPdfLP(request);
        }
        
        public byte[] GetPdfLP(int userID, int shipmentID) {
            GetPdfLPRequest inValue = new GetPdfLPRequest();
            inValue.Body = new GetPdfLPRequestBody();
            inValue.Body.userID = userID;
            inValue.Body.shipmentID = shipmentID;
            GetPdfLPResponse retVal = ((ServiceSoap)(this)).GetPdfLP(inValue);
            return retVal.Body.GetPdfLPResult;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Task<GetPdfLPResponse> ServiceSoap.GetPdfLPAsync(GetPdfLPRequest request) {
            return base.Channel.GetPdfLPAsync(request);
        }
        
        public Task<GetPdfLPResponse> GetPdfLPAsync(int userID, int shipmentID) {
            GetPdfLPRequest inValue = new GetPdfLPRequest();
            inValue.Body = new GetPdfLPRequestBody();
            inValue.Body.userID = userID;
            inValue.Body.shipmentID = shipmentID;
            return ((ServiceSoap)(this)).GetPdfLPAsync(inValue);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        GetPdfLPWithUserNameResponse ServiceSoap.GetPdfLPWithUserName(GetPdfLPWithUserNameRequest request) {
            return base.Channel.GetPdfLPWithUserName(request);
        }
        
        public byte[] GetPdfLPWithUserName(int userID, int shipmentID, string date, string userName, string rubberStamp) {
            GetPdfLPWithUserNameRequest inValue = new GetPdfLPWithUserNameRequest();
            inValue.Body = new GetPdfLPWithUserNameRequestBody();
            inValue.Body.userID = userID;
            inValue.Body.shipmentID = shipmentID;
            inValue.Body.date = date;
            inValue.Body.userName = userName;
            inValue.Body.rubberStamp = rubberStamp;
            GetPdfLPWithUserNameResponse retVal = ((ServiceSoap)(this)).GetPdfLPWithUserName(inValue);
            return retVal.Body.GetPdfLPWithUserNameResult;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Task<GetPdfLPWithUserNameResponse> ServiceSoap.GetPdfLPWithUserNameAsync(GetPdfLPWithUserNameRequest request) {
            return base.Channel.GetPdfLPWithUserNameAsync(request);
        }
        
        public Task<GetPdfLPWithUserNameResponse> GetPdfLPWithUserNameAsync(int userID, int shipmentID, string date, string userName, string rubberStamp) {
            GetPdfLPWithUserNameRequest inValue = new GetPdfLPWithUserNameRequest();
            inValue.Body = new GetPdfLPWithUserNameRequestBody();
            inValue.Body.userID = userID;
            inValue.Body.shipmentID = shipmentID;
            inValue.Body.date = date;
            inValue.Body.userName = userName;
            inValue.Body.rubberStamp = rubberStamp;
            return ((ServiceSoap)(this)).GetPdfLPWithUserNameAsync(inValue);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        GetPdfLabelsResponse ServiceSoap.GetPdfLabels(GetPdfLabelsRequest request) {
            return base.Channel.GetPdfLabels(request);
        }
        
        public byte[] GetPdfLabels(int userID, int shipmentID) {
            GetPdfLabelsRequest inValue = new GetPdfLabelsRequest();
            inValue.Body = new GetPdfLabelsRequestBody();
            inValue.Body.userID = userID;
            inValue.Body.shipmentID = shipmentID;
            GetPdfLabelsResponse retVal = ((ServiceSoap)(this)).GetPdfLabels(inValue);
            return retVal.Body.GetPdfLabelsResult;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Task<GetPdfLabelsResponse> ServiceSoap.GetPdfLabelsAsync(GetPdfLabelsRequest request) {
            return base.Channel.GetPdfLabelsAsync(request);
        }
        
        public Task<GetPdfLabelsResponse> GetPdfLabelsAsync(int userID, int shipmentID) {
            GetPdfLabelsRequest inValue = new GetPdfLabelsRequest();
            inValue.Body = new GetPdfLabelsRequestBody();
            inValue.Body.userID = userID;
            inValue.Body.shipmentID = shipmentID;
            return ((ServiceSoap)(this)).GetPdfLabelsAsync(inValue);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        GetPdfLabelsWithOrderNoResponse ServiceSoap.GetPdfLabelsWithOrderNo(GetPdfLabelsWithOrderNoRequest request) {
            return base.Channel.GetPdfLabelsWithOrderNo(request);
        }
        
        public byte[] GetPdfLabelsWithOrderNo(int userID, int shipmentID, string orderNo) {
            GetPdfLabelsWithOrderNoRequest inValue = new GetPdfLabelsWithOrderNoRequest();
            inValue.Body = new GetPdfLabelsWithOrderNoRequestBody();
            inValue.Body.userID = userID;
            inValue.Body.shipmentID = shipmentID;
            inValue.Body.orderNo = orderNo;
            GetPdfLabelsWithOrderNoResponse retVal = ((ServiceSoap)(this)).GetPdfLabelsWithOrderNo(inValue);
            return retVal.Body.GetPdfLabelsWithOrderNoResult;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Task<GetPdfLabelsWithOrderNoResponse> ServiceSoap.GetPdfLabelsWithOrderNoAsync(GetPdfLabelsWithOrderNoRequest request) {
            return base.Channel.GetPdfLabelsWithOrderNoAsync(request);
        }
        
        public Task<GetPdfLabelsWithOrderNoResponse> GetPdfLabelsWithOrderNoAsync(int userID, int shipmentID, string orderNo) {
            GetPdfLabelsWithOrderNoRequest inValue = new GetPdfLabelsWithOrderNoRequest();
            inValue.Body = new GetPdfLabelsWithOrderNoRequestBody();
            inValue.Body.userID = userID;
            inValue.Body.shipmentID = shipmentID;
            inValue.Body.orderNo = orderNo;
            return ((ServiceSoap)(this)).GetPdfLabelsWithOrderNoAsync(inValue);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        GetPdfLabelsWithAssortmentResponse ServiceSoap.GetPdfLabelsWithAssortment(GetPdfLabelsWithAssortmentRequest request) {
            return base.Channel.GetPdfLabelsWithAssortment(request);
        }
        
        public byte[] GetPdfLabelsWithAssortment(int userID, int shipmentID, string assortment) {
            GetPdfLabelsWithAssortmentRequest inValue = new GetPdfLabelsWithAssortmentRequest();
            inValue.Body = new GetPdfLabelsWithAssortmentRequestBody();
            inValue.Body.userID = userID;
            inValue.Body.shipmentID = shipmentID;
            inValue.Body.assortment = assortment;
            GetPdfLabelsWithAssortmentResponse retVal = ((ServiceSoap)(this)).GetPdfLabelsWithAssortment(inValue);
            return retVal.Body.GetPdfLabelsWithAssortmentResult;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Task<GetPdfLabelsWithAssortmentResponse> ServiceSoap.GetPdfLabelsWithAssortmentAsync(GetPdfLabelsWithAssortmentRequest request) {
            return base.Channel.GetPdfLabelsWithAssortmentAsync(request);
        }
        
        public Task<GetPdfLabelsWithAssortmentResponse> GetPdfLabelsWithAssortmentAsync(int userID, int shipmentID, string assortment) {
            GetPdfLabelsWithAssortmentRequest inValue = new GetPdfLabelsWithAssortmentRequest();
            inValue.Body = new GetPdfLabelsWithAssortmentRequestBody();
            inValue.Body.userID = userID;
            inValue.Body.shipmentID = shipmentID;
            inValue.Body.assortment = assortment;
            return ((ServiceSoap)(this)).GetPdfLabelsWithAssortmentAsync(inValue);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        GetPdfLabels4ZebraResponse ServiceSoap.GetPdfLabels4Zebra(GetPdfLabels4ZebraRequest request) {
            return base.Channel.GetPdfLabels4Zebra(request);
        }
        
        public byte[] GetPdfLabels4Zebra(int userID, int shipmentID) {
            GetPdfLabels4ZebraRequest inValue = new GetPdfLabels4ZebraRequest();
            inValue.Body = new GetPdfLabels4ZebraRequestBody();
            inValue.Body.userID = userID;
            inValue.Body.shipmentID = shipmentID;
            GetPdfLabels4ZebraResponse retVal = ((ServiceSoap)(this)).GetPdfLabels4Zebra(inValue);
            return retVal.Body.GetPdfLabels4ZebraResult;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Task<GetPdfLabels4ZebraResponse> ServiceSoap.GetPdfLabels4ZebraAsync(GetPdfLabels4ZebraRequest request) {
            return base.Channel.GetPdfLabels4ZebraAsync(request);
        }
        
        public Task<GetPdfLabels4ZebraResponse> GetPdfLabels4ZebraAsync(int userID, int shipmentID) {
            GetPdfLabels4ZebraRequest inValue = new GetPdfLabels4ZebraRequest();
            inValue.Body = new GetPdfLabels4ZebraRequestBody();
            inValue.Body.userID = userID;
            inValue.Body.shipmentID = shipmentID;
            return ((ServiceSoap)(this)).GetPdfLabels4ZebraAsync(inValue);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        GetPdfLabels4ZebraWithAssortmentResponse ServiceSoap.GetPdfLabels4ZebraWithAssortment(GetPdfLabels4ZebraWithAssortmentRequest request) {
            return base.Channel.GetPdfLabels4ZebraWithAssortment(request);
        }
        
        public byte[] GetPdfLabels4ZebraWithAssortment(int userID, int shipmentID, string assortment) {
            GetPdfLabels4ZebraWithAssortmentRequest inValue = new GetPdfLabels4ZebraWithAssortmentRequest();
            inValue.Body = new GetPdfLabels4ZebraWithAssortmentRequestBody();
            inValue.Body.userID = userID;
            inValue.Body.shipmentID = shipmentID;
            inValue.Body.assortment = assortment;
            GetPdfLabels4ZebraWithAssortmentResponse retVal = ((ServiceSoap)(this)).GetPdfLabels4ZebraWithAssortment(inValue);
            return retVal.Body.GetPdfLabels4ZebraWithAssortmentResult;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Task<GetPdfLabels4ZebraWithAssortmentResponse> ServiceSoap.GetPdfLabels4ZebraWithAssortmentAsync(GetPdfLabels4ZebraWithAssortmentRequest request) {
            return base.Channel.GetPdfLabels4ZebraWithAssortmentAsync(request);
        }
        
        public Task<GetPdfLabels4ZebraWithAssortmentResponse> GetPdfLabels4ZebraWithAssortmentAsync(int userID, int shipmentID, string assortment) {
            GetPdfLabels4ZebraWithAssortmentRequest inValue = new GetPdfLabels4ZebraWithAssortmentRequest();
            inValue.Body = new GetPdfLabels4ZebraWithAssortmentRequestBody();
            inValue.Body.userID = userID;
            inValue.Body.shipmentID = shipmentID;
            inValue.Body.assortment = assortment;
            return ((ServiceSoap)(this)).GetPdfLabels4ZebraWithAssortmentAsync(inValue);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        GetPdfLabels4ZebraWithOrderNoResponse ServiceSoap.GetPdfLabels4ZebraWithOrderNo(GetPdfLabels4ZebraWithOrderNoRequest request) {
            return base.Channel.GetPdfLabels4ZebraWithOrderNo(request);
        }
        
        public byte[] GetPdfLabels4ZebraWithOrderNo(int userID, int shipmentID, string orderNo) {
            GetPdfLabels4ZebraWithOrderNoRequest inValue = new GetPdfLabels4ZebraWithOrderNoRequest();
            inValue.Body = new GetPdfLabels4ZebraWithOrderNoRequestBody();
            inValue.Body.userID = userID;
            inValue.Body.shipmentID = shipmentID;
            inValue.Body.orderNo = orderNo;
            GetPdfLabels4ZebraWithOrderNoResponse retVal = ((ServiceSoap)(this)).GetPdfLabels4ZebraWithOrderNo(inValue);
            return retVal.Body.GetPdfLabels4ZebraWithOrderNoResult;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Task<GetPdfLabels4ZebraWithOrderNoResponse> ServiceSoap.GetPdfLabels4ZebraWithOrderNoAsync(GetPdfLabels4ZebraWithOrderNoRequest request) {
            return base.Channel.GetPdfLabels4ZebraWithOrderNoAsync(request);
        }
        
        public Task<GetPdfLabels4ZebraWithOrderNoResponse> GetPdfLabels4ZebraWithOrderNoAsync(int userID, int shipmentID, string orderNo) {
            GetPdfLabels4ZebraWithOrderNoRequest inValue = new GetPdfLabels4ZebraWithOrderNoRequest();
            inValue.Body = new GetPdfLabels4ZebraWithOrderNoRequestBody();
            inValue.Body.userID = userID;
            inValue.Body.shipmentID = shipmentID;
            inValue.Body.orderNo = orderNo;
            return ((ServiceSoap)(this)).GetPdfLabels4ZebraWithOrderNoAsync(inValue);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        GetZplLabelsResponse ServiceSoap.GetZplLabels(GetZplLabelsRequest request) {
            return base.Channel.GetZplLabels(request);
        }
        
        public byte[] GetZplLabels(int userID, int shipmentID, string orderNo) {
            GetZplLabelsRequest inValue = new GetZplLabelsRequest();
            inValue.Body = new GetZplLabelsRequestBody();
            inValue.Body.userID = userID;
            inValue.Body.shipmentID = shipmentID;
            inValue.Body.orderNo = orderNo;
            GetZplLabelsResponse retVal = ((ServiceSoap)(this)).GetZplLabels(inValue);
            return retVal.Body.GetZplLabelsResult;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Task<GetZplLabelsResponse> ServiceSoap.GetZplLabelsAsync(GetZplLabelsRequest request) {
            return base.Channel.GetZplLabelsAsync(request);
        }
        
        public Task<GetZplLabelsResponse> GetZplLabelsAsync(int userID, int shipmentID, string orderNo) {
            GetZplLabelsRequest inValue = new GetZplLabelsRequest();
            inValue.Body = new GetZplLabelsRequestBody();
            inValue.Body.userID = userID;
            inValue.Body.shipmentID = shipmentID;
            inValue.Body.orderNo = orderNo;
            return ((ServiceSoap)(this)).GetZplLabelsAsync(inValue);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        GetZplLabelsWithForeignPackageNoResponse ServiceSoap.GetZplLabelsWithForeignPackageNo(GetZplLabelsWithForeignPackageNoRequest request) {
            return base.Channel.GetZplLabelsWithForeignPackageNo(request);
        }
        
        public byte[] GetZplLabelsWithForeignPackageNo(int userID, int shipmentID, string orderNo) {
            GetZplLabelsWithForeignPackageNoRequest inValue = new GetZplLabelsWithForeignPackageNoRequest();
            inValue.Body = new GetZplLabelsWithForeignPackageNoRequestBody();
            inValue.Body.userID = userID;
            inValue.Body.shipmentID = shipmentID;
            inValue.Body.orderNo = orderNo;
            GetZplLabelsWithForeignPackageNoResponse retVal = ((ServiceSoap)(this)).GetZplLabelsWithForeignPackageNo(inValue);
            return retVal.Body.GetZplLabelsWithForeignPackageNoResult;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Task<GetZplLabelsWithForeignPackageNoResponse> ServiceSoap.GetZplLabelsWithForeignPackageNoAsync(GetZplLabelsWithForeignPackageNoRequest request) {
            return base.Channel.GetZplLabelsWithForeignPackageNoAsync(request);
        }
        
        public Task<GetZplLabelsWithForeignPackageNoResponse> GetZplLabelsWithForeignPackageNoAsync(int userID, int shipmentID, string orderNo) {
            GetZplLabelsWithForeignPackageNoRequest inValue = new GetZplLabelsWithForeignPackageNoRequest();
            inValue.Body = new GetZplLabelsWithForeignPackageNoRequestBody();
            inValue.Body.userID = userID;
            inValue.Body.shipmentID = shipmentID;
            inValue.Body.orderNo = orderNo;
            return ((ServiceSoap)(this)).GetZplLabelsWithForeignPackageNoAsync(inValue);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        GetZplLabelsWithAssortmentResponse ServiceSoap.GetZplLabelsWithAssortment(GetZplLabelsWithAssortmentRequest request) {
            return base.Channel.GetZplLabelsWithAssortment(request);
        }
        
        public byte[] GetZplLabelsWithAssortment(int userID, int shipmentID, string assortment) {
            GetZplLabelsWithAssortmentRequest inValue = new GetZplLabelsWithAssortmentRequest();
            inValue.Body = new GetZplLabelsWithAssortmentRequestBody();
            inValue.Body.userID = userID;
            inValue.Body.shipmentID = shipmentID;
            inValue.Body.assortment = assortment;
            GetZplLabelsWithAssortmentResponse retVal = ((ServiceSoap)(this)).GetZplLabelsWithAssortment(inValue);
            return retVal.Body.GetZplLabelsWithAssortmentResult;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Task<GetZplLabelsWithAssortmentResponse> ServiceSoap.GetZplLabelsWithAssortmentAsync(GetZplLabelsWithAssortmentRequest request) {
            return base.Channel.GetZplLabelsWithAssortmentAsync(request);
        }
        
        public Task<GetZplLabelsWithAssortmentResponse> GetZplLabelsWithAssortmentAsync(int userID, int shipmentID, string assortment) {
            GetZplLabelsWithAssortmentRequest inValue = new GetZplLabelsWithAssortmentRequest();
            inValue.Body = new GetZplLabelsWithAssortmentRequestBody();
            inValue.Body.userID = userID;
            inValue.Body.shipmentID = shipmentID;
            inValue.Body.assortment = assortment;
            return ((ServiceSoap)(this)).GetZplLabelsWithAssortmentAsync(inValue);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        GetZoneByZipCodeResponse ServiceSoap.GetZoneByZipCode(GetZoneByZipCodeRequest request) {
            return base.Channel.GetZoneByZipCode(request);
        }
        
        public string GetZoneByZipCode(string zip) {
            GetZoneByZipCodeRequest inValue = new GetZoneByZipCodeRequest();
            inValue.Body = new GetZoneByZipCodeRequestBody();
            inValue.Body.zip = zip;
            GetZoneByZipCodeResponse retVal = ((ServiceSoap)(this)).GetZoneByZipCode(inValue);
            return retVal.Body.GetZoneByZipCodeResult;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Task<GetZoneByZipCodeResponse> ServiceSoap.GetZoneByZipCodeAsync(GetZoneByZipCodeRequest request) {
            return base.Channel.GetZoneByZipCodeAsync(request);
        }
        
        public Task<GetZoneByZipCodeResponse> GetZoneByZipCodeAsync(string zip) {
            GetZoneByZipCodeRequest inValue = new GetZoneByZipCodeRequest();
            inValue.Body = new GetZoneByZipCodeRequestBody();
            inValue.Body.zip = zip;
            return ((ServiceSoap)(this)).GetZoneByZipCodeAsync(inValue);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        GetCreateShipmentStageResponse ServiceSoap.GetCreateShipmentStage(GetCreateShipmentStageRequest request) {
            return base.Channel.GetCreateShipmentStage(request);
        }
        
        public string GetCreateShipmentStage(string foreignNo) {
            GetCreateShipmentStageRequest inValue = new GetCreateShipmentStageRequest();
            inValue.Body = new GetCreateShipmentStageRequestBody();
            inValue.Body.foreignNo = foreignNo;
            GetCreateShipmentStageResponse retVal = ((ServiceSoap)(this)).GetCreateShipmentStage(inValue);
            return retVal.Body.GetCreateShipmentStageResult;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Task<GetCreateShipmentStageResponse> ServiceSoap.GetCreateShipmentStageAsync(GetCreateShipmentStageRequest request) {
            return base.Channel.GetCreateShipmentStageAsync(request);
        }
        
        public Task<GetCreateShipmentStageResponse> GetCreateShipmentStageAsync(string foreignNo) {
            GetCreateShipmentStageRequest inValue = new GetCreateShipmentStageRequest();
            inValue.Body = new GetCreateShipmentStageRequestBody();
            inValue.Body.foreignNo = foreignNo;
            return ((ServiceSoap)(this)).GetCreateShipmentStageAsync(inValue);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        GetShipmentStatusResponse ServiceSoap.GetShipmentStatus(GetShipmentStatusRequest request) {
            return base.Channel.GetShipmentStatus(request);
        }
        
        public ShipmentStatus GetShipmentStatus(int userID, string orderNo, string waybillNo) {
            GetShipmentStatusRequest inValue = new GetShipmentStatusRequest();
            inValue.Body = new GetShipmentStatusRequestBody();
            inValue.Body.userID = userID;
            inValue.Body.orderNo = orderNo;
            inValue.Body.waybillNo = waybillNo;
            GetShipmentStatusResponse retVal = ((ServiceSoap)(this)).GetShipmentStatus(inValue);
            return retVal.Body.GetShipmentStatusResult;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Task<GetShipmentStatusResponse> ServiceSoap.GetShipmentStatusAsync(GetShipmentStatusRequest request) {
            return base.Channel.GetShipmentStatusAsync(request);
        }
        
        public Task<GetShipmentStatusResponse> GetShipmentStatusAsync(int userID, string orderNo, string waybillNo) {
            GetShipmentStatusRequest inValue = new GetShipmentStatusRequest();
            inValue.Body = new GetShipmentStatusRequestBody();
            inValue.Body.userID = userID;
            inValue.Body.orderNo = orderNo;
            inValue.Body.waybillNo = waybillNo;
            return ((ServiceSoap)(this)).GetShipmentStatusAsync(inValue);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        GetShipedItemsResponse ServiceSoap.GetShipedItems(GetShipedItemsRequest request) {
            return base.Channel.GetShipedItems(request);
        }
        
        public int GetShipedItems(int userID, string sendDate, string orderNo, out ShipedItems[] shipedItemsList) {
            GetShipedItemsRequest inValue = new GetShipedItemsRequest();
            inValue.Body = new GetShipedItemsRequestBody();
            inValue.Body.userID = userID;
            inValue.Body.sendDate = sendDate;
            inValue.Body.orderNo = orderNo;
            GetShipedItemsResponse retVal = ((ServiceSoap)(this)).GetShipedItems(inValue);
            shipedItemsList = retVal.Body.shipedItemsList;
            return retVal.Body.GetShipedItemsResult;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Task<GetShipedItemsResponse> ServiceSoap.GetShipedItemsAsync(GetShipedItemsRequest request) {
            return base.Channel.GetShipedItemsAsync(request);
        }
        
        public Task<GetShipedItemsResponse> GetShipedItemsAsync(int userID, string sendDate, string orderNo) {
            GetShipedItemsRequest inValue = new GetShipedItemsRequest();
            inValue.Body = new GetShipedItemsRequestBody();
            inValue.Body.userID = userID;
            inValue.Body.sendDate = sendDate;
            inValue.Body.orderNo = orderNo;
            return ((ServiceSoap)(this)).GetShipedItemsAsync(inValue);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        GetShipmentIDResponse ServiceSoap.GetShipmentID(GetShipmentIDRequest request) {
            return base.Channel.GetShipmentID(request);
        }
        
        public int GetShipmentID(int userID, string wayBillNo, string referenceNo) {
            GetShipmentIDRequest inValue = new GetShipmentIDRequest();
            inValue.Body = new GetShipmentIDRequestBody();
            inValue.Body.userID = userID;
            inValue.Body.wayBillNo = wayBillNo;
            inValue.Body.referenceNo = referenceNo;
            GetShipmentIDResponse retVal = ((ServiceSoap)(this)).GetShipmentID(inValue);
            return retVal.Body.GetShipmentIDResult;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Task<GetShipmentIDResponse> ServiceSoap.GetShipmentIDAsync(GetShipmentIDRequest request) {
            return base.Channel.GetShipmentIDAsync(request);
        }
        
        public Task<GetShipmentIDResponse> GetShipmentIDAsync(int userID, string wayBillNo, string referenceNo) {
            GetShipmentIDRequest inValue = new GetShipmentIDRequest();
            inValue.Body = new GetShipmentIDRequestBody();
            inValue.Body.userID = userID;
            inValue.Body.wayBillNo = wayBillNo;
            inValue.Body.referenceNo = referenceNo;
            return ((ServiceSoap)(this)).GetShipmentIDAsync(inValue);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        SetForeignNoToPackageResponse ServiceSoap.SetForeignNoToPackage(SetForeignNoToPackageRequest request) {
            return base.Channel.SetForeignNoToPackage(request);
        }
        
        public string SetForeignNoToPackage(int userID, int id, string foreignNo) {
            SetForeignNoToPackageRequest inValue = new SetForeignNoToPackageRequest();
            inValue.Body = new SetForeignNoToPackageRequestBody();
            inValue.Body.userID = userID;
            inValue.Body.id = id;
            inValue.Body.foreignNo = foreignNo;
            SetForeignNoToPackageResponse retVal = ((ServiceSoap)(this)).SetForeignNoToPackage(inValue);
            return retVal.Body.SetForeignNoToPackageResult;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Task<SetForeignNoToPackageResponse> ServiceSoap.SetForeignNoToPackageAsync(SetForeignNoToPackageRequest request) {
            return base.Channel.SetForeignNoToPackageAsync(request);
        }
        
        public Task<SetForeignNoToPackageResponse> SetForeignNoToPackageAsync(int userID, int id, string foreignNo) {
            SetForeignNoToPackageRequest inValue = new SetForeignNoToPackageRequest();
            inValue.Body = new SetForeignNoToPackageRequestBody();
            inValue.Body.userID = userID;
            inValue.Body.id = id;
            inValue.Body.foreignNo = foreignNo;
            return ((ServiceSoap)(this)).SetForeignNoToPackageAsync(inValue);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        GetForeiginPackagingNoResponse ServiceSoap.GetForeiginPackagingNo(GetForeiginPackagingNoRequest request) {
            return base.Channel.GetForeiginPackagingNo(request);
        }
        
        public ArrayOfString GetForeiginPackagingNo(int userID, int shipmentID, string foreignOrderNo) {
            GetForeiginPackagingNoRequest inValue = new GetForeiginPackagingNoRequest();
            inValue.Body = new GetForeiginPackagingNoRequestBody();
            inValue.Body.userID = userID;
            inValue.Body.shipmentID = shipmentID;
            inValue.Body.foreignOrderNo = foreignOrderNo;
            GetForeiginPackagingNoResponse retVal = ((ServiceSoap)(this)).GetForeiginPackagingNo(inValue);
            return retVal.Body.GetForeiginPackagingNoResult;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Task<GetForeiginPackagingNoResponse> ServiceSoap.GetForeiginPackagingNoAsync(GetForeiginPackagingNoRequest request) {
            return base.Channel.GetForeiginPackagingNoAsync(request);
        }
        
        public Task<GetForeiginPackagingNoResponse> GetForeiginPackagingNoAsync(int userID, int shipmentID, string foreignOrderNo) {
            GetForeiginPackagingNoRequest inValue = new GetForeiginPackagingNoRequest();
            inValue.Body = new GetForeiginPackagingNoRequestBody();
            inValue.Body.userID = userID;
            inValue.Body.shipmentID = shipmentID;
            inValue.Body.foreignOrderNo = foreignOrderNo;
            return ((ServiceSoap)(this)).GetForeiginPackagingNoAsync(inValue);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        GetDistanceResponse ServiceSoap.GetDistance(GetDistanceRequest request) {
            return base.Channel.GetDistance(request);
        }
        
        public double GetDistance(int userID, string fromPostalCode, string fromTown, string fromStreet, string fromStreetNo, string toPostalCode, string toTown, string toStreet, string toStreetNo) {
            GetDistanceRequest inValue = new GetDistanceRequest();
            inValue.Body = new GetDistanceRequestBody();
            inValue.Body.userID = userID;
            inValue.Body.fromPostalCode = fromPostalCode;
            inValue.Body.fromTown = fromTown;
            inValue.Body.fromStreet = fromStreet;
            inValue.Body.fromStreetNo = fromStreetNo;
            inValue.Body.toPostalCode = toPostalCode;
            inValue.Body.toTown = toTown;
            inValue.Body.toStreet = toStreet;
            inValue.Body.toStreetNo = toStreetNo;
            GetDistanceResponse retVal = ((ServiceSoap)(this)).GetDistance(inValue);
            return retVal.Body.GetDistanceResult;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Task<GetDistanceResponse> ServiceSoap.GetDistanceAsync(GetDistanceRequest request) {
            return base.Channel.GetDistanceAsync(request);
        }
        
        public Task<GetDistanceResponse> GetDistanceAsync(int userID, string fromPostalCode, string fromTown, string fromStreet, string fromStreetNo, string toPostalCode, string toTown, string toStreet, string toStreetNo) {
            GetDistanceRequest inValue = new GetDistanceRequest();
            inValue.Body = new GetDistanceRequestBody();
            inValue.Body.userID = userID;
            inValue.Body.fromPostalCode = fromPostalCode;
            inValue.Body.fromTown = fromTown;
            inValue.Body.fromStreet = fromStreet;
            inValue.Body.fromStreetNo = fromStreetNo;
            inValue.Body.toPostalCode = toPostalCode;
            inValue.Body.toTown = toTown;
            inValue.Body.toStreet = toStreet;
            inValue.Body.toStreetNo = toStreetNo;
            return ((ServiceSoap)(this)).GetDistanceAsync(inValue);
        }
        
        public double GetDistance2(double fromPointLatitude, double fromPointLongitude, double toPointLatitude, double toPointLongitude) {
            return base.Channel.GetDistance2(fromPointLatitude, fromPointLongitude, toPointLatitude, toPointLongitude);
        }
        
        public System.Threading.Tasks.Task<double> GetDistance2Async(double fromPointLatitude, double fromPointLongitude, double toPointLatitude, double toPointLongitude) {
            return base.Channel.GetDistance2Async(fromPointLatitude, fromPointLongitude, toPointLatitude, toPointLongitude);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        GetShipmentsByPeriodResponse ServiceSoap.GetShipmentsByPeriod(GetShipmentsByPeriodRequest request) {
            return base.Channel.GetShipmentsByPeriod(request);
        }
        
        public ShipmentDetails[] GetShipmentsByPeriod(int userID, System.DateTime startDate, System.DateTime endDate) {
            GetShipmentsByPeriodRequest inValue = new GetShipmentsByPeriodRequest();
            inValue.Body = new GetShipmentsByPeriodRequestBody();
            inValue.Body.userID = userID;
            inValue.Body.startDate = startDate;
            inValue.Body.endDate = endDate;
            GetShipmentsByPeriodResponse retVal = ((ServiceSoap)(this)).GetShipmentsByPeriod(inValue);
            return retVal.Body.GetShipmentsByPeriodResult;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Task<GetShipmentsByPeriodResponse> ServiceSoap.GetShipmentsByPeriodAsync(GetShipmentsByPeriodRequest request) {
            return base.Channel.GetShipmentsByPeriodAsync(request);
        }
        
        public Task<GetShipmentsByPeriodResponse> GetShipmentsByPeriodAsync(int userID, System.DateTime startDate, System.DateTime endDate) {
            GetShipmentsByPeriodRequest inValue = new GetShipmentsByPeriodRequest();
            inValue.Body = new GetShipmentsByPeriodRequestBody();
            inValue.Body.userID = userID;
            inValue.Body.startDate = startDate;
            inValue.Body.endDate = endDate;
            return ((ServiceSoap)(this)).GetShipmentsByPeriodAsync(inValue);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        AddRemarksResponse ServiceSoap.AddRemarks(AddRemarksRequest request) {
            return base.Channel.AddRemarks(request);
        }
        
        public string AddRemarks(int userID, int shipmentID, int action, string remarks) {
            AddRemarksRequest inValue = new AddRemarksRequest();
            inValue.Body = new AddRemarksRequestBody();
            inValue.Body.userID = userID;
            inValue.Body.shipmentID = shipmentID;
            inValue.Body.action = action;
            inValue.Body.remarks = remarks;
            AddRemarksResponse retVal = ((ServiceSoap)(this)).AddRemarks(inValue);
            return retVal.Body.AddRemarksResult;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Task<AddRemarksResponse> ServiceSoap.AddRemarksAsync(AddRemarksRequest request) {
            return base.Channel.AddRemarksAsync(request);
        }
        
        public Task<AddRemarksResponse> AddRemarksAsync(int userID, int shipmentID, int action, string remarks) {
            AddRemarksRequest inValue = new AddRemarksRequest();
            inValue.Body = new AddRemarksRequestBody();
            inValue.Body.userID = userID;
            inValue.Body.shipmentID = shipmentID;
            inValue.Body.action = action;
            inValue.Body.remarks = remarks;
            return ((ServiceSoap)(this)).AddRemarksAsync(inValue);
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        DateWeekValidateResponse ServiceSoap.DateWeekValidate(DateWeekValidateRequest request) {
            return base.Channel.DateWeekValidate(request);
        }
        
        public bool DateWeekValidate(string dateIN) {
            DateWeekValidateRequest inValue = new DateWeekValidateRequest();
            inValue.Body = new DateWeekValidateRequestBody();
            inValue.Body.dateIN = dateIN;
            DateWeekValidateResponse retVal = ((ServiceSoap)(this)).DateWeekValidate(inValue);
            return retVal.Body.DateWeekValidateResult;
        }
        
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        Task<DateWeekValidateResponse> ServiceSoap.DateWeekValidateAsync(DateWeekValidateRequest request) {
            return base.Channel.DateWeekValidateAsync(request);
        }
        
        public Task<DateWeekValidateResponse> DateWeekValidateAsync(string dateIN) {
            DateWeekValidateRequest inValue = new DateWeekValidateRequest();
            inValue.Body = new DateWeekValidateRequestBody();
            inValue.Body.dateIN = dateIN;
            return ((ServiceSoap)(this)).DateWeekValidateAsync(inValue);
        }
    }
}
