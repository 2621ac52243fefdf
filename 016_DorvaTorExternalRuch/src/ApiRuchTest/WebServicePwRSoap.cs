namespace DorvaTor.External.Ruch.ApiRuchTest {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="https://91.242.220.103/WebServicePwR", ConfigurationName="ApiRuchTest.WebServicePwRSoap")]
    internal interface WebServicePwRSoap {
        
        // CODEGEN: Generating message contract since the wrapper name (Ping) of message PingRequest does not match the default value (Ping)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/Ping", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PingResponse Ping(PingRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (Ping) of message PingRequest does not match the default value (Ping)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/Ping", ReplyAction="*")]
        System.Threading.Tasks.Task<PingResponse> PingAsync(PingRequest request);

        // CODEGEN: Generating message contract since the wrapper name (IsDataPopulated) of message IsDataPopulatedRequest does not match the default value (IsDataPopulated)

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/IsDataPopulated", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        IsDataPopulatedResponse IsDataPopulated(IsDataPopulatedRequest request);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/IsDataPopulated", ReplyAction="*")]
        System.Threading.Tasks.Task<IsDataPopulatedResponse> IsDataPopulatedAsync(IsDataPopulatedRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GiveMePackStatusFullHistoryList) of message GiveMePackStatusFullHistoryListRequest does not match the default value (GiveMePackStatusFullHistoryList)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GiveMePackStatusFullHistoryList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GiveMePackStatusFullHistoryListResponse GiveMePackStatusFullHistoryList(GiveMePackStatusFullHistoryListRequest request);

        // CODEGEN: Generating message contract since the wrapper name (GiveMePackStatusFullHistoryList) of message GiveMePackStatusFullHistoryListRequest does not match the default value (GiveMePackStatusFullHistoryList)

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GiveMePackStatusFullHistoryList", ReplyAction="*")]
        System.Threading.Tasks.Task<GiveMePackStatusFullHistoryListResponse> GiveMePackStatusFullHistoryListAsync(GiveMePackStatusFullHistoryListRequest request);

        // CODEGEN: Generating message contract since the wrapper name (GiveMePackStatusFullHistory) of message GiveMePackStatusFullHistoryRequest does not match the default value (GiveMePackStatusFullHistory)

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GiveMePackStatusFullHistory", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GiveMePackStatusFullHistoryResponse GiveMePackStatusFullHistory(GiveMePackStatusFullHistoryRequest request);

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GiveMePackStatusFullHistory", ReplyAction="*")]
        System.Threading.Tasks.Task<GiveMePackStatusFullHistoryResponse> GiveMePackStatusFullHistoryAsync(GiveMePackStatusFullHistoryRequest request);

        // CODEGEN: Generating message contract since the wrapper name (GiveMeShippingCodeStatusFullHistory) of message GiveMeShippingCodeStatusFullHistoryRequest does not match the default value (GiveMeShippingCodeStatusFullHistory)

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GiveMeShippingCodeStatusFullHistory", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GiveMeShippingCodeStatusFullHistoryResponse GiveMeShippingCodeStatusFullHistory(GiveMeShippingCodeStatusFullHistoryRequest request);

        // CODEGEN: Generating message contract since the wrapper name (GiveMeShippingCodeStatusFullHistory) of message GiveMeShippingCodeStatusFullHistoryRequest does not match the default value (GiveMeShippingCodeStatusFullHistory)

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GiveMeShippingCodeStatusFullHistory", ReplyAction="*")]
        System.Threading.Tasks.Task<GiveMeShippingCodeStatusFullHistoryResponse> GiveMeShippingCodeStatusFullHistoryAsync(GiveMeShippingCodeStatusFullHistoryRequest request);

        // CODEGEN: Generating message contract since the wrapper name (GiveMePackStatus) of message GiveMePackStatusRequest does not match the default value (GiveMePackStatus)

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GiveMePackStatus", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GiveMePackStatusResponse GiveMePackStatus(GiveMePackStatusRequest request);

        // CODEGEN: Generating message contract since the wrapper name (GiveMePackStatus) of message GiveMePackStatusRequest does not match the default value (GiveMePackStatus)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GiveMePackStatus", ReplyAction="*")]
        System.Threading.Tasks.Task<GiveMePackStatusResponse> GiveMePackStatusAsync(GiveMePackStatusRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GiveMePackStatusList) of message GiveMePackStatusListRequest does not match the default value (GiveMePackStatusList)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GiveMePackStatusList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GiveMePackStatusListResponse GiveMePackStatusList(GiveMePackStatusListRequest request);

        // CODEGEN: Generating message contract since the wrapper name (GiveMePackStatusList) of message GiveMePackStatusListRequest does not match the default value (GiveMePackStatusList)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GiveMePackStatusList", ReplyAction="*")]
        System.Threading.Tasks.Task<GiveMePackStatusListResponse> GiveMePackStatusListAsync(GiveMePackStatusListRequest request);

        // CODEGEN: Generating message contract since the wrapper name (GiveMasterPack) of message GiveMasterPackRequest does not match the default value (GiveMasterPack)

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GiveMasterPack", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GiveMasterPackResponse GiveMasterPack(GiveMasterPackRequest request);

        // CODEGEN: Generating message contract since the wrapper name (GiveMasterPack) of message GiveMasterPackRequest does not match the default value (GiveMasterPack)

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GiveMasterPack", ReplyAction="*")]
        System.Threading.Tasks.Task<GiveMasterPackResponse> GiveMasterPackAsync(GiveMasterPackRequest request);

        // CODEGEN: Generating message contract since the wrapper name (GiveCurrentPack) of message GiveCurrentPackRequest does not match the default value (GiveCurrentPack)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GiveCurrentPack", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GiveCurrentPackResponse GiveCurrentPack(GiveCurrentPackRequest request);

        // CODEGEN: Generating message contract since the wrapper name (GiveCurrentPack) of message GiveCurrentPackRequest does not match the default value (GiveCurrentPack)

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GiveCurrentPack", ReplyAction="*")]
        System.Threading.Tasks.Task<GiveCurrentPackResponse> GiveCurrentPackAsync(GiveCurrentPackRequest request);

        // CODEGEN: Generating message contract since the wrapper name (GiveMeAllRUCHWithFilled) of message GiveMeAllRUCHWithFilledRequest does not match the default value (GiveMeAllRUCHWithFilled)

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GiveMeAllRUCHWithFilled", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GiveMeAllRUCHWithFilledResponse GiveMeAllRUCHWithFilled(GiveMeAllRUCHWithFilledRequest request);

        // CODEGEN: Generating message contract since the wrapper name (GiveMeAllRUCHWithFilled) of message GiveMeAllRUCHWithFilledRequest does not match the default value (GiveMeAllRUCHWithFilled)

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GiveMeAllRUCHWithFilled", ReplyAction="*")]
        System.Threading.Tasks.Task<GiveMeAllRUCHWithFilledResponse> GiveMeAllRUCHWithFilledAsync(GiveMeAllRUCHWithFilledRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GiveMeAllRUCHWithFilledD1) of message GiveMeAllRUCHWithFilledD1Request does not match the default value (GiveMeAllRUCHWithFilledD1)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GiveMeAllRUCHWithFilledD1", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GiveMeAllRUCHWithFilledD1Response GiveMeAllRUCHWithFilledD1(GiveMeAllRUCHWithFilledD1Request request);
        
        // CODEGEN: Generating message contract since the wrapper name (GiveMeAllRUCHWithFilledD1) of message GiveMeAllRUCHWithFilledD1Request does not match the default value (GiveMeAllRUCHWithFilledD1)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GiveMeAllRUCHWithFilledD1", ReplyAction="*")]
        System.Threading.Tasks.Task<GiveMeAllRUCHWithFilledD1Response> GiveMeAllRUCHWithFilledD1Async(GiveMeAllRUCHWithFilledD1Request request);

        // CODEGEN: Generating message contract since the wrapper name (GiveMeAllRUCHZipcode) of message GiveMeAllRUCHZipcodeRequest does not match the default value (GiveMeAllRUCHZipcode)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GiveMeAllRUCHZipcode", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GiveMeAllRUCHZipcodeResponse GiveMeAllRUCHZipcode(GiveMeAllRUCHZipcodeRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GiveMeAllRUCHZipcode) of message GiveMeAllRUCHZipcodeRequest does not match the default value (GiveMeAllRUCHZipcode)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GiveMeAllRUCHZipcode", ReplyAction="*")]
        System.Threading.Tasks.Task<GiveMeAllRUCHZipcodeResponse> GiveMeAllRUCHZipcodeAsync(GiveMeAllRUCHZipcodeRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GiveMeAllRUCHLocation) of message GiveMeAllRUCHLocationRequest does not match the default value (GiveMeAllRUCHLocation)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GiveMeAllRUCHLocation", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GiveMeAllRUCHLocationResponse GiveMeAllRUCHLocation(GiveMeAllRUCHLocationRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GiveMeAllRUCHLocation) of message GiveMeAllRUCHLocationRequest does not match the default value (GiveMeAllRUCHLocation)

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GiveMeAllRUCHLocation", ReplyAction="*")]
        System.Threading.Tasks.Task<GiveMeAllRUCHLocationResponse> GiveMeAllRUCHLocationAsync(GiveMeAllRUCHLocationRequest request);

        // CODEGEN: Generating message contract since the wrapper name (GiveMeAllPSDLocation) of message GiveMeAllPSDLocationRequest does not match the default value (GiveMeAllPSDLocation)

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GiveMeAllPSDLocation", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GiveMeAllPSDLocationResponse GiveMeAllPSDLocation(GiveMeAllPSDLocationRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GiveMeAllPSDLocation) of message GiveMeAllPSDLocationRequest does not match the default value (GiveMeAllPSDLocation)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GiveMeAllPSDLocation", ReplyAction="*")]
        System.Threading.Tasks.Task<GiveMeAllPSDLocationResponse> GiveMeAllPSDLocationAsync(GiveMeAllPSDLocationRequest request);
        
        
        // CODEGEN: Generating message contract since the wrapper name (GiveMeAllGallenexLocation) of message GiveMeAllGallenexLocationRequest does not match the default value (GiveMeAllGallenexLocation)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GiveMeAllGallenexLocation", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GiveMeAllGallenexLocationResponse GiveMeAllGallenexLocation(GiveMeAllGallenexLocationRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GiveMeAllGallenexLocation) of message GiveMeAllGallenexLocationRequest does not match the default value (GiveMeAllGallenexLocation)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GiveMeAllGallenexLocation", ReplyAction="*")]
        System.Threading.Tasks.Task<GiveMeAllGallenexLocationResponse> GiveMeAllGallenexLocationAsync(GiveMeAllGallenexLocationRequest request);

        // CODEGEN: Generating message contract since the wrapper name (GiveMePSDProvince) of message GiveMePSDProvinceRequest does not match the default value (GiveMePSDProvince)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GiveMePSDProvince", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GiveMePSDProvinceResponse GiveMePSDProvince(GiveMePSDProvinceRequest request);

        // CODEGEN: Generating message contract since the wrapper name (GiveMePSDProvince) of message GiveMePSDProvinceRequest does not match the default value (GiveMePSDProvince)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GiveMePSDProvince", ReplyAction="*")]
        System.Threading.Tasks.Task<GiveMePSDProvinceResponse> GiveMePSDProvinceAsync(GiveMePSDProvinceRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GiveMePSDZipcode) of message GiveMePSDZipcodeRequest does not match the default value (GiveMePSDZipcode)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GiveMePSDZipcode", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GiveMePSDZipcodeResponse GiveMePSDZipcode(GiveMePSDZipcodeRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GiveMePSDZipcode) of message GiveMePSDZipcodeRequest does not match the default value (GiveMePSDZipcode)

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GiveMePSDZipcode", ReplyAction="*")]
        System.Threading.Tasks.Task<GiveMePSDZipcodeResponse> GiveMePSDZipcodeAsync(GiveMePSDZipcodeRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GiveMeCityPSDLocation) of message GiveMeCityPSDLocationRequest does not match the default value (GiveMeCityPSDLocation)

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GiveMeCityPSDLocation", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GiveMeCityPSDLocationResponse GiveMeCityPSDLocation(GiveMeCityPSDLocationRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GiveMeCityPSDLocation) of message GiveMeCityPSDLocationRequest does not match the default value (GiveMeCityPSDLocation)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GiveMeCityPSDLocation", ReplyAction="*")]
        System.Threading.Tasks.Task<GiveMeCityPSDLocationResponse> GiveMeCityPSDLocationAsync(GiveMeCityPSDLocationRequest request);

        // CODEGEN: Generating message contract since the wrapper name (GenerateBusinessPack) of message GenerateBusinessPackRequest does not match the default value (GenerateBusinessPack)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GenerateBusinessPack", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GenerateBusinessPackResponse GenerateBusinessPack(GenerateBusinessPackRequest request);

        // CODEGEN: Generating message contract since the wrapper name (GenerateBusinessPack) of message GenerateBusinessPackRequest does not match the default value (GenerateBusinessPack)

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GenerateBusinessPack", ReplyAction="*")]
        System.Threading.Tasks.Task<GenerateBusinessPackResponse> GenerateBusinessPackAsync(GenerateBusinessPackRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GenerateBusinessPackTwo) of message GenerateBusinessPackTwoRequest does not match the default value (GenerateBusinessPackTwo)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GenerateBusinessPackTwo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GenerateBusinessPackTwoResponse GenerateBusinessPackTwo(GenerateBusinessPackTwoRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GenerateBusinessPackTwo) of message GenerateBusinessPackTwoRequest does not match the default value (GenerateBusinessPackTwo)

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GenerateBusinessPackTwo", ReplyAction="*")]
        System.Threading.Tasks.Task<GenerateBusinessPackTwoResponse> GenerateBusinessPackTwoAsync(GenerateBusinessPackTwoRequest request);

        // CODEGEN: Generating message contract since the wrapper name (PutCustomerPackCanceled) of message PutCustomerPackCanceledRequest does not match the default value (PutCustomerPackCanceled)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/PutCustomerPackCanceled", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PutCustomerPackCanceledResponse PutCustomerPackCanceled(PutCustomerPackCanceledRequest request);

        // CODEGEN: Generating message contract since the wrapper name (PutCustomerPackCanceled) of message PutCustomerPackCanceledRequest does not match the default value (PutCustomerPackCanceled)

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/PutCustomerPackCanceled", ReplyAction="*")]
        System.Threading.Tasks.Task<PutCustomerPackCanceledResponse> PutCustomerPackCanceledAsync(PutCustomerPackCanceledRequest request);

        // CODEGEN: Generating message contract since the wrapper name (PutCustomerShippingCodeCanceled) of message PutCustomerShippingCodeCanceledRequest does not match the default value (PutCustomerShippingCodeCanceled)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/PutCustomerShippingCodeCanceled", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PutCustomerShippingCodeCanceledResponse PutCustomerShippingCodeCanceled(PutCustomerShippingCodeCanceledRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (PutCustomerShippingCodeCanceled) of message PutCustomerShippingCodeCanceledRequest does not match the default value (PutCustomerShippingCodeCanceled)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/PutCustomerShippingCodeCanceled", ReplyAction="*")]
        System.Threading.Tasks.Task<PutCustomerShippingCodeCanceledResponse> PutCustomerShippingCodeCanceledAsync(PutCustomerShippingCodeCanceledRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (PutCustomerPack) of message PutCustomerPackRequest does not match the default value (PutCustomerPack)

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/PutCustomerPack", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PutCustomerPackResponse PutCustomerPack(PutCustomerPackRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (PutCustomerPack) of message PutCustomerPackRequest does not match the default value (PutCustomerPack)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/PutCustomerPack", ReplyAction="*")]
        System.Threading.Tasks.Task<PutCustomerPackResponse> PutCustomerPackAsync(PutCustomerPackRequest request);

        // CODEGEN: Generating message contract since the wrapper name (GenerateNumberWaybills) of message GenerateNumberWaybillsRequest does not match the default value (GenerateNumberWaybills)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GenerateNumberWaybills", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GenerateNumberWaybillsResponse GenerateNumberWaybills(GenerateNumberWaybillsRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GenerateNumberWaybills) of message GenerateNumberWaybillsRequest does not match the default value (GenerateNumberWaybills)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GenerateNumberWaybills", ReplyAction="*")]
        System.Threading.Tasks.Task<GenerateNumberWaybillsResponse> GenerateNumberWaybillsAsync(GenerateNumberWaybillsRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (CreateCustomer) of message CreateCustomerRequest does not match the default value (CreateCustomer)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/CreateCustomer", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        CreateCustomerResponse CreateCustomer(CreateCustomerRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (CreateCustomer) of message CreateCustomerRequest does not match the default value (CreateCustomer)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/CreateCustomer", ReplyAction="*")]
        System.Threading.Tasks.Task<CreateCustomerResponse> CreateCustomerAsync(CreateCustomerRequest request);

        // CODEGEN: Generating message contract since the wrapper name (GivePaymentType) of message GivePaymentTypeRequest does not match the default value (GivePaymentType)

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GivePaymentType", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GivePaymentTypeResponse GivePaymentType(GivePaymentTypeRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GivePaymentType) of message GivePaymentTypeRequest does not match the default value (GivePaymentType)

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GivePaymentType", ReplyAction="*")]
        System.Threading.Tasks.Task<GivePaymentTypeResponse> GivePaymentTypeAsync(GivePaymentTypeRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GivePartnerStatus) of message GivePartnerStatusRequest does not match the default value (GivePartnerStatus)

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GivePartnerStatus", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GivePartnerStatusResponse GivePartnerStatus(GivePartnerStatusRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GivePartnerStatus) of message GivePartnerStatusRequest does not match the default value (GivePartnerStatus)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GivePartnerStatus", ReplyAction="*")]
        System.Threading.Tasks.Task<GivePartnerStatusResponse> GivePartnerStatusAsync(GivePartnerStatusRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetPartnerKey) of message GetPartnerKeyRequest does not match the default value (GetPartnerKey)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GetPartnerKey", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetPartnerKeyResponse GetPartnerKey(GetPartnerKeyRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetPartnerKey) of message GetPartnerKeyRequest does not match the default value (GetPartnerKey)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GetPartnerKey", ReplyAction="*")]
        System.Threading.Tasks.Task<GetPartnerKeyResponse> GetPartnerKeyAsync(GetPartnerKeyRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GenerateLabelBusinessPackList) of message GenerateLabelBusinessPackListRequest does not match the default value (GenerateLabelBusinessPackList)

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GenerateLabelBusinessPackList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GenerateLabelBusinessPackListResponse GenerateLabelBusinessPackList(GenerateLabelBusinessPackListRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GenerateLabelBusinessPackList) of message GenerateLabelBusinessPackListRequest does not match the default value (GenerateLabelBusinessPackList)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GenerateLabelBusinessPackList", ReplyAction="*")]
        System.Threading.Tasks.Task<GenerateLabelBusinessPackListResponse> GenerateLabelBusinessPackListAsync(GenerateLabelBusinessPackListRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GenerateLabelBusinessPackListTwo) of message GenerateLabelBusinessPackListTwoRequest does not match the default value (GenerateLabelBusinessPackListTwo)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GenerateLabelBusinessPackListTwo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GenerateLabelBusinessPackListTwoResponse GenerateLabelBusinessPackListTwo(GenerateLabelBusinessPackListTwoRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GenerateLabelBusinessPackListTwo) of message GenerateLabelBusinessPackListTwoRequest does not match the default value (GenerateLabelBusinessPackListTwo)

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GenerateLabelBusinessPackListTwo", ReplyAction="*")]
        System.Threading.Tasks.Task<GenerateLabelBusinessPackListTwoResponse> GenerateLabelBusinessPackListTwoAsync(GenerateLabelBusinessPackListTwoRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GenerateLabelBusinessPack) of message GenerateLabelBusinessPackRequest does not match the default value (GenerateLabelBusinessPack)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GenerateLabelBusinessPack", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GenerateLabelBusinessPackResponse GenerateLabelBusinessPack(GenerateLabelBusinessPackRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GenerateLabelBusinessPack) of message GenerateLabelBusinessPackRequest does not match the default value (GenerateLabelBusinessPack)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GenerateLabelBusinessPack", ReplyAction="*")]
        System.Threading.Tasks.Task<GenerateLabelBusinessPackResponse> GenerateLabelBusinessPackAsync(GenerateLabelBusinessPackRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GenerateLabelBusinessPackTwo) of message GenerateLabelBusinessPackTwoRequest does not match the default value (GenerateLabelBusinessPackTwo)

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GenerateLabelBusinessPackTwo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GenerateLabelBusinessPackTwoResponse GenerateLabelBusinessPackTwo(GenerateLabelBusinessPackTwoRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GenerateLabelBusinessPackTwo) of message GenerateLabelBusinessPackTwoRequest does not match the default value (GenerateLabelBusinessPackTwo)

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GenerateLabelBusinessPackTwo", ReplyAction="*")]
        System.Threading.Tasks.Task<GenerateLabelBusinessPackTwoResponse> GenerateLabelBusinessPackTwoAsync(GenerateLabelBusinessPackTwoRequest request);

        // CODEGEN: Generating message contract since the wrapper name (GetGeneratedParcels) of message GetGeneratedParcelsRequest does not match the default value (GetGeneratedParcels)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GetGeneratedParcels", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetGeneratedParcelsResponse GetGeneratedParcels(GetGeneratedParcelsRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetGeneratedParcels) of message GetGeneratedParcelsRequest does not match the default value (GetGeneratedParcels)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GetGeneratedParcels", ReplyAction="*")]
        System.Threading.Tasks.Task<GetGeneratedParcelsResponse> GetGeneratedParcelsAsync(GetGeneratedParcelsRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GenerateProtocol) of message GenerateProtocolRequest does not match the default value (GenerateProtocol)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GenerateProtocol", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GenerateProtocolResponse GenerateProtocol(GenerateProtocolRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GenerateProtocol) of message GenerateProtocolRequest does not match the default value (GenerateProtocol)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GenerateProtocol", ReplyAction="*")]
        System.Threading.Tasks.Task<GenerateProtocolResponse> GenerateProtocolAsync(GenerateProtocolRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (LabelPrintDuplicateList) of message LabelPrintDuplicateListRequest does not match the default value (LabelPrintDuplicateList)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/LabelPrintDuplicateList", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        LabelPrintDuplicateListResponse LabelPrintDuplicateList(LabelPrintDuplicateListRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (LabelPrintDuplicateList) of message LabelPrintDuplicateListRequest does not match the default value (LabelPrintDuplicateList)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/LabelPrintDuplicateList", ReplyAction="*")]
        System.Threading.Tasks.Task<LabelPrintDuplicateListResponse> LabelPrintDuplicateListAsync(LabelPrintDuplicateListRequest request);

        // CODEGEN: Generating message contract since the wrapper name (LabelPrintDuplicateListTwo) of message LabelPrintDuplicateListTwoRequest does not match the default value (LabelPrintDuplicateListTwo)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/LabelPrintDuplicateListTwo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        LabelPrintDuplicateListTwoResponse LabelPrintDuplicateListTwo(LabelPrintDuplicateListTwoRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (LabelPrintDuplicateListTwo) of message LabelPrintDuplicateListTwoRequest does not match the default value (LabelPrintDuplicateListTwo)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/LabelPrintDuplicateListTwo", ReplyAction="*")]
        System.Threading.Tasks.Task<LabelPrintDuplicateListTwoResponse> LabelPrintDuplicateListTwoAsync(LabelPrintDuplicateListTwoRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (LabelPrintDuplicate) of message LabelPrintDuplicateRequest does not match the default value (LabelPrintDuplicate)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/LabelPrintDuplicate", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        LabelPrintDuplicateResponse LabelPrintDuplicate(LabelPrintDuplicateRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (LabelPrintDuplicate) of message LabelPrintDuplicateRequest does not match the default value (LabelPrintDuplicate)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/LabelPrintDuplicate", ReplyAction="*")]
        System.Threading.Tasks.Task<LabelPrintDuplicateResponse> LabelPrintDuplicateAsync(LabelPrintDuplicateRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (LabelPrintDuplicateTwo) of message LabelPrintDuplicateTwoRequest does not match the default value (LabelPrintDuplicateTwo)

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/LabelPrintDuplicateTwo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        LabelPrintDuplicateTwoResponse LabelPrintDuplicateTwo(LabelPrintDuplicateTwoRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (LabelPrintDuplicateTwo) of message LabelPrintDuplicateTwoRequest does not match the default value (LabelPrintDuplicateTwo)

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/LabelPrintDuplicateTwo", ReplyAction="*")]
        System.Threading.Tasks.Task<LabelPrintDuplicateTwoResponse> LabelPrintDuplicateTwoAsync(LabelPrintDuplicateTwoRequest request);

        // CODEGEN: Generating message contract since the wrapper name (GenerateShippingCode) of message GenerateShippingCodeRequest does not match the default value (GenerateShippingCode)

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GenerateShippingCode", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GenerateShippingCodeResponse GenerateShippingCode(GenerateShippingCodeRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GenerateShippingCode) of message GenerateShippingCodeRequest does not match the default value (GenerateShippingCode)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GenerateShippingCode", ReplyAction="*")]
        System.Threading.Tasks.Task<GenerateShippingCodeResponse> GenerateShippingCodeAsync(GenerateShippingCodeRequest request);

        // CODEGEN: Generating message contract since the wrapper name (GiveShippingCodeStatus) of message GiveShippingCodeStatusRequest does not match the default value (GiveShippingCodeStatus)

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GiveShippingCodeStatus", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GiveShippingCodeStatusResponse GiveShippingCodeStatus(GiveShippingCodeStatusRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GiveShippingCodeStatus) of message GiveShippingCodeStatusRequest does not match the default value (GiveShippingCodeStatus)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GiveShippingCodeStatus", ReplyAction="*")]
        System.Threading.Tasks.Task<GiveShippingCodeStatusResponse> GiveShippingCodeStatusAsync(GiveShippingCodeStatusRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GenerateShippingCodeRuch2Home) of message GenerateShippingCodeRuch2HomeRequest does not match the default value (GenerateShippingCodeRuch2Home)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GenerateShippingCodeRuch2Home", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GenerateShippingCodeRuch2HomeResponse GenerateShippingCodeRuch2Home(GenerateShippingCodeRuch2HomeRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GenerateShippingCodeRuch2Home) of message GenerateShippingCodeRuch2HomeRequest does not match the default value (GenerateShippingCodeRuch2Home)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GenerateShippingCodeRuch2Home", ReplyAction="*")]
        System.Threading.Tasks.Task<GenerateShippingCodeRuch2HomeResponse> GenerateShippingCodeRuch2HomeAsync(GenerateShippingCodeRuch2HomeRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GenerateLabelBusinessPackRuch2Home) of message GenerateLabelBusinessPackRuch2HomeRequest does not match the default value (GenerateLabelBusinessPackRuch2Home)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GenerateLabelBusinessPackRuch2Home", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GenerateLabelBusinessPackRuch2HomeResponse GenerateLabelBusinessPackRuch2Home(GenerateLabelBusinessPackRuch2HomeRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GenerateLabelBusinessPackRuch2Home) of message GenerateLabelBusinessPackRuch2HomeRequest does not match the default value (GenerateLabelBusinessPackRuch2Home)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GenerateLabelBusinessPackRuch2Home", ReplyAction="*")]
        System.Threading.Tasks.Task<GenerateLabelBusinessPackRuch2HomeResponse> GenerateLabelBusinessPackRuch2HomeAsync(GenerateLabelBusinessPackRuch2HomeRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GenerateLabelBusinessPackAllegro) of message GenerateLabelBusinessPackAllegroRequest does not match the default value (GenerateLabelBusinessPackAllegro)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GenerateLabelBusinessPackAllegro", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GenerateLabelBusinessPackAllegroResponse GenerateLabelBusinessPackAllegro(GenerateLabelBusinessPackAllegroRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GenerateLabelBusinessPackAllegro) of message GenerateLabelBusinessPackAllegroRequest does not match the default value (GenerateLabelBusinessPackAllegro)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GenerateLabelBusinessPackAllegro", ReplyAction="*")]
        System.Threading.Tasks.Task<GenerateLabelBusinessPackAllegroResponse> GenerateLabelBusinessPackAllegroAsync(GenerateLabelBusinessPackAllegroRequest request);

        // CODEGEN: Generating message contract since the wrapper name (GenerateLabelBusinessPackListAllegro) of message GenerateLabelBusinessPackListAllegroRequest does not match the default value (GenerateLabelBusinessPackListAllegro)

        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GenerateLabelBusinessPackListAllegro", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GenerateLabelBusinessPackListAllegroResponse GenerateLabelBusinessPackListAllegro(GenerateLabelBusinessPackListAllegroRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GenerateLabelBusinessPackListAllegro) of message GenerateLabelBusinessPackListAllegroRequest does not match the default value (GenerateLabelBusinessPackListAllegro)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GenerateLabelBusinessPackListAllegro", ReplyAction="*")]
        System.Threading.Tasks.Task<GenerateLabelBusinessPackListAllegroResponse> GenerateLabelBusinessPackListAllegroAsync(GenerateLabelBusinessPackListAllegroRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (CustomerConfirmPackReturn) of message CustomerConfirmPackReturnRequest does not match the default value (CustomerConfirmPackReturn)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/CustomerConfirmPackReturn", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        CustomerConfirmPackReturnResponse CustomerConfirmPackReturn(CustomerConfirmPackReturnRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (CustomerConfirmPackReturn) of message CustomerConfirmPackReturnRequest does not match the default value (CustomerConfirmPackReturn)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/CustomerConfirmPackReturn", ReplyAction="*")]
        System.Threading.Tasks.Task<CustomerConfirmPackReturnResponse> CustomerConfirmPackReturnAsync(CustomerConfirmPackReturnRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (CustomerGetPackagesToBeReturned) of message CustomerGetPackagesToBeReturnedRequest does not match the default value (CustomerGetPackagesToBeReturned)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/CustomerGetPackagesToBeReturned", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        CustomerGetPackagesToBeReturnedResponse CustomerGetPackagesToBeReturned(CustomerGetPackagesToBeReturnedRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (CustomerGetPackagesToBeReturned) of message CustomerGetPackagesToBeReturnedRequest does not match the default value (CustomerGetPackagesToBeReturned)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/CustomerGetPackagesToBeReturned", ReplyAction="*")]
        System.Threading.Tasks.Task<CustomerGetPackagesToBeReturnedResponse> CustomerGetPackagesToBeReturnedAsync(CustomerGetPackagesToBeReturnedRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (CallPickup) of message CallPickupRequest does not match the default value (CallPickup)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/CallPickup", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        CallPickupResponse CallPickup(CallPickupRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (CallPickup) of message CallPickupRequest does not match the default value (CallPickup)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/CallPickup", ReplyAction="*")]
        System.Threading.Tasks.Task<CallPickupResponse> CallPickupAsync(CallPickupRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (CallPickupAllegro) of message CallPickupAllegroRequest does not match the default value (CallPickupAllegro)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/CallPickupAllegro", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        CallPickupAllegroResponse CallPickupAllegro(CallPickupAllegroRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (CallPickupAllegro) of message CallPickupAllegroRequest does not match the default value (CallPickupAllegro)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/CallPickupAllegro", ReplyAction="*")]
        System.Threading.Tasks.Task<CallPickupAllegroResponse> CallPickupAllegroAsync(CallPickupAllegroRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetAvailablePickups) of message GetAvailablePickupsRequest does not match the default value (GetAvailablePickups)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GetAvailablePickups", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetAvailablePickupsResponse GetAvailablePickups(GetAvailablePickupsRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (GetAvailablePickups) of message GetAvailablePickupsRequest does not match the default value (GetAvailablePickups)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/GetAvailablePickups", ReplyAction="*")]
        System.Threading.Tasks.Task<GetAvailablePickupsResponse> GetAvailablePickupsAsync(GetAvailablePickupsRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (OrderPickupsFromLastDays) of message OrderPickupsFromLastDaysRequest does not match the default value (OrderPickupsFromLastDays)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/OrderPickupsFromLastDays", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        OrderPickupsFromLastDaysResponse OrderPickupsFromLastDays(OrderPickupsFromLastDaysRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (OrderPickupsFromLastDays) of message OrderPickupsFromLastDaysRequest does not match the default value (OrderPickupsFromLastDays)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="https://91.242.220.103/WebServicePwR/OrderPickupsFromLastDays", ReplyAction="*")]
        System.Threading.Tasks.Task<OrderPickupsFromLastDaysResponse> OrderPickupsFromLastDaysAsync(OrderPickupsFromLastDaysRequest request);
    }
}
