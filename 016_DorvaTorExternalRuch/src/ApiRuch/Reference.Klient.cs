#pragma warning disable 1591

namespace DorvaTor.External.Ruch.ApiRuch {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetAvailablePickupsResponse", WrapperNamespace="https://91.242.220.103/WebServicePwR", IsWrapped=true)]
    internal class GetAvailablePickupsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=0)]
        public DorvaTor.External.Ruch.ApiRuch.PwrResponseOfListOfAvailablePickupDay GetAvailablePickupsResult;
        
        public GetAvailablePickupsResponse() {
        }
        
        public GetAvailablePickupsResponse(DorvaTor.External.Ruch.ApiRuch.PwrResponseOfListOfAvailablePickupDay GetAvailablePickupsResult) {
            this.GetAvailablePickupsResult = GetAvailablePickupsResult;
        }
    }
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="OrderPickupsFromLastDays", WrapperNamespace="https://91.242.220.103/WebServicePwR", IsWrapped=true)]
    internal class OrderPickupsFromLastDaysRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=0)]
        public string token;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=1)]
        public string partnerId;
        
        public OrderPickupsFromLastDaysRequest() {
        }
        
        public OrderPickupsFromLastDaysRequest(string token, string partnerId) {
            this.token = token;
            this.partnerId = partnerId;
        }
    }
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="OrderPickupsFromLastDaysResponse", WrapperNamespace="https://91.242.220.103/WebServicePwR", IsWrapped=true)]
    internal class OrderPickupsFromLastDaysResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=0)]
        public DorvaTor.External.Ruch.ApiRuch.PwrResponseOfString OrderPickupsFromLastDaysResult;
        
        public OrderPickupsFromLastDaysResponse() {
        }
        
        public OrderPickupsFromLastDaysResponse(DorvaTor.External.Ruch.ApiRuch.PwrResponseOfString OrderPickupsFromLastDaysResult) {
            this.OrderPickupsFromLastDaysResult = OrderPickupsFromLastDaysResult;
        }
    }
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    internal class WebServicePwRSoapClient : System.ServiceModel.ClientBase<DorvaTor.External.Ruch.ApiRuch.WebServicePwRSoap>, DorvaTor.External.Ruch.ApiRuch.WebServicePwRSoap {
        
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
        
        public DorvaTor.External.Ruch.ApiRuch.PingResponse Ping(DorvaTor.External.Ruch.ApiRuch.PingRequest request) {
            return base.Channel.Ping(request);
        }
        
        public System.Threading.Tasks.Task<DorvaTor.External.Ruch.ApiRuch.PingResponse> PingAsync(DorvaTor.External.Ruch.ApiRuch.PingRequest request) {
            return base.Channel.PingAsync(request);
        }
        
        public DorvaTor.External.Ruch.ApiRuch.IsDataPopulatedResponse IsDataPopulated(DorvaTor.External.Ruch.ApiRuch.IsDataPopulatedRequest request) {
            return base.Channel.IsDataPopulated(request);
        }
        
        public System.Threading.Tasks.Task<DorvaTor.External.Ruch.ApiRuch.IsDataPopulatedResponse> IsDataPopulatedAsync(DorvaTor.External.Ruch.ApiRuch.IsDataPopulatedRequest request) {
            return base.Channel.IsDataPopulatedAsync(request);
        }
        
        public DorvaTor.External.Ruch.ApiRuch.GiveMePackStatusFullHistoryListResponse GiveMePackStatusFullHistoryList(DorvaTor.External.Ruch.ApiRuch.GiveMePackStatusFullHistoryListRequest request) {
            return base.Channel.GiveMePackStatusFullHistoryList(request);
        }
        
        public System.Threading.Tasks.Task<DorvaTor.External.Ruch.ApiRuch.GiveMePackStatusFullHistoryListResponse> GiveMePackStatusFullHistoryListAsync(DorvaTor.External.Ruch.ApiRuch.GiveMePackStatusFullHistoryListRequest request) {
            return base.Channel.GiveMePackStatusFullHistoryListAsync(request);
        }
        
        public DorvaTor.External.Ruch.ApiRuch.GiveMePackStatusFullHistoryResponse GiveMePackStatusFullHistory(DorvaTor.External.Ruch.ApiRuch.GiveMePackStatusFullHistoryRequest request) {
            return base.Channel.GiveMePackStatusFullHistory(request);
        }
        
        public System.Threading.Tasks.Task<DorvaTor.External.Ruch.ApiRuch.GiveMePackStatusFullHistoryResponse> GiveMePackStatusFullHistoryAsync(DorvaTor.External.Ruch.ApiRuch.GiveMePackStatusFullHistoryRequest request) {
            return base.Channel.GiveMePackStatusFullHistoryAsync(request);
        }
        
        public DorvaTor.External.Ruch.ApiRuch.GiveMeShippingCodeStatusFullHistoryResponse GiveMeShippingCodeStatusFullHistory(DorvaTor.External.Ruch.ApiRuch.GiveMeShippingCodeStatusFullHistoryRequest request) {
            return base.Channel.GiveMeShippingCodeStatusFullHistory(request);
        }
        
        public System.Threading.Tasks.Task<DorvaTor.External.Ruch.ApiRuch.GiveMeShippingCodeStatusFullHistoryResponse> GiveMeShippingCodeStatusFullHistoryAsync(DorvaTor.External.Ruch.ApiRuch.GiveMeShippingCodeStatusFullHistoryRequest request) {
            return base.Channel.GiveMeShippingCodeStatusFullHistoryAsync(request);
        }
        
        public DorvaTor.External.Ruch.ApiRuch.GiveMePackStatusResponse GiveMePackStatus(DorvaTor.External.Ruch.ApiRuch.GiveMePackStatusRequest request) {
            return base.Channel.GiveMePackStatus(request);
        }
        
        public System.Threading.Tasks.Task<DorvaTor.External.Ruch.ApiRuch.GiveMePackStatusResponse> GiveMePackStatusAsync(DorvaTor.External.Ruch.ApiRuch.GiveMePackStatusRequest request) {
            return base.Channel.GiveMePackStatusAsync(request);
        }
        
        public DorvaTor.External.Ruch.ApiRuch.GiveMePackStatusListResponse GiveMePackStatusList(DorvaTor.External.Ruch.ApiRuch.GiveMePackStatusListRequest request) {
            return base.Channel.GiveMePackStatusList(request);
        }
        
        public System.Threading.Tasks.Task<DorvaTor.External.Ruch.ApiRuch.GiveMePackStatusListResponse> GiveMePackStatusListAsync(DorvaTor.External.Ruch.ApiRuch.GiveMePackStatusListRequest request) {
            return base.Channel.GiveMePackStatusListAsync(request);
        }
        
        public DorvaTor.External.Ruch.ApiRuch.GiveMasterPackResponse GiveMasterPack(DorvaTor.External.Ruch.ApiRuch.GiveMasterPackRequest request) {
            return base.Channel.GiveMasterPack(request);
        }
        
        public System.Threading.Tasks.Task<DorvaTor.External.Ruch.ApiRuch.GiveMasterPackResponse> GiveMasterPackAsync(DorvaTor.External.Ruch.ApiRuch.GiveMasterPackRequest request) {
            return base.Channel.GiveMasterPackAsync(request);
        }
        
        public DorvaTor.External.Ruch.ApiRuch.GiveCurrentPackResponse GiveCurrentPack(DorvaTor.External.Ruch.ApiRuch.GiveCurrentPackRequest request) {
            return base.Channel.GiveCurrentPack(request);
        }
        
        public System.Threading.Tasks.Task<DorvaTor.External.Ruch.ApiRuch.GiveCurrentPackResponse> GiveCurrentPackAsync(DorvaTor.External.Ruch.ApiRuch.GiveCurrentPackRequest request) {
            return base.Channel.GiveCurrentPackAsync(request);
        }
        
        public DorvaTor.External.Ruch.ApiRuch.GiveMeAllRUCHWithFilledResponse GiveMeAllRUCHWithFilled(DorvaTor.External.Ruch.ApiRuch.GiveMeAllRUCHWithFilledRequest request) {
            return base.Channel.GiveMeAllRUCHWithFilled(request);
        }
        
        public System.Threading.Tasks.Task<DorvaTor.External.Ruch.ApiRuch.GiveMeAllRUCHWithFilledResponse> GiveMeAllRUCHWithFilledAsync(DorvaTor.External.Ruch.ApiRuch.GiveMeAllRUCHWithFilledRequest request) {
            return base.Channel.GiveMeAllRUCHWithFilledAsync(request);
        }
        
        public DorvaTor.External.Ruch.ApiRuch.GiveMeAllRUCHWithFilledD1Response GiveMeAllRUCHWithFilledD1(DorvaTor.External.Ruch.ApiRuch.GiveMeAllRUCHWithFilledD1Request request) {
            return base.Channel.GiveMeAllRUCHWithFilledD1(request);
        }
        
        public System.Threading.Tasks.Task<DorvaTor.External.Ruch.ApiRuch.GiveMeAllRUCHWithFilledD1Response> GiveMeAllRUCHWithFilledD1Async(DorvaTor.External.Ruch.ApiRuch.GiveMeAllRUCHWithFilledD1Request request) {
            return base.Channel.GiveMeAllRUCHWithFilledD1Async(request);
        }
        
        public DorvaTor.External.Ruch.ApiRuch.GiveMeAllRUCHZipcodeResponse GiveMeAllRUCHZipcode(DorvaTor.External.Ruch.ApiRuch.GiveMeAllRUCHZipcodeRequest request) {
            return base.Channel.GiveMeAllRUCHZipcode(request);
        }
        
        public System.Threading.Tasks.Task<DorvaTor.External.Ruch.ApiRuch.GiveMeAllRUCHZipcodeResponse> GiveMeAllRUCHZipcodeAsync(DorvaTor.External.Ruch.ApiRuch.GiveMeAllRUCHZipcodeRequest request) {
            return base.Channel.GiveMeAllRUCHZipcodeAsync(request);
        }
        
        public DorvaTor.External.Ruch.ApiRuch.GiveMeAllRUCHLocationResponse GiveMeAllRUCHLocation(DorvaTor.External.Ruch.ApiRuch.GiveMeAllRUCHLocationRequest request) {
            return base.Channel.GiveMeAllRUCHLocation(request);
        }
        
        public System.Threading.Tasks.Task<DorvaTor.External.Ruch.ApiRuch.GiveMeAllRUCHLocationResponse> GiveMeAllRUCHLocationAsync(DorvaTor.External.Ruch.ApiRuch.GiveMeAllRUCHLocationRequest request) {
            return base.Channel.GiveMeAllRUCHLocationAsync(request);
        }
        
        public DorvaTor.External.Ruch.ApiRuch.GiveMeAllPSDLocationResponse GiveMeAllPSDLocation(DorvaTor.External.Ruch.ApiRuch.GiveMeAllPSDLocationRequest request) {
            return base.Channel.GiveMeAllPSDLocation(request);
        }
        
        public System.Threading.Tasks.Task<DorvaTor.External.Ruch.ApiRuch.GiveMeAllPSDLocationResponse> GiveMeAllPSDLocationAsync(DorvaTor.External.Ruch.ApiRuch.GiveMeAllPSDLocationRequest request) {
            return base.Channel.GiveMeAllPSDLocationAsync(request);
        }
        
        public DorvaTor.External.Ruch.ApiRuch.GiveMeAllGallenexLocationResponse GiveMeAllGallenexLocation(DorvaTor.External.Ruch.ApiRuch.GiveMeAllGallenexLocationRequest request) {
            return base.Channel.GiveMeAllGallenexLocation(request);
        }
        
        public System.Threading.Tasks.Task<DorvaTor.External.Ruch.ApiRuch.GiveMeAllGallenexLocationResponse> GiveMeAllGallenexLocationAsync(DorvaTor.External.Ruch.ApiRuch.GiveMeAllGallenexLocationRequest request) {
            return base.Channel.GiveMeAllGallenexLocationAsync(request);
        }
        
        public DorvaTor.External.Ruch.ApiRuch.GiveMePSDProvinceResponse GiveMePSDProvince(DorvaTor.External.Ruch.ApiRuch.GiveMePSDProvinceRequest request) {
            return base.Channel.GiveMePSDProvince(request);
        }
        
        public System.Threading.Tasks.Task<DorvaTor.External.Ruch.ApiRuch.GiveMePSDProvinceResponse> GiveMePSDProvinceAsync(DorvaTor.External.Ruch.ApiRuch.GiveMePSDProvinceRequest request) {
            return base.Channel.GiveMePSDProvinceAsync(request);
        }
        
        public DorvaTor.External.Ruch.ApiRuch.GiveMePSDZipcodeResponse GiveMePSDZipcode(DorvaTor.External.Ruch.ApiRuch.GiveMePSDZipcodeRequest request) {
            return base.Channel.GiveMePSDZipcode(request);
        }
        
        public System.Threading.Tasks.Task<DorvaTor.External.Ruch.ApiRuch.GiveMePSDZipcodeResponse> GiveMePSDZipcodeAsync(DorvaTor.External.Ruch.ApiRuch.GiveMePSDZipcodeRequest request) {
            return base.Channel.GiveMePSDZipcodeAsync(request);
        }
        
        public DorvaTor.External.Ruch.ApiRuch.GiveMeCityPSDLocationResponse GiveMeCityPSDLocation(DorvaTor.External.Ruch.ApiRuch.GiveMeCityPSDLocationRequest request) {
            return base.Channel.GiveMeCityPSDLocation(request);
        }
        
        public System.Threading.Tasks.Task<DorvaTor.External.Ruch.ApiRuch.GiveMeCityPSDLocationResponse> GiveMeCityPSDLocationAsync(DorvaTor.External.Ruch.ApiRuch.GiveMeCityPSDLocationRequest request) {
            return base.Channel.GiveMeCityPSDLocationAsync(request);
        }
        
        public DorvaTor.External.Ruch.ApiRuch.GenerateBusinessPackResponse GenerateBusinessPack(DorvaTor.External.Ruch.ApiRuch.GenerateBusinessPackRequest request) {
            return base.Channel.GenerateBusinessPack(request);
        }
        
        public System.Threading.Tasks.Task<DorvaTor.External.Ruch.ApiRuch.GenerateBusinessPackResponse> GenerateBusinessPackAsync(DorvaTor.External.Ruch.ApiRuch.GenerateBusinessPackRequest request) {
            return base.Channel.GenerateBusinessPackAsync(request);
        }
        
        public DorvaTor.External.Ruch.ApiRuch.GenerateBusinessPackTwoResponse GenerateBusinessPackTwo(DorvaTor.External.Ruch.ApiRuch.GenerateBusinessPackTwoRequest request) {
            return base.Channel.GenerateBusinessPackTwo(request);
        }
        
        public System.Threading.Tasks.Task<DorvaTor.External.Ruch.ApiRuch.GenerateBusinessPackTwoResponse> GenerateBusinessPackTwoAsync(DorvaTor.External.Ruch.ApiRuch.GenerateBusinessPackTwoRequest request) {
            return base.Channel.GenerateBusinessPackTwoAsync(request);
        }
        
        public DorvaTor.External.Ruch.ApiRuch.PutCustomerPackCanceledResponse PutCustomerPackCanceled(DorvaTor.External.Ruch.ApiRuch.PutCustomerPackCanceledRequest request) {
            return base.Channel.PutCustomerPackCanceled(request);
        }
        
        public System.Threading.Tasks.Task<DorvaTor.External.Ruch.ApiRuch.PutCustomerPackCanceledResponse> PutCustomerPackCanceledAsync(DorvaTor.External.Ruch.ApiRuch.PutCustomerPackCanceledRequest request) {
            return base.Channel.PutCustomerPackCanceledAsync(request);
        }
        
        public DorvaTor.External.Ruch.ApiRuch.PutCustomerShippingCodeCanceledResponse PutCustomerShippingCodeCanceled(DorvaTor.External.Ruch.ApiRuch.PutCustomerShippingCodeCanceledRequest request) {
            return base.Channel.PutCustomerShippingCodeCanceled(request);
        }
        
        public System.Threading.Tasks.Task<DorvaTor.External.Ruch.ApiRuch.PutCustomerShippingCodeCanceledResponse> PutCustomerShippingCodeCanceledAsync(DorvaTor.External.Ruch.ApiRuch.PutCustomerShippingCodeCanceledRequest request) {
            return base.Channel.PutCustomerShippingCodeCanceledAsync(request);
        }
        
        public DorvaTor.External.Ruch.ApiRuch.PutCustomerPackResponse PutCustomerPack(DorvaTor.External.Ruch.ApiRuch.PutCustomerPackRequest request) {
            return base.Channel.PutCustomerPack(request);
        }
        
        public System.Threading.Tasks.Task<DorvaTor.External.Ruch.ApiRuch.PutCustomerPackResponse> PutCustomerPackAsync(DorvaTor.External.Ruch.ApiRuch.PutCustomerPackRequest request) {
            return base.Channel.PutCustomerPackAsync(request);
        }
        
        public DorvaTor.External.Ruch.ApiRuch.GenerateNumberWaybillsResponse GenerateNumberWaybills(DorvaTor.External.Ruch.ApiRuch.GenerateNumberWaybillsRequest request) {
            return base.Channel.GenerateNumberWaybills(request);
        }
        
        public System.Threading.Tasks.Task<DorvaTor.External.Ruch.ApiRuch.GenerateNumberWaybillsResponse> GenerateNumberWaybillsAsync(DorvaTor.External.Ruch.ApiRuch.GenerateNumberWaybillsRequest request) {
            return base.Channel.GenerateNumberWaybillsAsync(request);
        }
        
        public DorvaTor.External.Ruch.ApiRuch.CreateCustomerResponse CreateCustomer(DorvaTor.External.Ruch.ApiRuch.CreateCustomerRequest request) {
            return base.Channel.CreateCustomer(request);
        }
        
        public System.Threading.Tasks.Task<DorvaTor.External.Ruch.ApiRuch.CreateCustomerResponse> CreateCustomerAsync(DorvaTor.External.Ruch.ApiRuch.CreateCustomerRequest request) {
            return base.Channel.CreateCustomerAsync(request);
        }
        
        public DorvaTor.External.Ruch.ApiRuch.GivePaymentTypeResponse GivePaymentType(DorvaTor.External.Ruch.ApiRuch.GivePaymentTypeRequest request) {
            return base.Channel.GivePaymentType(request);
        }
        
        public System.Threading.Tasks.Task<DorvaTor.External.Ruch.ApiRuch.GivePaymentTypeResponse> GivePaymentTypeAsync(DorvaTor.External.Ruch.ApiRuch.GivePaymentTypeRequest request) {
            return base.Channel.GivePaymentTypeAsync(request);
        }
        
        public DorvaTor.External.Ruch.ApiRuch.GivePartnerStatusResponse GivePartnerStatus(DorvaTor.External.Ruch.ApiRuch.GivePartnerStatusRequest request) {
            return base.Channel.GivePartnerStatus(request);
        }
        
        public System.Threading.Tasks.Task<DorvaTor.External.Ruch.ApiRuch.GivePartnerStatusResponse> GivePartnerStatusAsync(DorvaTor.External.Ruch.ApiRuch.GivePartnerStatusRequest request) {
            return base.Channel.GivePartnerStatusAsync(request);
        }
        
        public DorvaTor.External.Ruch.ApiRuch.GetPartnerKeyResponse GetPartnerKey(DorvaTor.External.Ruch.ApiRuch.GetPartnerKeyRequest request) {
            return base.Channel.GetPartnerKey(request);
        }
        
        public System.Threading.Tasks.Task<DorvaTor.External.Ruch.ApiRuch.GetPartnerKeyResponse> GetPartnerKeyAsync(DorvaTor.External.Ruch.ApiRuch.GetPartnerKeyRequest request) {
            return base.Channel.GetPartnerKeyAsync(request);
        }
        
        public DorvaTor.External.Ruch.ApiRuch.GenerateLabelBusinessPackListResponse GenerateLabelBusinessPackList(DorvaTor.External.Ruch.ApiRuch.GenerateLabelBusinessPackListRequest request) {
            return base.Channel.GenerateLabelBusinessPackList(request);
        }
        
        public System.Threading.Tasks.Task<DorvaTor.External.Ruch.ApiRuch.GenerateLabelBusinessPackListResponse> GenerateLabelBusinessPackListAsync(DorvaTor.External.Ruch.ApiRuch.GenerateLabelBusinessPackListRequest request) {
            return base.Channel.GenerateLabelBusinessPackListAsync(request);
        }
        
        public DorvaTor.External.Ruch.ApiRuch.GenerateLabelBusinessPackListTwoResponse GenerateLabelBusinessPackListTwo(DorvaTor.External.Ruch.ApiRuch.GenerateLabelBusinessPackListTwoRequest request) {
            return base.Channel.GenerateLabelBusinessPackListTwo(request);
        }
        
        public System.Threading.Tasks.Task<DorvaTor.External.Ruch.ApiRuch.GenerateLabelBusinessPackListTwoResponse> GenerateLabelBusinessPackListTwoAsync(DorvaTor.External.Ruch.ApiRuch.GenerateLabelBusinessPackListTwoRequest request) {
            return base.Channel.GenerateLabelBusinessPackListTwoAsync(request);
        }
        
        public DorvaTor.External.Ruch.ApiRuch.GenerateLabelBusinessPackResponse GenerateLabelBusinessPack(DorvaTor.External.Ruch.ApiRuch.GenerateLabelBusinessPackRequest request) {
            return base.Channel.GenerateLabelBusinessPack(request);
        }
        
        public System.Threading.Tasks.Task<DorvaTor.External.Ruch.ApiRuch.GenerateLabelBusinessPackResponse> GenerateLabelBusinessPackAsync(DorvaTor.External.Ruch.ApiRuch.GenerateLabelBusinessPackRequest request) {
            return base.Channel.GenerateLabelBusinessPackAsync(request);
        }
        
        public DorvaTor.External.Ruch.ApiRuch.GenerateLabelBusinessPackTwoResponse GenerateLabelBusinessPackTwo(DorvaTor.External.Ruch.ApiRuch.GenerateLabelBusinessPackTwoRequest request) {
            return base.Channel.GenerateLabelBusinessPackTwo(request);
        }
        
        public System.Threading.Tasks.Task<DorvaTor.External.Ruch.ApiRuch.GenerateLabelBusinessPackTwoResponse> GenerateLabelBusinessPackTwoAsync(DorvaTor.External.Ruch.ApiRuch.GenerateLabelBusinessPackTwoRequest request) {
            return base.Channel.GenerateLabelBusinessPackTwoAsync(request);
        }
        
        public DorvaTor.External.Ruch.ApiRuch.GetGeneratedParcelsResponse GetGeneratedParcels(DorvaTor.External.Ruch.ApiRuch.GetGeneratedParcelsRequest request) {
            return base.Channel.GetGeneratedParcels(request);
        }
        
        public System.Threading.Tasks.Task<DorvaTor.External.Ruch.ApiRuch.GetGeneratedParcelsResponse> GetGeneratedParcelsAsync(DorvaTor.External.Ruch.ApiRuch.GetGeneratedParcelsRequest request) {
            return base.Channel.GetGeneratedParcelsAsync(request);
        }
        
        public DorvaTor.External.Ruch.ApiRuch.GenerateProtocolResponse GenerateProtocol(DorvaTor.External.Ruch.ApiRuch.GenerateProtocolRequest request) {
            return base.Channel.GenerateProtocol(request);
        }
        
        public System.Threading.Tasks.Task<DorvaTor.External.Ruch.ApiRuch.GenerateProtocolResponse> GenerateProtocolAsync(DorvaTor.External.Ruch.ApiRuch.GenerateProtocolRequest request) {
            return base.Channel.GenerateProtocolAsync(request);
        }
        
        public DorvaTor.External.Ruch.ApiRuch.LabelPrintDuplicateListResponse LabelPrintDuplicateList(DorvaTor.External.Ruch.ApiRuch.LabelPrintDuplicateListRequest request) {
            return base.Channel.LabelPrintDuplicateList(request);
        }
        
        public System.Threading.Tasks.Task<DorvaTor.External.Ruch.ApiRuch.LabelPrintDuplicateListResponse> LabelPrintDuplicateListAsync(DorvaTor.External.Ruch.ApiRuch.LabelPrintDuplicateListRequest request) {
            return base.Channel.LabelPrintDuplicateListAsync(request);
        }
        
        public DorvaTor.External.Ruch.ApiRuch.LabelPrintDuplicateListTwoResponse LabelPrintDuplicateListTwo(DorvaTor.External.Ruch.ApiRuch.LabelPrintDuplicateListTwoRequest request) {
            return base.Channel.LabelPrintDuplicateListTwo(request);
        }
        
        public System.Threading.Tasks.Task<DorvaTor.External.Ruch.ApiRuch.LabelPrintDuplicateListTwoResponse> LabelPrintDuplicateListTwoAsync(DorvaTor.External.Ruch.ApiRuch.LabelPrintDuplicateListTwoRequest request) {
            return base.Channel.LabelPrintDuplicateListTwoAsync(request);
        }
        
        public DorvaTor.External.Ruch.ApiRuch.LabelPrintDuplicateResponse LabelPrintDuplicate(DorvaTor.External.Ruch.ApiRuch.LabelPrintDuplicateRequest request) {
            return base.Channel.LabelPrintDuplicate(request);
        }
        
        public System.Threading.Tasks.Task<DorvaTor.External.Ruch.ApiRuch.LabelPrintDuplicateResponse> LabelPrintDuplicateAsync(DorvaTor.External.Ruch.ApiRuch.LabelPrintDuplicateRequest request) {
            return base.Channel.LabelPrintDuplicateAsync(request);
        }
        
        public DorvaTor.External.Ruch.ApiRuch.LabelPrintDuplicateTwoResponse LabelPrintDuplicateTwo(DorvaTor.External.Ruch.ApiRuch.LabelPrintDuplicateTwoRequest request) {
            return base.Channel.LabelPrintDuplicateTwo(request);
        }
        
        public System.Threading.Tasks.Task<DorvaTor.External.Ruch.ApiRuch.LabelPrintDuplicateTwoResponse> LabelPrintDuplicateTwoAsync(DorvaTor.External.Ruch.ApiRuch.LabelPrintDuplicateTwoRequest request) {
            return base.Channel.LabelPrintDuplicateTwoAsync(request);
        }
        
        public DorvaTor.External.Ruch.ApiRuch.GenerateShippingCodeResponse GenerateShippingCode(DorvaTor.External.Ruch.ApiRuch.GenerateShippingCodeRequest request) {
            return base.Channel.GenerateShippingCode(request);
        }
        
        public System.Threading.Tasks.Task<DorvaTor.External.Ruch.ApiRuch.GenerateShippingCodeResponse> GenerateShippingCodeAsync(DorvaTor.External.Ruch.ApiRuch.GenerateShippingCodeRequest request) {
            return base.Channel.GenerateShippingCodeAsync(request);
        }
        
        public DorvaTor.External.Ruch.ApiRuch.GiveShippingCodeStatusResponse GiveShippingCodeStatus(DorvaTor.External.Ruch.ApiRuch.GiveShippingCodeStatusRequest request) {
            return base.Channel.GiveShippingCodeStatus(request);
        }
        
        public System.Threading.Tasks.Task<DorvaTor.External.Ruch.ApiRuch.GiveShippingCodeStatusResponse> GiveShippingCodeStatusAsync(DorvaTor.External.Ruch.ApiRuch.GiveShippingCodeStatusRequest request) {
            return base.Channel.GiveShippingCodeStatusAsync(request);
        }
        
        public DorvaTor.External.Ruch.ApiRuch.GenerateShippingCodeRuch2HomeResponse GenerateShippingCodeRuch2Home(DorvaTor.External.Ruch.ApiRuch.GenerateShippingCodeRuch2HomeRequest request) {
            return base.Channel.GenerateShippingCodeRuch2Home(request);
        }
        
        public System.Threading.Tasks.Task<DorvaTor.External.Ruch.ApiRuch.GenerateShippingCodeRuch2HomeResponse> GenerateShippingCodeRuch2HomeAsync(DorvaTor.External.Ruch.ApiRuch.GenerateShippingCodeRuch2HomeRequest request) {
            return base.Channel.GenerateShippingCodeRuch2HomeAsync(request);
        }
        
        public DorvaTor.External.Ruch.ApiRuch.GenerateLabelBusinessPackRuch2HomeResponse GenerateLabelBusinessPackRuch2Home(DorvaTor.External.Ruch.ApiRuch.GenerateLabelBusinessPackRuch2HomeRequest request) {
            return base.Channel.GenerateLabelBusinessPackRuch2Home(request);
        }
        
        public System.Threading.Tasks.Task<DorvaTor.External.Ruch.ApiRuch.GenerateLabelBusinessPackRuch2HomeResponse> GenerateLabelBusinessPackRuch2HomeAsync(DorvaTor.External.Ruch.ApiRuch.GenerateLabelBusinessPackRuch2HomeRequest request) {
            return base.Channel.GenerateLabelBusinessPackRuch2HomeAsync(request);
        }
        
        public DorvaTor.External.Ruch.ApiRuch.GenerateLabelBusinessPackAllegroResponse GenerateLabelBusinessPackAllegro(DorvaTor.External.Ruch.ApiRuch.GenerateLabelBusinessPackAllegroRequest request) {
            return base.Channel.GenerateLabelBusinessPackAllegro(request);
        }
        
        public System.Threading.Tasks.Task<DorvaTor.External.Ruch.ApiRuch.GenerateLabelBusinessPackAllegroResponse> GenerateLabelBusinessPackAllegroAsync(DorvaTor.External.Ruch.ApiRuch.GenerateLabelBusinessPackAllegroRequest request) {
            return base.Channel.GenerateLabelBusinessPackAllegroAsync(request);
        }
        
        public DorvaTor.External.Ruch.ApiRuch.GenerateLabelBusinessPackListAllegroResponse GenerateLabelBusinessPackListAllegro(DorvaTor.External.Ruch.ApiRuch.GenerateLabelBusinessPackListAllegroRequest request) {
            return base.Channel.GenerateLabelBusinessPackListAllegro(request);
        }
        
        public System.Threading.Tasks.Task<DorvaTor.External.Ruch.ApiRuch.GenerateLabelBusinessPackListAllegroResponse> GenerateLabelBusinessPackListAllegroAsync(DorvaTor.External.Ruch.ApiRuch.GenerateLabelBusinessPackListAllegroRequest request) {
            return base.Channel.GenerateLabelBusinessPackListAllegroAsync(request);
        }
        
        public DorvaTor.External.Ruch.ApiRuch.CustomerConfirmPackReturnResponse CustomerConfirmPackReturn(DorvaTor.External.Ruch.ApiRuch.CustomerConfirmPackReturnRequest request) {
            return base.Channel.CustomerConfirmPackReturn(request);
        }
        
        public System.Threading.Tasks.Task<DorvaTor.External.Ruch.ApiRuch.CustomerConfirmPackReturnResponse> CustomerConfirmPackReturnAsync(DorvaTor.External.Ruch.ApiRuch.CustomerConfirmPackReturnRequest request) {
            return base.Channel.CustomerConfirmPackReturnAsync(request);
        }
        
        public DorvaTor.External.Ruch.ApiRuch.CustomerGetPackagesToBeReturnedResponse CustomerGetPackagesToBeReturned(DorvaTor.External.Ruch.ApiRuch.CustomerGetPackagesToBeReturnedRequest request) {
            return base.Channel.CustomerGetPackagesToBeReturned(request);
        }
        
        public System.Threading.Tasks.Task<DorvaTor.External.Ruch.ApiRuch.CustomerGetPackagesToBeReturnedResponse> CustomerGetPackagesToBeReturnedAsync(DorvaTor.External.Ruch.ApiRuch.CustomerGetPackagesToBeReturnedRequest request) {
            return base.Channel.CustomerGetPackagesToBeReturnedAsync(request);
        }
        
        public DorvaTor.External.Ruch.ApiRuch.CallPickupResponse CallPickup(DorvaTor.External.Ruch.ApiRuch.CallPickupRequest request) {
            return base.Channel.CallPickup(request);
        }
        
        public System.Threading.Tasks.Task<DorvaTor.External.Ruch.ApiRuch.CallPickupResponse> CallPickupAsync(DorvaTor.External.Ruch.ApiRuch.CallPickupRequest request) {
            return base.Channel.CallPickupAsync(request);
        }
        
        public DorvaTor.External.Ruch.ApiRuch.CallPickupAllegroResponse CallPickupAllegro(DorvaTor.External.Ruch.ApiRuch.CallPickupAllegroRequest request) {
            return base.Channel.CallPickupAllegro(request);
        }
        
        public System.Threading.Tasks.Task<DorvaTor.External.Ruch.ApiRuch.CallPickupAllegroResponse> CallPickupAllegroAsync(DorvaTor.External.Ruch.ApiRuch.CallPickupAllegroRequest request) {
            return base.Channel.CallPickupAllegroAsync(request);
        }
        
        public DorvaTor.External.Ruch.ApiRuch.GetAvailablePickupsResponse GetAvailablePickups(DorvaTor.External.Ruch.ApiRuch.GetAvailablePickupsRequest request) {
            return base.Channel.GetAvailablePickups(request);
        }
        
        public System.Threading.Tasks.Task<DorvaTor.External.Ruch.ApiRuch.GetAvailablePickupsResponse> GetAvailablePickupsAsync(DorvaTor.External.Ruch.ApiRuch.GetAvailablePickupsRequest request) {
            return base.Channel.GetAvailablePickupsAsync(request);
        }
        
        public DorvaTor.External.Ruch.ApiRuch.OrderPickupsFromLastDaysResponse OrderPickupsFromLastDays(DorvaTor.External.Ruch.ApiRuch.OrderPickupsFromLastDaysRequest request) {
            return base.Channel.OrderPickupsFromLastDays(request);
        }
        
        public System.Threading.Tasks.Task<DorvaTor.External.Ruch.ApiRuch.OrderPickupsFromLastDaysResponse> OrderPickupsFromLastDaysAsync(DorvaTor.External.Ruch.ApiRuch.OrderPickupsFromLastDaysRequest request) {
            return base.Channel.OrderPickupsFromLastDaysAsync(request);
        }
    }
}

