#pragma warning disable 1591

namespace DorvaTor.External.Schenker.TransportOrders {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://api.schenker.pl/TransportOrders/")]
    public enum orderResponseStatusCode {
        
        OK,
        
        CREATED,
        
        NOTFOUND,
        
        ERROR,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://api.schenker.pl/TransportOrders/", ConfigurationName="TransportOrders.TransportOrders")]
    internal interface TransportOrders {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.schenker.pl/TransportOrders/TransportOrders/cancelOrderRequest", ReplyAction="http://api.schenker.pl/TransportOrders/TransportOrders/cancelOrderResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SchemaValidationError), Action="http://www.w3.org/2005/08/addressing/soap/fault", Name="schemaValidationError")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnhandledFault), Action="http://www.w3.org/2005/08/addressing/soap/fault", Name="unhandledFaultException")]
        [System.ServiceModel.FaultContractAttribute(typeof(WrongClientId), Action="http://www.w3.org/2005/08/addressing/soap/fault", Name="wrongClientId")]
        [System.ServiceModel.FaultContractAttribute(typeof(OrderDataMissing), Action="http://www.w3.org/2005/08/addressing/soap/fault", Name="orderDataMissing")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceTemporaryUnavailable), Action="http://www.w3.org/2005/08/addressing/soap/fault", Name="serviceTemporaryUnavailableException")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        cancelOrderResponse cancelOrder(cancelOrderRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.schenker.pl/TransportOrders/TransportOrders/cancelOrderRequest", ReplyAction="http://api.schenker.pl/TransportOrders/TransportOrders/cancelOrderResponse")]
        System.Threading.Tasks.Task<cancelOrderResponse> cancelOrderAsync(cancelOrderRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.schenker.pl/TransportOrders/TransportOrders/createManifestRequest", ReplyAction="http://api.schenker.pl/TransportOrders/TransportOrders/createManifestResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SchemaValidationError), Action="http://www.w3.org/2005/08/addressing/soap/fault", Name="schemaValidationError")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnhandledFault), Action="http://www.w3.org/2005/08/addressing/soap/fault", Name="unhandledFaultException")]
        [System.ServiceModel.FaultContractAttribute(typeof(ValidationError[]), Action="http://www.w3.org/2005/08/addressing/soap/fault", Name="validationErrors")]
        [System.ServiceModel.FaultContractAttribute(typeof(SchenkerAPIError[]), Action="http://www.w3.org/2005/08/addressing/soap/fault", Name="schenkerAPIFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceTemporaryUnavailable), Action="http://www.w3.org/2005/08/addressing/soap/fault", Name="serviceTemporaryUnavailableException")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        createManifestResponse createManifest(createManifestRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.schenker.pl/TransportOrders/TransportOrders/createManifestRequest", ReplyAction="http://api.schenker.pl/TransportOrders/TransportOrders/createManifestResponse")]
        System.Threading.Tasks.Task<createManifestResponse> createManifestAsync(createManifestRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.schenker.pl/TransportOrders/TransportOrders/createOrderRequest", ReplyAction="http://api.schenker.pl/TransportOrders/TransportOrders/createOrderResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(TransportOrderFaultRow[]), Action="http://www.w3.org/2005/08/addressing/soap/fault", Name="transportOrderFaultList")]
        [System.ServiceModel.FaultContractAttribute(typeof(SchemaValidationError), Action="http://www.w3.org/2005/08/addressing/soap/fault", Name="schemaValidationError")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnhandledFault), Action="http://www.w3.org/2005/08/addressing/soap/fault", Name="unhandledFaultException")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceTemporaryUnavailable), Action="http://www.w3.org/2005/08/addressing/soap/fault", Name="serviceTemporaryUnavailableException")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        createOrderResponse createOrder(createOrderRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.schenker.pl/TransportOrders/TransportOrders/createOrderRequest", ReplyAction="http://api.schenker.pl/TransportOrders/TransportOrders/createOrderResponse")]
        System.Threading.Tasks.Task<createOrderResponse> createOrderAsync(createOrderRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.schenker.pl/TransportOrders/TransportOrders/forecastOrderRequest", ReplyAction="http://api.schenker.pl/TransportOrders/TransportOrders/forecastOrderResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(TransportOrderFaultRow[]), Action="http://www.w3.org/2005/08/addressing/soap/fault", Name="transportOrderFaultList")]
        [System.ServiceModel.FaultContractAttribute(typeof(SchemaValidationError), Action="http://www.w3.org/2005/08/addressing/soap/fault", Name="schemaValidationError")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnhandledFault), Action="http://www.w3.org/2005/08/addressing/soap/fault", Name="unhandledFaultException")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceTemporaryUnavailable), Action="http://www.w3.org/2005/08/addressing/soap/fault", Name="serviceTemporaryUnavailableException")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        forecastOrderResponse forecastOrder(forecastOrderRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.schenker.pl/TransportOrders/TransportOrders/forecastOrderRequest", ReplyAction="http://api.schenker.pl/TransportOrders/TransportOrders/forecastOrderResponse")]
        System.Threading.Tasks.Task<forecastOrderResponse> forecastOrderAsync(forecastOrderRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.schenker.pl/TransportOrders/TransportOrders/getAdrDictionaryRequest", ReplyAction="http://api.schenker.pl/TransportOrders/TransportOrders/getAdrDictionaryResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SchemaValidationError), Action="http://www.w3.org/2005/08/addressing/soap/fault", Name="schemaValidationError")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnhandledFault), Action="http://www.w3.org/2005/08/addressing/soap/fault", Name="unhandledFaultException")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceTemporaryUnavailable), Action="http://www.w3.org/2005/08/addressing/soap/fault", Name="serviceTemporaryUnavailableException")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getAdrDictionaryResponse getAdrDictionary(getAdrDictionaryRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.schenker.pl/TransportOrders/TransportOrders/getAdrDictionaryRequest", ReplyAction="http://api.schenker.pl/TransportOrders/TransportOrders/getAdrDictionaryResponse")]
        System.Threading.Tasks.Task<getAdrDictionaryResponse> getAdrDictionaryAsync(getAdrDictionaryRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.schenker.pl/TransportOrders/TransportOrders/getAvailableServicesRequest", ReplyAction="http://api.schenker.pl/TransportOrders/TransportOrders/getAvailableServicesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SchemaValidationError), Action="http://www.w3.org/2005/08/addressing/soap/fault", Name="schemaValidationError")]
        [System.ServiceModel.FaultContractAttribute(typeof(PostalCodeNotFound), Action="http://www.w3.org/2005/08/addressing/soap/fault", Name="postalCodeNotFound")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnhandledFault), Action="http://www.w3.org/2005/08/addressing/soap/fault", Name="unhandledFaultException")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceTemporaryUnavailable), Action="http://www.w3.org/2005/08/addressing/soap/fault", Name="serviceTemporaryUnavailableException")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getAvailableServicesResponse getAvailableServices(getAvailableServicesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.schenker.pl/TransportOrders/TransportOrders/getAvailableServicesRequest", ReplyAction="http://api.schenker.pl/TransportOrders/TransportOrders/getAvailableServicesResponse")]
        System.Threading.Tasks.Task<getAvailableServicesResponse> getAvailableServicesAsync(getAvailableServicesRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.schenker.pl/TransportOrders/TransportOrders/getDictionaryRequest", ReplyAction="http://api.schenker.pl/TransportOrders/TransportOrders/getDictionaryResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SchemaValidationError), Action="http://www.w3.org/2005/08/addressing/soap/fault", Name="schemaValidationError")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnhandledFault), Action="http://www.w3.org/2005/08/addressing/soap/fault", Name="unhandledFaultException")]
        [System.ServiceModel.FaultContractAttribute(typeof(DictionaryNotFound), Action="http://www.w3.org/2005/08/addressing/soap/fault", Name="dictionaryNotFound")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceTemporaryUnavailable), Action="http://www.w3.org/2005/08/addressing/soap/fault", Name="serviceTemporaryUnavailableException")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getDictionaryResponse getDictionary(getDictionaryRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.schenker.pl/TransportOrders/TransportOrders/getDictionaryRequest", ReplyAction="http://api.schenker.pl/TransportOrders/TransportOrders/getDictionaryResponse")]
        System.Threading.Tasks.Task<getDictionaryResponse> getDictionaryAsync(getDictionaryRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.schenker.pl/TransportOrders/TransportOrders/getDistanceRequest", ReplyAction="http://api.schenker.pl/TransportOrders/TransportOrders/getDistanceResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SchemaValidationError), Action="http://www.w3.org/2005/08/addressing/soap/fault", Name="schemaValidationError")]
        [System.ServiceModel.FaultContractAttribute(typeof(PostalCodeNotFound), Action="http://www.w3.org/2005/08/addressing/soap/fault", Name="postalCodeNotFound")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnhandledFault), Action="http://www.w3.org/2005/08/addressing/soap/fault", Name="unhandledFaultException")]
        [System.ServiceModel.FaultContractAttribute(typeof(DistanceNotDefined), Action="http://www.w3.org/2005/08/addressing/soap/fault", Name="distanceNotDefined")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceTemporaryUnavailable), Action="http://www.w3.org/2005/08/addressing/soap/fault", Name="serviceTemporaryUnavailableException")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getDistanceResponse getDistance(getDistanceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.schenker.pl/TransportOrders/TransportOrders/getDistanceRequest", ReplyAction="http://api.schenker.pl/TransportOrders/TransportOrders/getDistanceResponse")]
        System.Threading.Tasks.Task<getDistanceResponse> getDistanceAsync(getDistanceRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.schenker.pl/TransportOrders/TransportOrders/getDocumentsRequest", ReplyAction="http://api.schenker.pl/TransportOrders/TransportOrders/getDocumentsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SchemaValidationError), Action="http://www.w3.org/2005/08/addressing/soap/fault", Name="schemaValidationError")]
        [System.ServiceModel.FaultContractAttribute(typeof(GenerateDocumentsError), Action="http://www.w3.org/2005/08/addressing/soap/fault", Name="generateDocumentsError")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnhandledFault), Action="http://www.w3.org/2005/08/addressing/soap/fault", Name="unhandledFaultException")]
        [System.ServiceModel.FaultContractAttribute(typeof(DocumentNotFound), Action="http://www.w3.org/2005/08/addressing/soap/fault", Name="documentNotFound")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceTemporaryUnavailable), Action="http://www.w3.org/2005/08/addressing/soap/fault", Name="serviceTemporaryUnavailableException")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getDocumentsResponse getDocuments(getDocumentsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.schenker.pl/TransportOrders/TransportOrders/getDocumentsRequest", ReplyAction="http://api.schenker.pl/TransportOrders/TransportOrders/getDocumentsResponse")]
        System.Threading.Tasks.Task<getDocumentsResponse> getDocumentsAsync(getDocumentsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.schenker.pl/TransportOrders/TransportOrders/getXmlDocumentsRequest", ReplyAction="http://api.schenker.pl/TransportOrders/TransportOrders/getXmlDocumentsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SchemaValidationError), Action="http://www.w3.org/2005/08/addressing/soap/fault", Name="schemaValidationError")]
        [System.ServiceModel.FaultContractAttribute(typeof(GenerateDocumentsError), Action="http://www.w3.org/2005/08/addressing/soap/fault", Name="generateDocumentsError")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnhandledFault), Action="http://www.w3.org/2005/08/addressing/soap/fault", Name="unhandledFaultException")]
        [System.ServiceModel.FaultContractAttribute(typeof(DocumentNotFound), Action="http://www.w3.org/2005/08/addressing/soap/fault", Name="documentNotFound")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceTemporaryUnavailable), Action="http://www.w3.org/2005/08/addressing/soap/fault", Name="serviceTemporaryUnavailableException")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getXmlDocumentsResponse getXmlDocuments(getXmlDocumentsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.schenker.pl/TransportOrders/TransportOrders/getXmlDocumentsRequest", ReplyAction="http://api.schenker.pl/TransportOrders/TransportOrders/getXmlDocumentsResponse")]
        System.Threading.Tasks.Task<getXmlDocumentsResponse> getXmlDocumentsAsync(getXmlDocumentsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.schenker.pl/TransportOrders/TransportOrders/getETollFactorRequest", ReplyAction="http://api.schenker.pl/TransportOrders/TransportOrders/getETollFactorResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ClientInactive), Action="http://www.w3.org/2005/08/addressing/soap/fault", Name="clientInactive")]
        [System.ServiceModel.FaultContractAttribute(typeof(ETollFactorNotDefined), Action="http://www.w3.org/2005/08/addressing/soap/fault", Name="eTollFactorNotDefined")]
        [System.ServiceModel.FaultContractAttribute(typeof(SchemaValidationError), Action="http://www.w3.org/2005/08/addressing/soap/fault", Name="schemaValidationError")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnhandledFault), Action="http://www.w3.org/2005/08/addressing/soap/fault", Name="unhandledFaultException")]
        [System.ServiceModel.FaultContractAttribute(typeof(WrongClientId), Action="http://www.w3.org/2005/08/addressing/soap/fault", Name="wrongClientId")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceTemporaryUnavailable), Action="http://www.w3.org/2005/08/addressing/soap/fault", Name="serviceTemporaryUnavailableException")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getETollFactorResponse getETollFactor(getETollFactorRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.schenker.pl/TransportOrders/TransportOrders/getETollFactorRequest", ReplyAction="http://api.schenker.pl/TransportOrders/TransportOrders/getETollFactorResponse")]
        System.Threading.Tasks.Task<getETollFactorResponse> getETollFactorAsync(getETollFactorRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.schenker.pl/TransportOrders/TransportOrders/getFuelFactorRequest", ReplyAction="http://api.schenker.pl/TransportOrders/TransportOrders/getFuelFactorResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(ClientInactive), Action="http://www.w3.org/2005/08/addressing/soap/fault", Name="clientInactive")]
        [System.ServiceModel.FaultContractAttribute(typeof(SchemaValidationError), Action="http://www.w3.org/2005/08/addressing/soap/fault", Name="schemaValidationError")]
        [System.ServiceModel.FaultContractAttribute(typeof(FuelFactorNotDefined), Action="http://www.w3.org/2005/08/addressing/soap/fault", Name="fuelFactorNotDefined")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnhandledFault), Action="http://www.w3.org/2005/08/addressing/soap/fault", Name="unhandledFaultException")]
        [System.ServiceModel.FaultContractAttribute(typeof(WrongClientId), Action="http://www.w3.org/2005/08/addressing/soap/fault", Name="wrongClientId")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceTemporaryUnavailable), Action="http://www.w3.org/2005/08/addressing/soap/fault", Name="serviceTemporaryUnavailableException")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getFuelFactorResponse getFuelFactor(getFuelFactorRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.schenker.pl/TransportOrders/TransportOrders/getFuelFactorRequest", ReplyAction="http://api.schenker.pl/TransportOrders/TransportOrders/getFuelFactorResponse")]
        System.Threading.Tasks.Task<getFuelFactorResponse> getFuelFactorAsync(getFuelFactorRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.schenker.pl/TransportOrders/TransportOrders/getMartsRequest", ReplyAction="http://api.schenker.pl/TransportOrders/TransportOrders/getMartsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SchemaValidationError), Action="http://www.w3.org/2005/08/addressing/soap/fault", Name="schemaValidationError")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnhandledFault), Action="http://www.w3.org/2005/08/addressing/soap/fault", Name="unhandledFaultException")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceTemporaryUnavailable), Action="http://www.w3.org/2005/08/addressing/soap/fault", Name="serviceTemporaryUnavailableException")]
        [System.ServiceModel.FaultContractAttribute(typeof(ClientNotFoundFault), Action="http://www.w3.org/2005/08/addressing/soap/fault", Name="clientNotFoundFault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getMartsResponse getMarts(getMartsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.schenker.pl/TransportOrders/TransportOrders/getMartsRequest", ReplyAction="http://api.schenker.pl/TransportOrders/TransportOrders/getMartsResponse")]
        System.Threading.Tasks.Task<getMartsResponse> getMartsAsync(getMartsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.schenker.pl/TransportOrders/TransportOrders/getOrderStatusRequest", ReplyAction="http://api.schenker.pl/TransportOrders/TransportOrders/getOrderStatusResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SchemaValidationError), Action="http://www.w3.org/2005/08/addressing/soap/fault", Name="schemaValidationError")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnhandledFault), Action="http://www.w3.org/2005/08/addressing/soap/fault", Name="unhandledFaultException")]
        [System.ServiceModel.FaultContractAttribute(typeof(StatusNotKnown), Action="http://www.w3.org/2005/08/addressing/soap/fault", Name="statusNotKnown")]
        [System.ServiceModel.FaultContractAttribute(typeof(OrderNotFound), Action="http://www.w3.org/2005/08/addressing/soap/fault", Name="orderNotFound")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceTemporaryUnavailable), Action="http://www.w3.org/2005/08/addressing/soap/fault", Name="serviceTemporaryUnavailableException")]
        [System.ServiceModel.FaultContractAttribute(typeof(ClientNotFoundFault), Action="http://www.w3.org/2005/08/addressing/soap/fault", Name="clientNotFoundFault")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getOrderStatusResponse getOrderStatus(getOrderStatusRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.schenker.pl/TransportOrders/TransportOrders/getOrderStatusRequest", ReplyAction="http://api.schenker.pl/TransportOrders/TransportOrders/getOrderStatusResponse")]
        System.Threading.Tasks.Task<getOrderStatusResponse> getOrderStatusAsync(getOrderStatusRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.schenker.pl/TransportOrders/TransportOrders/getPackageDictionaryRequest", ReplyAction="http://api.schenker.pl/TransportOrders/TransportOrders/getPackageDictionaryResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SchemaValidationError), Action="http://www.w3.org/2005/08/addressing/soap/fault", Name="schemaValidationError")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnhandledFault), Action="http://www.w3.org/2005/08/addressing/soap/fault", Name="unhandledFaultException")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceTemporaryUnavailable), Action="http://www.w3.org/2005/08/addressing/soap/fault", Name="serviceTemporaryUnavailableException")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getPackageDictionaryResponse getPackageDictionary(getPackageDictionaryRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.schenker.pl/TransportOrders/TransportOrders/getPackageDictionaryRequest", ReplyAction="http://api.schenker.pl/TransportOrders/TransportOrders/getPackageDictionaryResponse")]
        System.Threading.Tasks.Task<getPackageDictionaryResponse> getPackageDictionaryAsync(getPackageDictionaryRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.schenker.pl/TransportOrders/TransportOrders/getPalletNoRequest", ReplyAction="http://api.schenker.pl/TransportOrders/TransportOrders/getPalletNoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SchemaValidationError), Action="http://www.w3.org/2005/08/addressing/soap/fault", Name="schemaValidationError")]
        [System.ServiceModel.FaultContractAttribute(typeof(PostalCodeNotFound), Action="http://www.w3.org/2005/08/addressing/soap/fault", Name="postalCodeNotFound")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnhandledFault), Action="http://www.w3.org/2005/08/addressing/soap/fault", Name="unhandledFaultException")]
        [System.ServiceModel.FaultContractAttribute(typeof(WrongNipNumber), Action="http://www.w3.org/2005/08/addressing/soap/fault", Name="wrongNipNumber")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceTemporaryUnavailable), Action="http://www.w3.org/2005/08/addressing/soap/fault", Name="serviceTemporaryUnavailableException")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getPalletNoResponse getPalletNo(getPalletNoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.schenker.pl/TransportOrders/TransportOrders/getPalletNoRequest", ReplyAction="http://api.schenker.pl/TransportOrders/TransportOrders/getPalletNoResponse")]
        System.Threading.Tasks.Task<getPalletNoResponse> getPalletNoAsync(getPalletNoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.schenker.pl/TransportOrders/TransportOrders/getPostCodeInfoRequest", ReplyAction="http://api.schenker.pl/TransportOrders/TransportOrders/getPostCodeInfoResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SchemaValidationError), Action="http://www.w3.org/2005/08/addressing/soap/fault", Name="schemaValidationError")]
        [System.ServiceModel.FaultContractAttribute(typeof(PostalCodeNotFound), Action="http://www.w3.org/2005/08/addressing/soap/fault", Name="postalCodeNotFound")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnhandledFault), Action="http://www.w3.org/2005/08/addressing/soap/fault", Name="unhandledFaultException")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceTemporaryUnavailable), Action="http://www.w3.org/2005/08/addressing/soap/fault", Name="serviceTemporaryUnavailableException")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getPostCodeInfoResponse getPostCodeInfo(getPostCodeInfoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.schenker.pl/TransportOrders/TransportOrders/getPostCodeInfoRequest", ReplyAction="http://api.schenker.pl/TransportOrders/TransportOrders/getPostCodeInfoResponse")]
        System.Threading.Tasks.Task<getPostCodeInfoResponse> getPostCodeInfoAsync(getPostCodeInfoRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.schenker.pl/TransportOrders/TransportOrders/getTrackingRequest", ReplyAction="http://api.schenker.pl/TransportOrders/TransportOrders/getTrackingResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(SchemaValidationError), Action="http://www.w3.org/2005/08/addressing/soap/fault", Name="schemaValidationError")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnhandledFault), Action="http://www.w3.org/2005/08/addressing/soap/fault", Name="unhandledFaultException")]
        [System.ServiceModel.FaultContractAttribute(typeof(TrackingFault), Action="http://www.w3.org/2005/08/addressing/soap/fault", Name="trackingFault")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceTemporaryUnavailable), Action="http://www.w3.org/2005/08/addressing/soap/fault", Name="serviceTemporaryUnavailableException")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getTrackingResponse getTracking(getTrackingRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.schenker.pl/TransportOrders/TransportOrders/getTrackingRequest", ReplyAction="http://api.schenker.pl/TransportOrders/TransportOrders/getTrackingResponse")]
        System.Threading.Tasks.Task<getTrackingResponse> getTrackingAsync(getTrackingRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.schenker.pl/TransportOrders/TransportOrders/modifyTransportOrderRequest", ReplyAction="http://api.schenker.pl/TransportOrders/TransportOrders/modifyTransportOrderResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(TransportOrderFaultRow[]), Action="http://www.w3.org/2005/08/addressing/soap/fault", Name="transportOrderFaultList")]
        [System.ServiceModel.FaultContractAttribute(typeof(SchemaValidationError), Action="http://www.w3.org/2005/08/addressing/soap/fault", Name="schemaValidationError")]
        [System.ServiceModel.FaultContractAttribute(typeof(UnhandledFault), Action="http://www.w3.org/2005/08/addressing/soap/fault", Name="unhandledFaultException")]
        [System.ServiceModel.FaultContractAttribute(typeof(ServiceTemporaryUnavailable), Action="http://www.w3.org/2005/08/addressing/soap/fault", Name="serviceTemporaryUnavailableException")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        modifyTransportOrderResponse modifyTransportOrder(modifyTransportOrderRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://api.schenker.pl/TransportOrders/TransportOrders/modifyTransportOrderRequest", ReplyAction="http://api.schenker.pl/TransportOrders/TransportOrders/modifyTransportOrderResponse")]
        System.Threading.Tasks.Task<modifyTransportOrderResponse> modifyTransportOrderAsync(modifyTransportOrderRequest request);
    }
}

#pragma warning restore 1591
