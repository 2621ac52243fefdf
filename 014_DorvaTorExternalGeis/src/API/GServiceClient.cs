namespace DorvaTor.External.Geis.API {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    internal partial class GServiceClient : System.ServiceModel.ClientBase<IGService>, IGService {
        
        public GServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public ResponseOfExportRequestExportpMtQ0fwN InsertExport(RequestOfExportRequestHUsxwOXq request) {
            return base.Channel.InsertExport(request);
        }
        
        public ResponseOfLabelRequestLabelResponsepMtQ0fwN GetLabel(RequestOfLabelRequestHUsxwOXq request) {
            return base.Channel.GetLabel(request);
        }
        
        public ResponseOfPickupListRequestPickupListResponsepMtQ0fwN GetPickupList(RequestOfPickupListRequestHUsxwOXq request) {
            return base.Channel.GetPickupList(request);
        }
        
        public ResponseOfDeleteShipmentRequestDeleteShipmentResponsepMtQ0fwN DeleteShipment(RequestOfDeleteShipmentRequestHUsxwOXq request) {
            return base.Channel.DeleteShipment(request);
        }
        
        public ResponseOfPickUpRequestPickUppMtQ0fwN CreatePickUp(RequestOfPickUpRequestHUsxwOXq request) {
            return base.Channel.CreatePickUp(request);
        }
        
        public ResponseOfShipmentStatusRequestArrayOfShipmentStatusResponsepMtQ0fwN ShipmentStatus(RequestOfShipmentStatusRequestHUsxwOXq request) {
            return base.Channel.ShipmentStatus(request);
        }
        
        public HealthCheck IsHealthy(string value) {
            return base.Channel.IsHealthy(value);
        }
    }
}
