namespace DorvaTor.External.Ruch.ApiRuchTest {
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAvailablePickupsResponse", WrapperNamespace="https://203.0.113.10/WebServicePwR", IsWrapped=true)]
    internal class GetAvailablePickupsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=0)]
        public PwrResponseOfListOfAvailablePickupDay GetAvailablePickupsResult;
        
        public GetAvailablePickupsResponse() {
        }
        
        public GetAvailablePickupsResponse(PwrResponseOfListOfAvailablePickupDay GetAvailablePickupsResult) {
            this.GetAvailablePickupsResult = GetAvailablePickupsResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="OrderPickupsFromLastDays", WrapperNamespace="https://203.0.113.10/WebServicePwR", IsWrapped=true)]
    internal class OrderPickupsFromLastDaysRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=0)]
        public string token;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=1)]
        public string partnerId;
        
        public OrderPickupsFromLastDaysRequest() {
        }
        
        public OrderPickupsFromLastDaysRequest(string token, string partnerId) {
            this.token = token;
            this.partnerId = partnerId;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="OrderPickupsFromLastDaysResponse", WrapperNamespace="https://203.0.113.10/WebServicePwR", IsWrapped=true)]
    internal class OrderPickupsFromLastDaysResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://203.0.113.10/WebServicePwR", Order=0)]
        public PwrResponseOfString OrderPickupsFromLastDaysResult;
        
        public OrderPickupsFromLastDaysResponse() {
        }
        
        public OrderPickupsFromLastDaysResponse(PwrResponseOfString OrderPickupsFromLastDaysResult) {
            this.OrderPickupsFromLastDaysResult = OrderPickupsFromLastDaysResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    internal class WebServicePwRSoapClient : System.ServiceModel.ClientBase<WebServicePwRSoap>, WebServicePwRSoap {
        
        public WebServicePwRSoapClient() {
        }
        
        public WebServicePwRSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public WebServicePwRSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public WebServicePwRSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public WebServicePwRSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public PingResponse Ping(PingRequest request) {
            return base.Channel.Ping(request);
        }
        
        public System.Threading.Tasks.Task<PingResponse> PingAsync(PingRequest request) {
            return base.Channel.PingAsync(request);
        }
        
        public IsDataPopulatedResponse IsDataPopulated(IsDataPopulatedRequest request) {
            return base.Channel.IsDataPopulated(request);
        }
        
        public System.Threading.Tasks.Task<IsDataPopulatedResponse> IsDataPopulatedAsync(IsDataPopulatedRequest request) {
            return base.Channel.IsDataPopulatedAsync(request);
        }
        
        public GiveMePackStatusFullHistoryListResponse GiveMePackStatusFullHistoryList(GiveMePackStatusFullHistoryListRequest request) {
            return base.Channel.GiveMePackStatusFullHistoryList(request);
        }
        
        public System.Threading.Tasks.Task<GiveMePackStatusFullHistoryListResponse> GiveMePackStatusFullHistoryListAsync(GiveMePackStatusFullHistoryListRequest request) {
            return base.Channel.GiveMePackStatusFullHistoryListAsync(request);
        }
        
        public GiveMePackStatusFullHistoryResponse GiveMePackStatusFullHistory(GiveMePackStatusFullHistoryRequest request) {
            return base.Channel.GiveMePackStatusFullHistory(request);
        }
        
        public System.Threading.Tasks.Task<GiveMePackStatusFullHistoryResponse> GiveMePackStatusFullHistoryAsync(GiveMePackStatusFullHistoryRequest request) {
            return base.Channel.GiveMePackStatusFullHistoryAsync(request);
        }
        
        public GiveMeShippingCodeStatusFullHistoryResponse GiveMeShippingCodeStatusFullHistory(GiveMeShippingCodeStatusFullHistoryRequest request) {
            return base.Channel.GiveMeShippingCodeStatusFullHistory(request);
        }
        
        public System.Threading.Tasks.Task<GiveMeShippingCodeStatusFullHistoryResponse> GiveMeShippingCodeStatusFullHistoryAsync(GiveMeShippingCodeStatusFullHistoryRequest request) {
            return base.Channel.GiveMeShippingCodeStatusFullHistoryAsync(request);
        }
        
        public GiveMePackStatusResponse GiveMePackStatus(GiveMePackStatusRequest request) {
            return base.Channel.GiveMePackStatus(request);
        }
        
        public System.Threading.Tasks.Task<GiveMePackStatusResponse> GiveMePackStatusAsync(GiveMePackStatusRequest request) {
            return base.Channel.GiveMePackStatusAsync(request);
        }
        
        public GiveMePackStatusListResponse GiveMePackStatusList(GiveMePackStatusListRequest request) {
            return base.Channel.GiveMePackStatusList(request);
        }
        
        public System.Threading.Tasks.Task<GiveMePackStatusListResponse> GiveMePackStatusListAsync(GiveMePackStatusListRequest request) {
            return base.Channel.GiveMePackStatusListAsync(request);
        }
        
        public GiveMasterPackResponse GiveMasterPack(GiveMasterPackRequest request) {
            return base.Channel.GiveMasterPack(request);
        }
        
        public System.Threading.Tasks.Task<GiveMasterPackResponse> GiveMasterPackAsync(GiveMasterPackRequest request) {
            return base.Channel.GiveMasterPackAsync(request);
        }
        
        public GiveCurrentPackResponse GiveCurrentPack(GiveCurrentPackRequest request) {
            return base.Channel.GiveCurrentPack(request);
        }
        
        public System.Threading.Tasks.Task<GiveCurrentPackResponse> GiveCurrentPackAsync(GiveCurrentPackRequest request) {
            return base.Channel.GiveCurrentPackAsync(request);
        }
        
        public GiveMeAllRUCHWithFilledResponse GiveMeAllRUCHWithFilled(GiveMeAllRUCHWithFilledRequest request) {
            return base.Channel.GiveMeAllRUCHWithFilled(request);
        }
        
        public System.Threading.Tasks.Task<GiveMeAllRUCHWithFilledResponse> GiveMeAllRUCHWithFilledAsync(GiveMeAllRUCHWithFilledRequest request) {
            return base.Channel.GiveMeAllRUCHWithFilledAsync(request);
        }
        
        public GiveMeAllRUCHWithFilledD1Response GiveMeAllRUCHWithFilledD1(GiveMeAllRUCHWithFilledD1Request request) {
            return base.Channel.GiveMeAllRUCHWithFilledD1(request);
        }
        
        public System.Threading.Tasks.Task<GiveMeAllRUCHWithFilledD1Response> GiveMeAllRUCHWithFilledD1Async(GiveMeAllRUCHWithFilledD1Request request) {
            return base.Channel.GiveMeAllRUCHWithFilledD1Async(request);
        }
        
        public GiveMeAllRUCHZipcodeResponse GiveMeAllRUCHZipcode(GiveMeAllRUCHZipcodeRequest request) {
            return base.Channel.GiveMeAllRUCHZipcode(request);
        }
        
        public System.Threading.Tasks.Task<GiveMeAllRUCHZipcodeResponse> GiveMeAllRUCHZipcodeAsync(GiveMeAllRUCHZipcodeRequest request) {
            return base.Channel.GiveMeAllRUCHZipcodeAsync(request);
        }
        
        public GiveMeAllRUCHLocationResponse GiveMeAllRUCHLocation(GiveMeAllRUCHLocationRequest request) {
            return base.Channel.GiveMeAllRUCHLocation(request);
        }
        
        public System.Threading.Tasks.Task<GiveMeAllRUCHLocationResponse> GiveMeAllRUCHLocationAsync(GiveMeAllRUCHLocationRequest request) {
            return base.Channel.GiveMeAllRUCHLocationAsync(request);
        }
        
        public GiveMeAllPSDLocationResponse GiveMeAllPSDLocation(GiveMeAllPSDLocationRequest request) {
            return base.Channel.GiveMeAllPSDLocation(request);
        }
        
        public System.Threading.Tasks.Task<GiveMeAllPSDLocationResponse> GiveMeAllPSDLocationAsync(GiveMeAllPSDLocationRequest request) {
            return base.Channel.GiveMeAllPSDLocationAsync(request);
        }
        
        public GiveMeAllGallenexLocationResponse GiveMeAllGallenexLocation(GiveMeAllGallenexLocationRequest request) {
            return base.Channel.GiveMeAllGallenexLocation(request);
        }
        
        public System.Threading.Tasks.Task<GiveMeAllGallenexLocationResponse> GiveMeAllGallenexLocationAsync(GiveMeAllGallenexLocationRequest request) {
            return base.Channel.GiveMeAllGallenexLocationAsync(request);
        }
        
        public GiveMePSDProvinceResponse GiveMePSDProvince(GiveMePSDProvinceRequest request) {
            return base.Channel.GiveMePSDProvince(request);
        }
        
        public System.Threading.Tasks.Task<GiveMePSDProvinceResponse> GiveMePSDProvinceAsync(GiveMePSDProvinceRequest request) {
            return base.Channel.GiveMePSDProvinceAsync(request);
        }
        
        public GiveMePSDZipcodeResponse GiveMePSDZipcode(GiveMePSDZipcodeRequest request) {
            return base.Channel.GiveMePSDZipcode(request);
        }
        
        public System.Threading.Tasks.Task<GiveMePSDZipcodeResponse> GiveMePSDZipcodeAsync(GiveMePSDZipcodeRequest request) {
            return base.Channel.GiveMePSDZipcodeAsync(request);
        }
        
        public GiveMeCityPSDLocationResponse GiveMeCityPSDLocation(GiveMeCityPSDLocationRequest request) {
            return base.Channel.GiveMeCityPSDLocation(request);
        }
        
        public System.Threading.Tasks.Task<GiveMeCityPSDLocationResponse> GiveMeCityPSDLocationAsync(GiveMeCityPSDLocationRequest request) {
            return base.Channel.GiveMeCityPSDLocationAsync(request);
        }
        
        public GenerateBusinessPackResponse GenerateBusinessPack(GenerateBusinessPackRequest request) {
            return base.Channel.GenerateBusinessPack(request);
        }
        
        public System.Threading.Tasks.Task<GenerateBusinessPackResponse> GenerateBusinessPackAsync(GenerateBusinessPackRequest request) {
            return base.Channel.GenerateBusinessPackAsync(request);
        }
        
        public GenerateBusinessPackTwoResponse GenerateBusinessPackTwo(GenerateBusinessPackTwoRequest request) {
            return base.Channel.GenerateBusinessPackTwo(request);
        }
        
        public System.Threading.Tasks.Task<GenerateBusinessPackTwoResponse> GenerateBusinessPackTwoAsync(GenerateBusinessPackTwoRequest request) {
            return base.Channel.GenerateBusinessPackTwoAsync(request);
        }
        
        public PutCustomerPackCanceledResponse PutCustomerPackCanceled(PutCustomerPackCanceledRequest request) {
            return base.Channel.PutCustomerPackCanceled(request);
        }
        
        public System.Threading.Tasks.Task<PutCustomerPackCanceledResponse> PutCustomerPackCanceledAsync(PutCustomerPackCanceledRequest request) {
            return base.Channel.PutCustomerPackCanceledAsync(request);
        }
        
        public PutCustomerShippingCodeCanceledResponse PutCustomerShippingCodeCanceled(PutCustomerShippingCodeCanceledRequest request) {
            return base.Channel.PutCustomerShippingCodeCanceled(request);
        }
        
        public System.Threading.Tasks.Task<PutCustomerShippingCodeCanceledResponse> PutCustomerShippingCodeCanceledAsync(PutCustomerShippingCodeCanceledRequest request) {
            return base.Channel.PutCustomerShippingCodeCanceledAsync(request);
        }
        
        public PutCustomerPackResponse PutCustomerPack(PutCustomerPackRequest request) {
            return base.Channel.PutCustomerPack(request);
        }
        
        public System.Threading.Tasks.Task<PutCustomerPackResponse> PutCustomerPackAsync(PutCustomerPackRequest request) {
            return base.Channel.PutCustomerPackAsync(request);
        }
        
        public GenerateNumberWaybillsResponse GenerateNumberWaybills(GenerateNumberWaybillsRequest request) {
            return base.Channel.GenerateNumberWaybills(request);
        }
        
        public System.Threading.Tasks.Task<GenerateNumberWaybillsResponse> GenerateNumberWaybillsAsync(GenerateNumberWaybillsRequest request) {
            return base.Channel.GenerateNumberWaybillsAsync(request);
        }
        
        public CreateCustomerResponse CreateCustomer(CreateCustomerRequest request) {
            return base.Channel.CreateCustomer(request);
        }
        
        public System.Threading.Tasks.Task<CreateCustomerResponse> CreateCustomerAsync(CreateCustomerRequest request) {
            return base.Channel.CreateCustomerAsync(request);
        }
        
        public GivePaymentTypeResponse GivePaymentType(GivePaymentTypeRequest request) {
            return base.Channel.GivePaymentType(request);
        }
        
        public System.Threading.Tasks.Task<GivePaymentTypeResponse> GivePaymentTypeAsync(GivePaymentTypeRequest request) {
            return base.Channel.GivePaymentTypeAsync(request);
        }
        
        public GivePartnerStatusResponse GivePartnerStatus(GivePartnerStatusRequest request) {
            return base.Channel.GivePartnerStatus(request);
        }
        
        public System.Threading.Tasks.Task<GivePartnerStatusResponse> GivePartnerStatusAsync(GivePartnerStatusRequest request) {
            return base.Channel.GivePartnerStatusAsync(request);
        }
        
        public GetPartnerKeyResponse GetPartnerKey(GetPartnerKeyRequest request) {
            return base.Channel.GetPartnerKey(request);
        }
        
        public System.Threading.Tasks.Task<GetPartnerKeyResponse> GetPartnerKeyAsync(GetPartnerKeyRequest request) {
            return base.Channel.GetPartnerKeyAsync(request);
        }
        
        public GenerateLabelBusinessPackListResponse GenerateLabelBusinessPackList(GenerateLabelBusinessPackListRequest request) {
            return base.Channel.GenerateLabelBusinessPackList(request);
        }
        
        public System.Threading.Tasks.Task<GenerateLabelBusinessPackListResponse> GenerateLabelBusinessPackListAsync(GenerateLabelBusinessPackListRequest request) {
            return base.Channel.GenerateLabelBusinessPackListAsync(request);
        }
        
        public GenerateLabelBusinessPackListTwoResponse GenerateLabelBusinessPackListTwo(GenerateLabelBusinessPackListTwoRequest request) {
            return base.Channel.GenerateLabelBusinessPackListTwo(request);
        }
        
        public System.Threading.Tasks.Task<GenerateLabelBusinessPackListTwoResponse> GenerateLabelBusinessPackListTwoAsync(GenerateLabelBusinessPackListTwoRequest request) {
            return base.Channel.GenerateLabelBusinessPackListTwoAsync(request);
        }
        
        public GenerateLabelBusinessPackResponse GenerateLabelBusinessPack(GenerateLabelBusinessPackRequest request) {
            return base.Channel.GenerateLabelBusinessPack(request);
        }
        
        public System.Threading.Tasks.Task<GenerateLabelBusinessPackResponse> GenerateLabelBusinessPackAsync(GenerateLabelBusinessPackRequest request) {
            return base.Channel.GenerateLabelBusinessPackAsync(request);
        }
        
        public GenerateLabelBusinessPackTwoResponse GenerateLabelBusinessPackTwo(GenerateLabelBusinessPackTwoRequest request) {
            return base.Channel.GenerateLabelBusinessPackTwo(request);
        }
        
        public System.Threading.Tasks.Task<GenerateLabelBusinessPackTwoResponse> GenerateLabelBusinessPackTwoAsync(GenerateLabelBusinessPackTwoRequest request) {
            return base.Channel.GenerateLabelBusinessPackTwoAsync(request);
        }
        
        public GetGeneratedParcelsResponse GetGeneratedParcels(GetGeneratedParcelsRequest request) {
            return base.Channel.GetGeneratedParcels(request);
        }
        
        public System.Threading.Tasks.Task<GetGeneratedParcelsResponse> GetGeneratedParcelsAsync(GetGeneratedParcelsRequest request) {
            return base.Channel.GetGeneratedParcelsAsync(request);
        }
        
        public GenerateProtocolResponse GenerateProtocol(GenerateProtocolRequest request) {
            return base.Channel.GenerateProtocol(request);
        }
        
        public System.Threading.Tasks.Task<GenerateProtocolResponse> GenerateProtocolAsync(GenerateProtocolRequest request) {
            return base.Channel.GenerateProtocolAsync(request);
        }
        
        public LabelPrintDuplicateListResponse LabelPrintDuplicateList(LabelPrintDuplicateListRequest request) {
            return base.Channel.LabelPrintDuplicateList(request);
        }
        
        public System.Threading.Tasks.Task<LabelPrintDuplicateListResponse> LabelPrintDuplicateListAsync(LabelPrintDuplicateListRequest request) {
            return base.Channel.LabelPrintDuplicateListAsync(request);
        }
        
        public LabelPrintDuplicateListTwoResponse LabelPrintDuplicateListTwo(LabelPrintDuplicateListTwoRequest request) {
            return base.Channel.LabelPrintDuplicateListTwo(request);
        }
        
        public System.Threading.Tasks.Task<LabelPrintDuplicateListTwoResponse> LabelPrintDuplicateListTwoAsync(LabelPrintDuplicateListTwoRequest request) {
            return base.Channel.LabelPrintDuplicateListTwoAsync(request);
        }
        
        public LabelPrintDuplicateResponse LabelPrintDuplicate(LabelPrintDuplicateRequest request) {
            return base.Channel.LabelPrintDuplicate(request);
        }
        
        public System.Threading.Tasks.Task<LabelPrintDuplicateResponse> LabelPrintDuplicateAsync(LabelPrintDuplicateRequest request) {
            return base.Channel.LabelPrintDuplicateAsync(request);
        }
        
        public LabelPrintDuplicateTwoResponse LabelPrintDuplicateTwo(LabelPrintDuplicateTwoRequest request) {
            return base.Channel.LabelPrintDuplicateTwo(request);
        }
        
        public System.Threading.Tasks.Task<LabelPrintDuplicateTwoResponse> LabelPrintDuplicateTwoAsync(LabelPrintDuplicateTwoRequest request) {
            return base.Channel.LabelPrintDuplicateTwoAsync(request);
        }
        
        public GenerateShippingCodeResponse GenerateShippingCode(GenerateShippingCodeRequest request) {
            return base.Channel.GenerateShippingCode(request);
        }
        
        public System.Threading.Tasks.Task<GenerateShippingCodeResponse> GenerateShippingCodeAsync(GenerateShippingCodeRequest request) {
            return base.Channel.GenerateShippingCodeAsync(request);
        }
        
        public GiveShippingCodeStatusResponse GiveShippingCodeStatus(GiveShippingCodeStatusRequest request) {
            return base.Channel.GiveShippingCodeStatus(request);
        }
        
        public System.Threading.Tasks.Task<GiveShippingCodeStatusResponse> GiveShippingCodeStatusAsync(GiveShippingCodeStatusRequest request) {
            return base.Channel.GiveShippingCodeStatusAsync(request);
        }
        
        public GenerateShippingCodeRuch2HomeResponse GenerateShippingCodeRuch2Home(GenerateShippingCodeRuch2HomeRequest request) {
            return base.Channel.GenerateShippingCodeRuch2Home(request);
        }
        
        public System.Threading.Tasks.Task<GenerateShippingCodeRuch2HomeResponse> GenerateShippingCodeRuch2HomeAsync(GenerateShippingCodeRuch2HomeRequest request) {
            return base.Channel.GenerateShippingCodeRuch2HomeAsync(request);
        }
        
        public GenerateLabelBusinessPackRuch2HomeResponse GenerateLabelBusinessPackRuch2Home(GenerateLabelBusinessPackRuch2HomeRequest request) {
            return base.Channel.GenerateLabelBusinessPackRuch2Home(request);
        }
        
        public System.Threading.Tasks.Task<GenerateLabelBusinessPackRuch2HomeResponse> GenerateLabelBusinessPackRuch2HomeAsync(GenerateLabelBusinessPackRuch2HomeRequest request) {
            return base.Channel.GenerateLabelBusinessPackRuch2HomeAsync(request);
        }
        
        public GenerateLabelBusinessPackAllegroResponse GenerateLabelBusinessPackAllegro(GenerateLabelBusinessPackAllegroRequest request) {
            return base.Channel.GenerateLabelBusinessPackAllegro(request);
        }
        
        public System.Threading.Tasks.Task<GenerateLabelBusinessPackAllegroResponse> GenerateLabelBusinessPackAllegroAsync(GenerateLabelBusinessPackAllegroRequest request) {
            return base.Channel.GenerateLabelBusinessPackAllegroAsync(request);
        }
        
        public GenerateLabelBusinessPackListAllegroResponse GenerateLabelBusinessPackListAllegro(GenerateLabelBusinessPackListAllegroRequest request) {
            return base.Channel.GenerateLabelBusinessPackListAllegro(request);
        }
        
        public System.Threading.Tasks.Task<GenerateLabelBusinessPackListAllegroResponse> GenerateLabelBusinessPackListAllegroAsync(GenerateLabelBusinessPackListAllegroRequest request) {
            return base.Channel.GenerateLabelBusinessPackListAllegroAsync(request);
        }
        
        public CustomerConfirmPackReturnResponse CustomerConfirmPackReturn(CustomerConfirmPackReturnRequest request) {
            return base.Channel.CustomerConfirmPackReturn(request);
        }
        
        public System.Threading.Tasks.Task<CustomerConfirmPackReturnResponse> CustomerConfirmPackReturnAsync(CustomerConfirmPackReturnRequest request) {
            return base.Channel.CustomerConfirmPackReturnAsync(request);
        }
        
        public CustomerGetPackagesToBeReturnedResponse CustomerGetPackagesToBeReturned(CustomerGetPackagesToBeReturnedRequest request) {
            return base.Channel.CustomerGetPackagesToBeReturned(request);
        }
        
        public System.Threading.Tasks.Task<CustomerGetPackagesToBeReturnedResponse> CustomerGetPackagesToBeReturnedAsync(CustomerGetPackagesToBeReturnedRequest request) {
            return base.Channel.CustomerGetPackagesToBeReturnedAsync(request);
        }
        
        public CallPickupResponse CallPickup(CallPickupRequest request) {
            return base.Channel.CallPickup(request);
        }
        
        public System.Threading.Tasks.Task<CallPickupResponse> CallPickupAsync(CallPickupRequest request) {
            return base.Channel.CallPickupAsync(request);
        }
        
        public CallPickupAllegroResponse CallPickupAllegro(CallPickupAllegroRequest request) {
            return base.Channel.CallPickupAllegro(request);
        }
        
        public System.Threading.Tasks.Task<CallPickupAllegroResponse> CallPickupAllegroAsync(CallPickupAllegroRequest request) {
            return base.Channel.CallPickupAllegroAsync(request);
        }
        
        public GetAvailablePickupsResponse GetAvailablePickups(GetAvailablePickupsRequest request) {
            return base.Channel.GetAvailablePickups(request);
        }
        
        public System.Threading.Tasks.Task<GetAvailablePickupsResponse> GetAvailablePickupsAsync(GetAvailablePickupsRequest request) {
            return base.Channel.GetAvailablePickupsAsync(request);
        }
        
        public OrderPickupsFromLastDaysResponse OrderPickupsFromLastDays(OrderPickupsFromLastDaysRequest request) {
            return base.Channel.OrderPickupsFromLastDays(request);
        }
        
        public System.Threading.Tasks.Task<OrderPickupsFromLastDaysResponse> OrderPickupsFromLastDaysAsync(OrderPickupsFromLastDaysRequest request) {
            return base.Channel.OrderPickupsFromLastDaysAsync(request);
        }
    }
}
