namespace DorvaTor.External.Schenker.TransportOrders {
    using System;

    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="modifyTransportOrderRequest", WrapperNamespace="http://api.schenker.pl/TransportOrders/", IsWrapped=true)]
    class modifyTransportOrderRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.schenker.pl/TransportOrders/", Order=0)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string clientId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.schenker.pl/TransportOrders/", Order=1)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string installId;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.schenker.pl/TransportOrders/", Order=2)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DataOrigin dataOrigin;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.schenker.pl/TransportOrders/", Order=3)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string waybillNo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.schenker.pl/TransportOrders/", Order=4)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string product;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.schenker.pl/TransportOrders/", Order=5)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime pickupFrom;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.schenker.pl/TransportOrders/", Order=6)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime pickupTo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.schenker.pl/TransportOrders/", Order=7)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime deliveryFrom;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.schenker.pl/TransportOrders/", Order=8)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime deliveryTo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.schenker.pl/TransportOrders/", Order=9)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string comment;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.schenker.pl/TransportOrders/", Order=10)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string deliveryInstructions;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.schenker.pl/TransportOrders/", Order=11)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public Party sender;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.schenker.pl/TransportOrders/", Order=12)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public Party recipient;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.schenker.pl/TransportOrders/", Order=13)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public Party payer;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.schenker.pl/TransportOrders/", Order=14)]
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [System.Xml.Serialization.XmlArrayItemAttribute("colli", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public Colli[] packages;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.schenker.pl/TransportOrders/", Order=15)]
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public bool ssccMatching;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.schenker.pl/TransportOrders/", Order=16)]
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute("sscc", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public Sscc[] sscc;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.schenker.pl/TransportOrders/", Order=17)]
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute("adr", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public Adr[] adrs;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.schenker.pl/TransportOrders/", Order=18)]
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute("service", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public Service[] services;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://api.schenker.pl/TransportOrders/", Order=19)]
        [System.Xml.Serialization.XmlArrayAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        [System.Xml.Serialization.XmlArrayItemAttribute("reference", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=false)]
        public Reference[] references;
        
        public modifyTransportOrderRequest() {
        }
        
        public modifyTransportOrderRequest(
                    string clientId, 
                    string installId, 
                    DataOrigin dataOrigin, 
                    string waybillNo, 
                    string product, 
                    System.DateTime pickupFrom, 
                    System.DateTime pickupTo, 
                    System.DateTime deliveryFrom, 
                    System.DateTime deliveryTo, 
                    string comment, 
                    string deliveryInstructions, 
                    Party sender, 
                    Party recipient, 
                    Party payer, 
                    Colli[] packages, 
                    bool ssccMatching, 
                    Sscc[] sscc, 
                    Adr[] adrs, 
                    Service[] services, 
                    Reference[] references) {
            this.clientId = clientId;
            this.installId = installId;
            this.dataOrigin = dataOrigin;
            this.waybillNo = waybillNo;
            this.product = product;
            this.pickupFrom = pickupFrom;
            this.pickupTo = pickupTo;
            this.deliveryFrom = deliveryFrom;
            this.deliveryTo = deliveryTo;
            this.comment = comment;
            this.deliveryInstructions = deliveryInstructions;
            this.sender = sender;
            this.recipient = recipient;
            this.payer = payer;
            this.packages = packages;
            this.ssccMatching = ssccMatching;
            this.sscc = sscc;
            this.adrs = adrs;
            this.services = services;
            this.references = references;
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    internal class TransportOrdersClient : System.ServiceModel.ClientBase<TransportOrders>, TransportOrders {
        
        public TransportOrdersClient() {
        }
        
        public TransportOrdersClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public TransportOrdersClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public TransportOrdersClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public TransportOrdersClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public cancelOrderResponse cancelOrder(cancelOrderRequest request) {
            return base.Channel.cancelOrder(request);
        }
        
        public System.Threading.Tasks.Task<cancelOrderResponse> cancelOrderAsync(cancelOrderRequest request) {
            return base.Channel.cancelOrderAsync(request);
        }
        
        public createManifestResponse createManifest(createManifestRequest request) {
            return base.Channel.createManifest(request);
        }
        
        public System.Threading.Tasks.Task<createManifestResponse> createManifestAsync(createManifestRequest request) {
            return base.Channel.createManifestAsync(request);
        }
        
        public createOrderResponse createOrder(createOrderRequest request) {
            return base.Channel.createOrder(request);
        }
        
        public System.Threading.Tasks.Task<createOrderResponse> createOrderAsync(createOrderRequest request) {
            return base.Channel.createOrderAsync(request);
        }
        
        public forecastOrderResponse forecastOrder(forecastOrderRequest request) {
            return base.Channel.forecastOrder(request);
        }
        
        public System.Threading.Tasks.Task<forecastOrderResponse> forecastOrderAsync(forecastOrderRequest request) {
            return base.Channel.forecastOrderAsync(request);
        }
        
        public getAdrDictionaryResponse getAdrDictionary(getAdrDictionaryRequest request) {
            return base.Channel.getAdrDictionary(request);
        }
        
        public System.Threading.Tasks.Task<getAdrDictionaryResponse> getAdrDictionaryAsync(getAdrDictionaryRequest request) {
            return base.Channel.getAdrDictionaryAsync(request);
        }
        
        public getAvailableServicesResponse getAvailableServices(getAvailableServicesRequest request) {
            return base.Channel.getAvailableServices(request);
        }
        
        public System.Threading.Tasks.Task<getAvailableServicesResponse> getAvailableServicesAsync(getAvailableServicesRequest request) {
            return base.Channel.getAvailableServicesAsync(request);
        }
        
        public getDictionaryResponse getDictionary(getDictionaryRequest request) {
            return base.Channel.getDictionary(request);
        }
        
        public System.Threading.Tasks.Task<getDictionaryResponse> getDictionaryAsync(getDictionaryRequest request) {
            return base.Channel.getDictionaryAsync(request);
        }
        
        public getDistanceResponse getDistance(getDistanceRequest request) {
            return base.Channel.getDistance(request);
        }
        
        public System.Threading.Tasks.Task<getDistanceResponse> getDistanceAsync(getDistanceRequest request) {
            return base.Channel.getDistanceAsync(request);
        }
        
        public getDocumentsResponse getDocuments(getDocumentsRequest request) {
            return base.Channel.getDocuments(request);
        }
        
        public System.Threading.Tasks.Task<getDocumentsResponse> getDocumentsAsync(getDocumentsRequest request) {
            return base.Channel.getDocumentsAsync(request);
        }
        
        public getXmlDocumentsResponse getXmlDocuments(getXmlDocumentsRequest request) {
            return base.Channel.getXmlDocuments(request);
        }
        
        public System.Threading.Tasks.Task<getXmlDocumentsResponse> getXmlDocumentsAsync(getXmlDocumentsRequest request) {
            return base.Channel.getXmlDocumentsAsync(request);
        }
        
        public getETollFactorResponse getETollFactor(getETollFactorRequest request) {
            return base.Channel.getETollFactor(request);
        }
        
        public System.Threading.Tasks.Task<getETollFactorResponse> getETollFactorAsync(getETollFactorRequest request) {
            return base.Channel.getETollFactorAsync(request);
        }
        
        public getFuelFactorResponse getFuelFactor(getFuelFactorRequest request) {
            return base.Channel.getFuelFactor(request);
        }
        
        public System.Threading.Tasks.Task<getFuelFactorResponse> getFuelFactorAsync(getFuelFactorRequest request) {
            return base.Channel.getFuelFactorAsync(request);
        }
        
        public getMartsResponse getMarts(getMartsRequest request) {
            return base.Channel.getMarts(request);
        }
        
        public System.Threading.Tasks.Task<getMartsResponse> getMartsAsync(getMartsRequest request) {
            return base.Channel.getMartsAsync(request);
        }
        
        public getOrderStatusResponse getOrderStatus(getOrderStatusRequest request) {
            return base.Channel.getOrderStatus(request);
        }
        
        public System.Threading.Tasks.Task<getOrderStatusResponse> getOrderStatusAsync(getOrderStatusRequest request) {
            return base.Channel.getOrderStatusAsync(request);
        }
        
        public getPackageDictionaryResponse getPackageDictionary(getPackageDictionaryRequest request) {
            return base.Channel.getPackageDictionary(request);
        }
        
        public System.Threading.Tasks.Task<getPackageDictionaryResponse> getPackageDictionaryAsync(getPackageDictionaryRequest request) {
            return base.Channel.getPackageDictionaryAsync(request);
        }
        
        public getPalletNoResponse getPalletNo(getPalletNoRequest request) {
            return base.Channel.getPalletNo(request);
        }
        
        public System.Threading.Tasks.Task<getPalletNoResponse> getPalletNoAsync(getPalletNoRequest request) {
            return base.Channel.getPalletNoAsync(request);
        }
        
        public getPostCodeInfoResponse getPostCodeInfo(getPostCodeInfoRequest request) {
            return base.Channel.getPostCodeInfo(request);
        }
        
        public System.Threading.Tasks.Task<getPostCodeInfoResponse> getPostCodeInfoAsync(getPostCodeInfoRequest request) {
            return base.Channel.getPostCodeInfoAsync(request);
        }
        
        public getTrackingResponse getTracking(getTrackingRequest request) {
            return base.Channel.getTracking(request);
        }
        
        public System.Threading.Tasks.Task<getTrackingResponse> getTrackingAsync(getTrackingRequest request) {
            return base.Channel.getTrackingAsync(request);
        }
        
        public modifyTransportOrderResponse modifyTransportOrder(modifyTransportOrderRequest request) {
            return base.Channel.modifyTransportOrder(request);
        }
        
        public System.Threading.Tasks.Task<modifyTransportOrderResponse> modifyTransportOrderAsync(modifyTransportOrderRequest request) {
            return base.Channel.modifyTransportOrderAsync(request);
        }
    }
}
