#pragma warning disable 1591

namespace DorvaTor.External.Ruch.ApiRuch {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="https://91.242.220.103/WebServicePwR", ConfigurationName="ApiRuch.WebServicePwRSoap")]
    internal interface WebServicePwRSoap {
        
        // CODEGEN: Generating message contract since the operation Ping is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/Ping", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ApiRuch.PingResponse Ping(ApiRuch.PingRequest request);
        
        // CODEGEN: Generating message contract since the operation Ping is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/Ping", ReplyAction="*")]
        System.Threading.Tasks.Task<ApiRuch.PingResponse> PingAsync(ApiRuch.PingRequest request);
        
        // CODEGEN: Generating message contract since the operation IsDataPopulated is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/IsDataPopulated", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ApiRuch.IsDataPopulatedResponse IsDataPopulated(ApiRuch.IsDataPopulatedRequest request);
        
        // CODEGEN: Generating message contract since the operation IsDataPopulated is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/IsDataPopulated", ReplyAction="*")]
        System.Threading.Tasks.Task<ApiRuch.IsDataPopulatedResponse> IsDataPopulatedAsync(ApiRuch.IsDataPopulatedRequest request);
        
        // CODEGEN: Generating message contract since the operation GiveMePackStatusFullHistoryList is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GiveMePackStatusFullHistoryList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ApiRuch.GiveMePackStatusFullHistoryListResponse GiveMePackStatusFullHistoryList(ApiRuch.GiveMePackStatusFullHistoryListRequest request);
        
        // CODEGEN: Generating message contract since the operation GiveMePackStatusFullHistoryList is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GiveMePackStatusFullHistoryList", ReplyAction="*")]
        System.Threading.Tasks.Task<ApiRuch.GiveMePackStatusFullHistoryListResponse> GiveMePackStatusFullHistoryListAsync(ApiRuch.GiveMePackStatusFullHistoryListRequest request);
        
        // CODEGEN: Generating message contract since the operation GiveMePackStatusFullHistory is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GiveMePackStatusFullHistory", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ApiRuch.GiveMePackStatusFullHistoryResponse GiveMePackStatusFullHistory(ApiRuch.GiveMePackStatusFullHistoryRequest request);
        
        // CODEGEN: Generating message contract since the operation GiveMePackStatusFullHistory is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GiveMePackStatusFullHistory", ReplyAction="*")]
        System.Threading.Tasks.Task<ApiRuch.GiveMePackStatusFullHistoryResponse> GiveMePackStatusFullHistoryAsync(ApiRuch.GiveMePackStatusFullHistoryRequest request);
        
        // CODEGEN: Generating message contract since the operation GiveMeShippingCodeStatusFullHistory is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GiveMeShippingCodeStatusFullHistory", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ApiRuch.GiveMeShippingCodeStatusFullHistoryResponse GiveMeShippingCodeStatusFullHistory(ApiRuch.GiveMeShippingCodeStatusFullHistoryRequest request);
        
        // CODEGEN: Generating message contract since the operation GiveMeShippingCodeStatusFullHistory is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GiveMeShippingCodeStatusFullHistory", ReplyAction="*")]
        System.Threading.Tasks.Task<ApiRuch.GiveMeShippingCodeStatusFullHistoryResponse> GiveMeShippingCodeStatusFullHistoryAsync(ApiRuch.GiveMeShippingCodeStatusFullHistoryRequest request);
        
        // CODEGEN: Generating message contract since the operation GiveMePackStatus is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GiveMePackStatus", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ApiRuch.GiveMePackStatusResponse GiveMePackStatus(ApiRuch.GiveMePackStatusRequest request);
        
        // CODEGEN: Generating message contract since the operation GiveMePackStatus is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GiveMePackStatus", ReplyAction="*")]
        System.Threading.Tasks.Task<ApiRuch.GiveMePackStatusResponse> GiveMePackStatusAsync(ApiRuch.GiveMePackStatusRequest request);
        
        // CODEGEN: Generating message contract since the operation GiveMePackStatusList is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GiveMePackStatusList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ApiRuch.GiveMePackStatusListResponse GiveMePackStatusList(ApiRuch.GiveMePackStatusListRequest request);
        
        // CODEGEN: Generating message contract since the operation GiveMePackStatusList is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GiveMePackStatusList", ReplyAction="*")]
        System.Threading.Tasks.Task<ApiRuch.GiveMePackStatusListResponse> GiveMePackStatusListAsync(ApiRuch.GiveMePackStatusListRequest request);
        
        // CODEGEN: Generating message contract since the operation GiveMasterPack is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GiveMasterPack", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ApiRuch.GiveMasterPackResponse GiveMasterPack(ApiRuch.GiveMasterPackRequest request);
        
        // CODEGEN: Generating message contract since the operation GiveMasterPack is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GiveMasterPack", ReplyAction="*")]
        System.Threading.Tasks.Task<ApiRuch.GiveMasterPackResponse> GiveMasterPackAsync(ApiRuch.GiveMasterPackRequest request);
        
        // CODEGEN: Generating message contract since the operation GiveCurrentPack is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GiveCurrentPack", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ApiRuch.GiveCurrentPackResponse GiveCurrentPack(ApiRuch.GiveCurrentPackRequest request);
        
        // CODEGEN: Generating message contract since the operation GiveCurrentPack is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GiveCurrentPack", ReplyAction="*")]
        System.Threading.Tasks.Task<ApiRuch.GiveCurrentPackResponse> GiveCurrentPackAsync(ApiRuch.GiveCurrentPackRequest request);
        
        // CODEGEN: Generating message contract since the operation GiveMeAllRUCHWithFilled is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GiveMeAllRUCHWithFilled", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ApiRuch.GiveMeAllRUCHWithFilledResponse GiveMeAllRUCHWithFilled(ApiRuch.GiveMeAllRUCHWithFilledRequest request);
        
        // CODEGEN: Generating message contract since the operation GiveMeAllRUCHWithFilled is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GiveMeAllRUCHWithFilled", ReplyAction="*")]
        System.Threading.Tasks.Task<ApiRuch.GiveMeAllRUCHWithFilledResponse> GiveMeAllRUCHWithFilledAsync(ApiRuch.GiveMeAllRUCHWithFilledRequest request);
        
        // CODEGEN: Generating message contract since the operation GiveMeAllRUCHWithFilledD1 is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GiveMeAllRUCHWithFilledD1", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ApiRuch.GiveMeAllRUCHWithFilledD1Response GiveMeAllRUCHWithFilledD1(ApiRuch.GiveMeAllRUCHWithFilledD1Request request);
        
        // CODEGEN: Generating message contract since the operation GiveMeAllRUCHWithFilledD1 is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GiveMeAllRUCHWithFilledD1", ReplyAction="*")]
        System.Threading.Tasks.Task<ApiRuch.GiveMeAllRUCHWithFilledD1Response> GiveMeAllRUCHWithFilledD1Async(ApiRuch.GiveMeAllRUCHWithFilledD1Request request);
        
        // CODEGEN: Generating message contract since the operation GiveMeAllRUCHZipcode is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GiveMeAllRUCHZipcode", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ApiRuch.GiveMeAllRUCHZipcodeResponse GiveMeAllRUCHZipcode(ApiRuch.GiveMeAllRUCHZipcodeRequest request);
        
        // CODEGEN: Generating message contract since the operation GiveMeAllRUCHZipcode is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GiveMeAllRUCHZipcode", ReplyAction="*")]
        System.Threading.Tasks.Task<ApiRuch.GiveMeAllRUCHZipcodeResponse> GiveMeAllRUCHZipcodeAsync(ApiRuch.GiveMeAllRUCHZipcodeRequest request);
        
        // CODEGEN: Generating message contract since the operation GiveMeAllRUCHLocation is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GiveMeAllRUCHLocation", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ApiRuch.GiveMeAllRUCHLocationResponse GiveMeAllRUCHLocation(ApiRuch.GiveMeAllRUCHLocationRequest request);
        
        // CODEGEN: Generating message contract since the operation GiveMeAllRUCHLocation is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GiveMeAllRUCHLocation", ReplyAction="*")]
        System.Threading.Tasks.Task<ApiRuch.GiveMeAllRUCHLocationResponse> GiveMeAllRUCHLocationAsync(ApiRuch.GiveMeAllRUCHLocationRequest request);
        
        // CODEGEN: Generating message contract since the operation GiveMeAllPSDLocation is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GiveMeAllPSDLocation", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ApiRuch.GiveMeAllPSDLocationResponse GiveMeAllPSDLocation(ApiRuch.GiveMeAllPSDLocationRequest request);
        
        // CODEGEN: Generating message contract since the operation GiveMeAllPSDLocation is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GiveMeAllPSDLocation", ReplyAction="*")]
        System.Threading.Tasks.Task<ApiRuch.GiveMeAllPSDLocationResponse> GiveMeAllPSDLocationAsync(ApiRuch.GiveMeAllPSDLocationRequest request);
        
        // CODEGEN: Generating message contract since the operation GiveMeAllGallenexLocation is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GiveMeAllGallenexLocation", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ApiRuch.GiveMeAllGallenexLocationResponse GiveMeAllGallenexLocation(ApiRuch.GiveMeAllGallenexLocationRequest request);
        
        // CODEGEN: Generating message contract since the operation GiveMeAllGallenexLocation is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GiveMeAllGallenexLocation", ReplyAction="*")]
        System.Threading.Tasks.Task<ApiRuch.GiveMeAllGallenexLocationResponse> GiveMeAllGallenexLocationAsync(ApiRuch.GiveMeAllGallenexLocationRequest request);
        
        // CODEGEN: Generating message contract since the operation GiveMePSDProvince is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GiveMePSDProvince", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ApiRuch.GiveMePSDProvinceResponse GiveMePSDProvince(ApiRuch.GiveMePSDProvinceRequest request);
        
        // CODEGEN: Generating message contract since the operation GiveMePSDProvince is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GiveMePSDProvince", ReplyAction="*")]
        System.Threading.Tasks.Task<ApiRuch.GiveMePSDProvinceResponse> GiveMePSDProvinceAsync(ApiRuch.GiveMePSDProvinceRequest request);
        
        // CODEGEN: Generating message contract since the operation GiveMePSDZipcode is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GiveMePSDZipcode", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ApiRuch.GiveMePSDZipcodeResponse GiveMePSDZipcode(ApiRuch.GiveMePSDZipcodeRequest request);
        
        // CODEGEN: Generating message contract since the operation GiveMePSDZipcode is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GiveMePSDZipcode", ReplyAction="*")]
        System.Threading.Tasks.Task<ApiRuch.GiveMePSDZipcodeResponse> GiveMePSDZipcodeAsync(ApiRuch.GiveMePSDZipcodeRequest request);
        
        // CODEGEN: Generating message contract since the operation GiveMeCityPSDLocation is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GiveMeCityPSDLocation", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ApiRuch.GiveMeCityPSDLocationResponse GiveMeCityPSDLocation(ApiRuch.GiveMeCityPSDLocationRequest request);
        
        // CODEGEN: Generating message contract since the operation GiveMeCityPSDLocation is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GiveMeCityPSDLocation", ReplyAction="*")]
        System.Threading.Tasks.Task<ApiRuch.GiveMeCityPSDLocationResponse> GiveMeCityPSDLocationAsync(ApiRuch.GiveMeCityPSDLocationRequest request);
        
        // CODEGEN: Generating message contract since the operation GenerateBusinessPack is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GenerateBusinessPack", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ApiRuch.GenerateBusinessPackResponse GenerateBusinessPack(ApiRuch.GenerateBusinessPackRequest request);
        
        // CODEGEN: Generating message contract since the operation GenerateBusinessPack is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GenerateBusinessPack", ReplyAction="*")]
        System.Threading.Tasks.Task<ApiRuch.GenerateBusinessPackResponse> GenerateBusinessPackAsync(ApiRuch.GenerateBusinessPackRequest request);
        
        // CODEGEN: Generating message contract since the operation GenerateBusinessPackTwo is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GenerateBusinessPackTwo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ApiRuch.GenerateBusinessPackTwoResponse GenerateBusinessPackTwo(ApiRuch.GenerateBusinessPackTwoRequest request);
        
        // CODEGEN: Generating message contract since the operation GenerateBusinessPackTwo is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GenerateBusinessPackTwo", ReplyAction="*")]
        System.Threading.Tasks.Task<ApiRuch.GenerateBusinessPackTwoResponse> GenerateBusinessPackTwoAsync(ApiRuch.GenerateBusinessPackTwoRequest request);
        
        // CODEGEN: Generating message contract since the operation PutCustomerPackCanceled is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/PutCustomerPackCanceled", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ApiRuch.PutCustomerPackCanceledResponse PutCustomerPackCanceled(ApiRuch.PutCustomerPackCanceledRequest request);
        
        // CODEGEN: Generating message contract since the operation PutCustomerPackCanceled is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/PutCustomerPackCanceled", ReplyAction="*")]
        System.Threading.Tasks.Task<ApiRuch.PutCustomerPackCanceledResponse> PutCustomerPackCanceledAsync(ApiRuch.PutCustomerPackCanceledRequest request);
        
        // CODEGEN: Generating message contract since the operation PutCustomerShippingCodeCanceled is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/PutCustomerShippingCodeCanceled", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ApiRuch.PutCustomerShippingCodeCanceledResponse PutCustomerShippingCodeCanceled(ApiRuch.PutCustomerShippingCodeCanceledRequest request);
        
        // CODEGEN: Generating message contract since the operation PutCustomerShippingCodeCanceled is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/PutCustomerShippingCodeCanceled", ReplyAction="*")]
        System.Threading.Tasks.Task<ApiRuch.PutCustomerShippingCodeCanceledResponse> PutCustomerShippingCodeCanceledAsync(ApiRuch.PutCustomerShippingCodeCanceledRequest request);
        
        // CODEGEN: Generating message contract since the operation PutCustomerPack is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/PutCustomerPack", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ApiRuch.PutCustomerPackResponse PutCustomerPack(ApiRuch.PutCustomerPackRequest request);
        
        // CODEGEN: Generating message contract since the operation PutCustomerPack is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/PutCustomerPack", ReplyAction="*")]
        System.Threading.Tasks.Task<ApiRuch.PutCustomerPackResponse> PutCustomerPackAsync(ApiRuch.PutCustomerPackRequest request);
        
        // CODEGEN: Generating message contract since the operation GenerateNumberWaybills is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GenerateNumberWaybills", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ApiRuch.GenerateNumberWaybillsResponse GenerateNumberWaybills(ApiRuch.GenerateNumberWaybillsRequest request);
        
        // CODEGEN: Generating message contract since the operation GenerateNumberWaybills is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GenerateNumberWaybills", ReplyAction="*")]
        System.Threading.Tasks.Task<ApiRuch.GenerateNumberWaybillsResponse> GenerateNumberWaybillsAsync(ApiRuch.GenerateNumberWaybillsRequest request);
        
        // CODEGEN: Generating message contract since the operation CreateCustomer is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/CreateCustomer", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ApiRuch.CreateCustomerResponse CreateCustomer(ApiRuch.CreateCustomerRequest request);
        
        // CODEGEN: Generating message contract since the operation CreateCustomer is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/CreateCustomer", ReplyAction="*")]
        System.Threading.Tasks.Task<ApiRuch.CreateCustomerResponse> CreateCustomerAsync(ApiRuch.CreateCustomerRequest request);
        
        // CODEGEN: Generating message contract since the operation GivePaymentType is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GivePaymentType", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ApiRuch.GivePaymentTypeResponse GivePaymentType(ApiRuch.GivePaymentTypeRequest request);
        
        // CODEGEN: Generating message contract since the operation GivePaymentType is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GivePaymentType", ReplyAction="*")]
        System.Threading.Tasks.Task<ApiRuch.GivePaymentTypeResponse> GivePaymentTypeAsync(ApiRuch.GivePaymentTypeRequest request);
        
        // CODEGEN: Generating message contract since the operation GivePartnerStatus is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GivePartnerStatus", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ApiRuch.GivePartnerStatusResponse GivePartnerStatus(ApiRuch.GivePartnerStatusRequest request);
        
        // CODEGEN: Generating message contract since the operation GivePartnerStatus is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GivePartnerStatus", ReplyAction="*")]
        System.Threading.Tasks.Task<ApiRuch.GivePartnerStatusResponse> GivePartnerStatusAsync(ApiRuch.GivePartnerStatusRequest request);
        
        // CODEGEN: Generating message contract since the operation GetPartnerKey is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GetPartnerKey", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ApiRuch.GetPartnerKeyResponse GetPartnerKey(ApiRuch.GetPartnerKeyRequest request);
        
        // CODEGEN: Generating message contract since the operation GetPartnerKey is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GetPartnerKey", ReplyAction="*")]
        System.Threading.Tasks.Task<ApiRuch.GetPartnerKeyResponse> GetPartnerKeyAsync(ApiRuch.GetPartnerKeyRequest request);
        
        // CODEGEN: Generating message contract since the operation GenerateLabelBusinessPackList is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GenerateLabelBusinessPackList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ApiRuch.GenerateLabelBusinessPackListResponse GenerateLabelBusinessPackList(ApiRuch.GenerateLabelBusinessPackListRequest request);
        
        // CODEGEN: Generating message contract since the operation GenerateLabelBusinessPackList is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GenerateLabelBusinessPackList", ReplyAction="*")]
        System.Threading.Tasks.Task<ApiRuch.GenerateLabelBusinessPackListResponse> GenerateLabelBusinessPackListAsync(ApiRuch.GenerateLabelBusinessPackListRequest request);
        
        // CODEGEN: Generating message contract since the operation GenerateLabelBusinessPackListTwo is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GenerateLabelBusinessPackListTwo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ApiRuch.GenerateLabelBusinessPackListTwoResponse GenerateLabelBusinessPackListTwo(ApiRuch.GenerateLabelBusinessPackListTwoRequest request);
        
        // CODEGEN: Generating message contract since the operation GenerateLabelBusinessPackListTwo is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GenerateLabelBusinessPackListTwo", ReplyAction="*")]
        System.Threading.Tasks.Task<ApiRuch.GenerateLabelBusinessPackListTwoResponse> GenerateLabelBusinessPackListTwoAsync(ApiRuch.GenerateLabelBusinessPackListTwoRequest request);
        
        // CODEGEN: Generating message contract since the operation GenerateLabelBusinessPack is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GenerateLabelBusinessPack", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ApiRuch.GenerateLabelBusinessPackResponse GenerateLabelBusinessPack(ApiRuch.GenerateLabelBusinessPackRequest request);
        
        // CODEGEN: Generating message contract since the operation GenerateLabelBusinessPack is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GenerateLabelBusinessPack", ReplyAction="*")]
        System.Threading.Tasks.Task<ApiRuch.GenerateLabelBusinessPackResponse> GenerateLabelBusinessPackAsync(ApiRuch.GenerateLabelBusinessPackRequest request);
        
        // CODEGEN: Generating message contract since the operation GenerateLabelBusinessPackTwo is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GenerateLabelBusinessPackTwo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ApiRuch.GenerateLabelBusinessPackTwoResponse GenerateLabelBusinessPackTwo(ApiRuch.GenerateLabelBusinessPackTwoRequest request);
        
        // CODEGEN: Generating message contract since the operation GenerateLabelBusinessPackTwo is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GenerateLabelBusinessPackTwo", ReplyAction="*")]
        System.Threading.Tasks.Task<ApiRuch.GenerateLabelBusinessPackTwoResponse> GenerateLabelBusinessPackTwoAsync(ApiRuch.GenerateLabelBusinessPackTwoRequest request);
        
        // CODEGEN: Generating message contract since the operation GetGeneratedParcels is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GetGeneratedParcels", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ApiRuch.GetGeneratedParcelsResponse GetGeneratedParcels(ApiRuch.GetGeneratedParcelsRequest request);
        
        // CODEGEN: Generating message contract since the operation GetGeneratedParcels is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GetGeneratedParcels", ReplyAction="*")]
        System.Threading.Tasks.Task<ApiRuch.GetGeneratedParcelsResponse> GetGeneratedParcelsAsync(ApiRuch.GetGeneratedParcelsRequest request);
        
        // CODEGEN: Generating message contract since the operation GenerateProtocol is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GenerateProtocol", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ApiRuch.GenerateProtocolResponse GenerateProtocol(ApiRuch.GenerateProtocolRequest request);
        
        // CODEGEN: Generating message contract since the operation GenerateProtocol is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GenerateProtocol", ReplyAction="*")]
        System.Threading.Tasks.Task<ApiRuch.GenerateProtocolResponse> GenerateProtocolAsync(ApiRuch.GenerateProtocolRequest request);
        
        // CODEGEN: Generating message contract since the operation LabelPrintDuplicateList is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/LabelPrintDuplicateList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ApiRuch.LabelPrintDuplicateListResponse LabelPrintDuplicateList(ApiRuch.LabelPrintDuplicateListRequest request);
        
        // CODEGEN: Generating message contract since the operation LabelPrintDuplicateList is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/LabelPrintDuplicateList", ReplyAction="*")]
        System.Threading.Tasks.Task<ApiRuch.LabelPrintDuplicateListResponse> LabelPrintDuplicateListAsync(ApiRuch.LabelPrintDuplicateListRequest request);
        
        // CODEGEN: Generating message contract since the operation LabelPrintDuplicateListTwo is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/LabelPrintDuplicateListTwo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ApiRuch.LabelPrintDuplicateListTwoResponse LabelPrintDuplicateListTwo(ApiRuch.LabelPrintDuplicateListTwoRequest request);
        
        // CODEGEN: Generating message contract since the operation LabelPrintDuplicateListTwo is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/LabelPrintDuplicateListTwo", ReplyAction="*")]
        System.Threading.Tasks.Task<ApiRuch.LabelPrintDuplicateListTwoResponse> LabelPrintDuplicateListTwoAsync(ApiRuch.LabelPrintDuplicateListTwoRequest request);
        
        // CODEGEN: Generating message contract since the operation LabelPrintDuplicate is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/LabelPrintDuplicate", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ApiRuch.LabelPrintDuplicateResponse LabelPrintDuplicate(ApiRuch.LabelPrintDuplicateRequest request);
        
        // CODEGEN: Generating message contract since the operation LabelPrintDuplicate is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/LabelPrintDuplicate", ReplyAction="*")]
        System.Threading.Tasks.Task<ApiRuch.LabelPrintDuplicateResponse> LabelPrintDuplicateAsync(ApiRuch.LabelPrintDuplicateRequest request);
        
        // CODEGEN: Generating message contract since the operation LabelPrintDuplicateTwo is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/LabelPrintDuplicateTwo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ApiRuch.LabelPrintDuplicateTwoResponse LabelPrintDuplicateTwo(ApiRuch.LabelPrintDuplicateTwoRequest request);
        
        // CODEGEN: Generating message contract since the operation LabelPrintDuplicateTwo is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/LabelPrintDuplicateTwo", ReplyAction="*")]
        System.Threading.Tasks.Task<ApiRuch.LabelPrintDuplicateTwoResponse> LabelPrintDuplicateTwoAsync(ApiRuch.LabelPrintDuplicateTwoRequest request);
        
        // CODEGEN: Generating message contract since the operation GenerateShippingCode is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GenerateShippingCode", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ApiRuch.GenerateShippingCodeResponse GenerateShippingCode(ApiRuch.GenerateShippingCodeRequest request);
        
        // CODEGEN: Generating message contract since the operation GenerateShippingCode is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GenerateShippingCode", ReplyAction="*")]
        System.Threading.Tasks.Task<ApiRuch.GenerateShippingCodeResponse> GenerateShippingCodeAsync(ApiRuch.GenerateShippingCodeRequest request);
        
        // CODEGEN: Generating message contract since the operation GiveShippingCodeStatus is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GiveShippingCodeStatus", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ApiRuch.GiveShippingCodeStatusResponse GiveShippingCodeStatus(ApiRuch.GiveShippingCodeStatusRequest request);
        
        // CODEGEN: Generating message contract since the operation GiveShippingCodeStatus is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GiveShippingCodeStatus", ReplyAction="*")]
        System.Threading.Tasks.Task<ApiRuch.GiveShippingCodeStatusResponse> GiveShippingCodeStatusAsync(ApiRuch.GiveShippingCodeStatusRequest request);
        
        // CODEGEN: Generating message contract since the operation GenerateShippingCodeRuch2Home is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GenerateShippingCodeRuch2Home", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ApiRuch.GenerateShippingCodeRuch2HomeResponse GenerateShippingCodeRuch2Home(ApiRuch.GenerateShippingCodeRuch2HomeRequest request);
        
        // CODEGEN: Generating message contract since the operation GenerateShippingCodeRuch2Home is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GenerateShippingCodeRuch2Home", ReplyAction="*")]
        System.Threading.Tasks.Task<ApiRuch.GenerateShippingCodeRuch2HomeResponse> GenerateShippingCodeRuch2HomeAsync(ApiRuch.GenerateShippingCodeRuch2HomeRequest request);
        
        // CODEGEN: Generating message contract since the operation GenerateLabelBusinessPackRuch2Home is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GenerateLabelBusinessPackRuch2Home", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ApiRuch.GenerateLabelBusinessPackRuch2HomeResponse GenerateLabelBusinessPackRuch2Home(ApiRuch.GenerateLabelBusinessPackRuch2HomeRequest request);
        
        // CODEGEN: Generating message contract since the operation GenerateLabelBusinessPackRuch2Home is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GenerateLabelBusinessPackRuch2Home", ReplyAction="*")]
        System.Threading.Tasks.Task<ApiRuch.GenerateLabelBusinessPackRuch2HomeResponse> GenerateLabelBusinessPackRuch2HomeAsync(ApiRuch.GenerateLabelBusinessPackRuch2HomeRequest request);
        
        // CODEGEN: Generating message contract since the operation GenerateLabelBusinessPackAllegro is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GenerateLabelBusinessPackAllegro", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ApiRuch.GenerateLabelBusinessPackAllegroResponse GenerateLabelBusinessPackAllegro(ApiRuch.GenerateLabelBusinessPackAllegroRequest request);
        
        // CODEGEN: Generating message contract since the operation GenerateLabelBusinessPackAllegro is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GenerateLabelBusinessPackAllegro", ReplyAction="*")]
        System.Threading.Tasks.Task<ApiRuch.GenerateLabelBusinessPackAllegroResponse> GenerateLabelBusinessPackAllegroAsync(ApiRuch.GenerateLabelBusinessPackAllegroRequest request);
        
        // CODEGEN: Generating message contract since the operation GenerateLabelBusinessPackListAllegro is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GenerateLabelBusinessPackListAllegro", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ApiRuch.GenerateLabelBusinessPackListAllegroResponse GenerateLabelBusinessPackListAllegro(ApiRuch.GenerateLabelBusinessPackListAllegroRequest request);
        
        // CODEGEN: Generating message contract since the operation GenerateLabelBusinessPackListAllegro is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GenerateLabelBusinessPackListAllegro", ReplyAction="*")]
        System.Threading.Tasks.Task<ApiRuch.GenerateLabelBusinessPackListAllegroResponse> GenerateLabelBusinessPackListAllegroAsync(ApiRuch.GenerateLabelBusinessPackListAllegroRequest request);
        
        // CODEGEN: Generating message contract since the operation CustomerConfirmPackReturn is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/CustomerConfirmPackReturn", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ApiRuch.CustomerConfirmPackReturnResponse CustomerConfirmPackReturn(ApiRuch.CustomerConfirmPackReturnRequest request);
        
        // CODEGEN: Generating message contract since the operation CustomerConfirmPackReturn is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/CustomerConfirmPackReturn", ReplyAction="*")]
        System.Threading.Tasks.Task<ApiRuch.CustomerConfirmPackReturnResponse> CustomerConfirmPackReturnAsync(ApiRuch.CustomerConfirmPackReturnRequest request);
        
        // CODEGEN: Generating message contract since the operation CustomerGetPackagesToBeReturned is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/CustomerGetPackagesToBeReturned", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ApiRuch.CustomerGetPackagesToBeReturnedResponse CustomerGetPackagesToBeReturned(ApiRuch.CustomerGetPackagesToBeReturnedRequest request);
        
        // CODEGEN: Generating message contract since the operation CustomerGetPackagesToBeReturned is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/CustomerGetPackagesToBeReturned", ReplyAction="*")]
        System.Threading.Tasks.Task<ApiRuch.CustomerGetPackagesToBeReturnedResponse> CustomerGetPackagesToBeReturnedAsync(ApiRuch.CustomerGetPackagesToBeReturnedRequest request);
        
        // CODEGEN: Generating message contract since the operation CallPickup is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/CallPickup", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ApiRuch.CallPickupResponse CallPickup(ApiRuch.CallPickupRequest request);
        
        // CODEGEN: Generating message contract since the operation CallPickup is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/CallPickup", ReplyAction="*")]
        System.Threading.Tasks.Task<ApiRuch.CallPickupResponse> CallPickupAsync(ApiRuch.CallPickupRequest request);
        
        // CODEGEN: Generating message contract since the operation CallPickupAllegro is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/CallPickupAllegro", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ApiRuch.CallPickupAllegroResponse CallPickupAllegro(ApiRuch.CallPickupAllegroRequest request);
        
        // CODEGEN: Generating message contract since the operation CallPickupAllegro is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/CallPickupAllegro", ReplyAction="*")]
        System.Threading.Tasks.Task<ApiRuch.CallPickupAllegroResponse> CallPickupAllegroAsync(ApiRuch.CallPickupAllegroRequest request);
        
        // CODEGEN: Generating message contract since the operation GetAvailablePickups is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GetAvailablePickups", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ApiRuch.GetAvailablePickupsResponse GetAvailablePickups(ApiRuch.GetAvailablePickupsRequest request);
        
        // CODEGEN: Generating message contract since the operation GetAvailablePickups is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GetAvailablePickups", ReplyAction="*")]
        System.Threading.Tasks.Task<ApiRuch.GetAvailablePickupsResponse> GetAvailablePickupsAsync(ApiRuch.GetAvailablePickupsRequest request);
        
        // CODEGEN: Generating message contract since the operation OrderPickupsFromLastDays is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/OrderPickupsFromLastDays", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ApiRuch.OrderPickupsFromLastDaysResponse OrderPickupsFromLastDays(ApiRuch.OrderPickupsFromLastDaysRequest request);
        
        // CODEGEN: Generating message contract since the operation OrderPickupsFromLastDays is neither RPC nor document wrapped.
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/OrderPickupsFromLastDays", ReplyAction="*")]
        System.Threading.Tasks.Task<ApiRuch.OrderPickupsFromLastDaysResponse> OrderPickupsFromLastDaysAsync(ApiRuch.OrderPickupsFromLastDaysRequest request);
    }
}

#pragma warning restore 1591