namespace DorvaTor.External.Ruch.ApiRuchTest {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="Ping", WrapperNamespace="https://91.242.220.103/WebServicePwR", IsWrapped=true)]
    internal class PingRequest {
        
        public PingRequest() {
        }
    }
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="PingResponse", WrapperNamespace="https://91.242.220.103/WebServicePwR", IsWrapped=true)]
    internal class PingResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="https://91.242.220.103/WebServicePwR", Order=0)]
        public bool PingResult;
        
        public PingResponse() {
        }
        
        public PingResponse(bool PingResult) {
            this.PingResult = PingResult;
        }
    }
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.9037.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="https://91.242.220.103/WebServicePwR")]
    public class ApiStatus : object, System.ComponentModel.INotifyPropertyChanged {
        
        private bool isPopulatedField;
        
        private int historyCountField;
        
        private System.DateTime historyMinDateField;
        
        private System.DateTime historyMaxDateField;
        
        private int statusCountField;
        
        private int psdCountField;
        
        private int clCountField;
        
        private int corelationCountField;
        
        private int typeCountField;
        
        private int partnerCountField;
        
        private int suggestionsCountField;
        
        private int dictionaryCountField;
        
        private System.DateTime lastRefreshField;
        
        private string buildNumberField;
        
        private string featureField;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public bool IsPopulated {
            get {
                return this.isPopulatedField;
            }
            set {
                this.isPopulatedField = value;
                this.RaisePropertyChanged("IsPopulated");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public int HistoryCount {
            get {
                return this.historyCountField;
            }
            set {
                this.historyCountField = value;
                this.RaisePropertyChanged("HistoryCount");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public System.DateTime HistoryMinDate {
            get {
                return this.historyMinDateField;
            }
            set {
                this.historyMinDateField = value;
                this.RaisePropertyChanged("HistoryMinDate");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public System.DateTime HistoryMaxDate {
            get {
                return this.historyMaxDateField;
            }
            set {
                this.historyMaxDateField = value;
                this.RaisePropertyChanged("HistoryMaxDate");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public int StatusCount {
            get {
                return this.statusCountField;
            }
            set {
                this.statusCountField = value;
                this.RaisePropertyChanged("StatusCount");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public int PsdCount {
            get {
                return this.psdCountField;
            }
            set {
                this.psdCountField = value;
                this.RaisePropertyChanged("PsdCount");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public int ClCount {
            get {
                return this.clCountField;
            }
            set {
                this.clCountField = value;
                this.RaisePropertyChanged("ClCount");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public int CorelationCount {
            get {
                return this.corelationCountField;
            }
            set {
                this.corelationCountField = value;
                this.RaisePropertyChanged("CorelationCount");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public int TypeCount {
            get {
                return this.typeCountField;
            }
            set {
                this.typeCountField = value;
                this.RaisePropertyChanged("TypeCount");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public int PartnerCount {
            get {
                return this.partnerCountField;
            }
            set {
                this.partnerCountField = value;
                this.RaisePropertyChanged("PartnerCount");
            }
        }

        [System.Xml.Serialization.XmlElementAttribute(Order=10)]
        public int SuggestionsCount {
            get {
                return this.suggestionsCountField;
            }
            set {
                this.suggestionsCountField = value;
                this.RaisePropertyChanged("SuggestionsCount");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=11)]
        public int DictionaryCount {
            get {
                return this.dictionaryCountField;
            }
            set {
                this.dictionaryCountField = value;
                this.RaisePropertyChanged("DictionaryCount");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=12)]
        public System.DateTime LastRefresh {
            get {
                return this.lastRefreshField;
            }
            set {
                this.lastRefreshField = value;
                this.RaisePropertyChanged("LastRefresh");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string BuildNumber {
            get {
                return this.buildNumberField;
            }
            set {
                this.buildNumberField = value;
                this.RaisePropertyChanged("BuildNumber");
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string Feature {
            get {
                return this.featureField;
            }
            set {
                this.featureField = value;
                this.RaisePropertyChanged("Feature");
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

#pragma warning restore 1591
