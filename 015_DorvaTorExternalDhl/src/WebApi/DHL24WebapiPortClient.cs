namespace DorvaTor.External.Dhl.WebApi {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    internal partial class DHL24WebapiPortClient : System.ServiceModel.ClientBase<DHL24WebapiPort> {
        
        public DHL24WebapiPortClient() {
        }
        
        public DHL24WebapiPortClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public CreateReturnShipmentResponse[] createShipmentReturn(AuthData authData, CreateReturnShipmentRequest shipment) {
            createShipmentReturnRequest inValue = new createShipmentReturnRequest();
            inValue.authData = authData;
            inValue.shipment = shipment;
            createShipmentReturnResponse retVal = base.Channel.createShipmentReturn(inValue);
            return retVal.createShipmentReturnResult;
        }
        
        public ShipmentBasicData[] getMyShipments(AuthData authData, string createdFrom, string createdTo, System.Nullable<int> offset) {
            getMyShipmentsRequest inValue = new getMyShipmentsRequest();
            inValue.authData = authData;
            inValue.createdFrom = createdFrom;
            inValue.createdTo = createdTo;
            inValue.offset = offset;
            getMyShipmentsResponse retVal = base.Channel.getMyShipments(inValue);
            return retVal.getMyShipmentsResult;
        }
        
        public int getMyShipmentsCount(AuthData authData, string createdFrom, string createdTo) {
            getMyShipmentsCountRequest inValue = new getMyShipmentsCountRequest();
            inValue.authData = authData;
            inValue.createdFrom = createdFrom;
            inValue.createdTo = createdTo;
            getMyShipmentsCountResponse retVal = base.Channel.getMyShipmentsCount(inValue);
            return retVal.getMyShipmentsCountResult;
        }
        
        public TrackAndTraceResponse getTrackAndTraceInfo(AuthData authData, string shipmentId) {
            getTrackAndTraceInfoRequest inValue = new getTrackAndTraceInfoRequest();
            inValue.authData = authData;
            inValue.shipmentId = shipmentId;
            getTrackAndTraceInfoResponse retVal = base.Channel.getTrackAndTraceInfo(inValue);
            return retVal.getTrackAndTraceInfoResult;
        }
        
        public ItemToPrintResponse[] getLabels(AuthData authData, ItemToPrint[] itemsToPrint) {
            getLabelsRequest inValue = new getLabelsRequest();
            inValue.authData = authData;
            inValue.itemsToPrint = itemsToPrint;
            getLabelsResponse retVal = base.Channel.getLabels(inValue);
            return retVal.getLabelsResult;
        }
        
        public PnpResponse getPnp(PnpRequest pnpRequest) {
            getPnpRequest inValue = new getPnpRequest();
            inValue.pnpRequest = pnpRequest;
            getPnpResponse retVal = base.Channel.getPnp(inValue);
            return retVal.getPnpResult;
        }
        
        public CreateShipmentResponse createShipment(AuthData authData, CreateShipmentRequest shipment) {
            createShipmentRequest1 inValue = new createShipmentRequest1();
            inValue.authData = authData;
            inValue.shipment = shipment;
            createShipmentResponse1 retVal = base.Channel.createShipment(inValue);
            return retVal.createShipmentResult;
        }
        
        public DeleteShipmentResponse deleteShipment(AuthData authData, DeleteShipmentRequest shipment) {
            deleteShipmentRequest1 inValue = new deleteShipmentRequest1();
            inValue.authData = authData;
            inValue.shipment = shipment;
            deleteShipmentResponse1 retVal = base.Channel.deleteShipment(inValue);
            return retVal.deleteShipmentResult;
        }
        
        public GetPieceIdResponse getPieceId(AuthData authData, GetPieceIdRequest request) {
            getPieceIdRequest1 inValue = new getPieceIdRequest1();
            inValue.authData = authData;
            inValue.request = request;
            getPieceIdResponse1 retVal = base.Channel.getPieceId(inValue);
            return retVal.getPieceIdResult;
        }
    }
}
