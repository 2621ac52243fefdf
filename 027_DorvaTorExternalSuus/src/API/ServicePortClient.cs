namespace DorvaTor.External.Suus.API {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.ServiceModel;
    using System.Threading.Tasks;
    using System.ServiceModel.Channels;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="addAirOrderResponse", WrapperNamespace="cw", IsWrapped=true)]
    internal class addAirOrderResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public ReturnInfo result;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        public ErrorCodesResult[] errorCodes;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=2)]
        public string shipmentNo;
        
        public addAirOrderResponse() {
        }
        
        public addAirOrderResponse(ReturnInfo result, ErrorCodesResult[] errorCodes, string shipmentNo) {
            this.result = result;
            this.errorCodes = errorCodes;
            this.shipmentNo = shipmentNo;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="addSeaOrder", WrapperNamespace="cw", IsWrapped=true)]
    internal class addSeaOrderRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public Auth auth;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        public SeaOrder order;
        
        public addSeaOrderRequest() {
        }
        
        public addSeaOrderRequest(Auth auth, SeaOrder order) {
            this.auth = auth;
            this.order = order;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="addSeaOrderResponse", WrapperNamespace="cw", IsWrapped=true)]
    internal class addSeaOrderResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public ReturnInfo result;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        public ErrorCodesResult[] errorCodes;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=2)]
        public string shipmentNo;
        
        public addSeaOrderResponse() {
        }
        
        public addSeaOrderResponse(ReturnInfo result, ErrorCodesResult[] errorCodes, string shipmentNo) {
            this.result = result;
            this.errorCodes = errorCodes;
            this.shipmentNo = shipmentNo;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="addFtlOrder", WrapperNamespace="cw", IsWrapped=true)]
    internal class addFtlOrderRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public Auth auth;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        public FtlOrder order;
        
        public addFtlOrderRequest() {
        }
        
        public addFtlOrderRequest(Auth auth, FtlOrder order) {
            this.auth = auth;
            this.order = order;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="addFtlOrderResponse", WrapperNamespace="cw", IsWrapped=true)]
    internal class addFtlOrderResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public ReturnInfo result;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        public ErrorCodesResult[] errorCodes;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=2)]
        public string shipmentNo;
        
        public addFtlOrderResponse() {
        }
        
        public addFtlOrderResponse(ReturnInfo result, ErrorCodesResult[] errorCodes, string shipmentNo) {
            this.result = result;
            this.errorCodes = errorCodes;
            this.shipmentNo = shipmentNo;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getDocument", WrapperNamespace="cw", IsWrapped=true)]
    internal class getDocumentRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public Auth auth;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        public string document;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=2)]
        public string shipmentNo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=3)]
        public string reference;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=4)]
        public string masterNo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=5)]
        public Colli[] colliNo;
        
        public getDocumentRequest() {
        }
        
        public getDocumentRequest(Auth auth, string document, string shipmentNo, string reference, string masterNo, Colli[] colliNo) {
            this.auth = auth;
            this.document = document;
            this.shipmentNo = shipmentNo;
            this.reference = reference;
            this.masterNo = masterNo;
            this.colliNo = colliNo;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getDocumentResponse", WrapperNamespace="cw", IsWrapped=true)]
    internal class getDocumentResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public ReturnInfo result;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        public string shipmentNo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=2)]
        public string reference;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=3)]
        public string masterNo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=4)]
        public string document;
        
        public getDocumentResponse() {
        }
        
        public getDocumentResponse(ReturnInfo result, string shipmentNo, string reference, string masterNo, string document) {
            this.result = result;
            this.shipmentNo = shipmentNo;
            this.reference = reference;
            this.masterNo = masterNo;
            this.document = document;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getColliNo", WrapperNamespace="cw", IsWrapped=true)]
    internal class getColliNoRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public Auth auth;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        public Shipment[] shipments;
        
        public getColliNoRequest() {
        }
        
        public getColliNoRequest(Auth auth, Shipment[] shipments) {
            this.auth = auth;
            this.shipments = shipments;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="getColliNoResponse", WrapperNamespace="cw", IsWrapped=true)]
    internal class getColliNoResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=0)]
        public ReturnInfo result;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="", Order=1)]
        public ColliResult[] shipments;
        
        public getColliNoResponse() {
        }
        
        public getColliNoResponse(ReturnInfo result, ColliResult[] shipments) {
            this.result = result;
            this.shipments = shipments;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    internal class ServicePortClient : System.ServiceModel.ClientBase<ServicePort>, ServicePort {
        
        public ServicePortClient() {
        }
        
        public ServicePortClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public ServicePortClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ServicePortClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ServicePortClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getEventsResponse ServicePort.getEvents(getEventsRequest request) {
            return base.Channel.getEvents(request);
        }
        
        public ReturnInfo getEvents(Auth auth, Shipment[] shipments, out ShipmentsResult[] shipments1) {
            getEventsRequest inValue = new getEventsRequest();
            inValue.auth = auth;
            inValue.shipments = shipments;
            getEventsResponse retVal = ((ServicePort)(this)).getEvents(inValue);
            shipments1 = retVal.shipments;
            return retVal.result;
        }
        
        public System.Threading.Tasks.Task<getEventsResponse> getEventsAsync(getEventsRequest request) {
            return base.Channel.getEventsAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        addOrderResponse ServicePort.addOrder(addOrderRequest request) {
            return base.Channel.addOrder(request);
        }
        
        public ReturnInfo addOrder(Auth auth, Order order, out ErrorCodesResult[] errorCodes, out string shipmentNo) {
            addOrderRequest inValue = new addOrderRequest();
            inValue.auth = auth;
            inValue.order = order;
            addOrderResponse retVal = ((ServicePort)(this)).addOrder(inValue);
            errorCodes = retVal.errorCodes;
            shipmentNo = retVal.shipmentNo;
            return retVal.result;
        }
        
        public System.Threading.Tasks.Task<addOrderResponse> addOrderAsync(addOrderRequest request) {
            return base.Channel.addOrderAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        addAirOrderResponse ServicePort.addAirOrder(addAirOrderRequest request) {
            return base.Channel.addAirOrder(request);
        }
        
        public ReturnInfo addAirOrder(Auth auth, AirOrder order, out ErrorCodesResult[] errorCodes, out string shipmentNo) {
            addAirOrderRequest inValue = new addAirOrderRequest();
            inValue.auth = auth;
            inValue.order = order;
            addAirOrderResponse retVal = ((ServicePort)(this)).addAirOrder(inValue);
            errorCodes = retVal.errorCodes;
            shipmentNo = retVal.shipmentNo;
            return retVal.result;
        }
        
        public System.Threading.Tasks.Task<addAirOrderResponse> addAirOrderAsync(addAirOrderRequest request) {
            return base.Channel.addAirOrderAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        addSeaOrderResponse ServicePort.addSeaOrder(addSeaOrderRequest request) {
            return base.Channel.addSeaOrder(request);
        }
        
        public ReturnInfo addSeaOrder(Auth auth, SeaOrder order, out ErrorCodesResult[] errorCodes, out string shipmentNo) {
            addSeaOrderRequest inValue = new addSeaOrderRequest();
            inValue.auth = auth;
            inValue.order = order;
            addSeaOrderResponse retVal = ((ServicePort)(this)).addSeaOrder(inValue);
            errorCodes = retVal.errorCodes;
            shipmentNo = retVal.shipmentNo;
            return retVal.result;
        }
        
        public System.Threading.Tasks.Task<addSeaOrderResponse> addSeaOrderAsync(addSeaOrderRequest request) {
            return base.Channel.addSeaOrderAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        addFtlOrderResponse ServicePort.addFtlOrder(addFtlOrderRequest request) {
            return base.Channel.addFtlOrder(request);
        }
        
        public ReturnInfo addFtlOrder(Auth auth, FtlOrder order, out ErrorCodesResult[] errorCodes, out string shipmentNo) {
            addFtlOrderRequest inValue = new addFtlOrderRequest();
            inValue.auth = auth;
            inValue.order = order;
            addFtlOrderResponse retVal = ((ServicePort)(this)).addFtlOrder(inValue);
            errorCodes = retVal.errorCodes;
            shipmentNo = retVal.shipmentNo;
            return retVal.result;
        }
        
        public System.Threading.Tasks.Task<addFtlOrderResponse> addFtlOrderAsync(addFtlOrderRequest request) {
            return base.Channel.addFtlOrderAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getDocumentResponse ServicePort.getDocument(getDocumentRequest request) {
            return base.Channel.getDocument(request);
        }
        
        public ReturnInfo getDocument(Auth auth, ref string document, ref string shipmentNo, ref string reference, ref string masterNo, Colli[] colliNo) {
            getDocumentRequest inValue = new getDocumentRequest();
            inValue.auth = auth;
            inValue.document = document;
            inValue.shipmentNo = shipmentNo;
            inValue.reference = reference;
            inValue.masterNo = masterNo;
            inValue.colliNo = colliNo;
            getDocumentResponse retVal = ((ServicePort)(this)).getDocument(inValue);
            shipmentNo = retVal.shipmentNo;
            reference = retVal.reference;
            masterNo = retVal.masterNo;
            document = retVal.document;
            return retVal.result;
        }
        
        public System.Threading.Tasks.Task<getDocumentResponse> getDocumentAsync(getDocumentRequest request) {
            return base.Channel.getDocumentAsync(request);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        getColliNoResponse ServicePort.getColliNo(getColliNoRequest request) {
            return base.Channel.getColliNo(request);
        }
        
        public ReturnInfo getColliNo(Auth auth, Shipment[] shipments, out ColliResult[] shipments1) {
            getColliNoRequest inValue = new getColliNoRequest();
            inValue.auth = auth;
            inValue.shipments = shipments;
            getColliNoResponse retVal = ((ServicePort)(this)).getColliNo(inValue);
            shipments1 = retVal.shipments;
            return retVal.result;
        }
        
        public System.Threading.Tasks.Task<getColliNoResponse> getColliNoAsync(getColliNoRequest request) {
            return base.Channel.getColliNoAsync(request);
        }
    }
}
