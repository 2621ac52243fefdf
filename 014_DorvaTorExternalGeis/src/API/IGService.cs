namespace DorvaTor.External.Geis.API {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace = "http://schemas.datacontract.org/2004/07/GService.Manager", ConfigurationName = "DorvaTor.External.Geis.API.IGService")]
    internal interface IGService {
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://schemas.datacontract.org/2004/07/GService.Manager/IGService/InsertExport", ReplyAction = "http://schemas.datacontract.org/2004/07/GService.Manager/IGService/InsertExportResponse")]
        ResponseOfExportRequestExportpMtQ0fwN InsertExport(RequestOfExportRequestHUsxwOXq request);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://schemas.datacontract.org/2004/07/GService.Manager/IGService/GetLabel", ReplyAction = "http://schemas.datacontract.org/2004/07/GService.Manager/IGService/GetLabelResponse")]
        ResponseOfLabelRequestLabelResponsepMtQ0fwN GetLabel(RequestOfLabelRequestHUsxwOXq request);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://schemas.datacontract.org/2004/07/GService.Manager/IGService/GetPickupList", ReplyAction = "http://schemas.datacontract.org/2004/07/GService.Manager/IGService/GetPickupListResponse")]
        ResponseOfPickupListRequestPickupListResponsepMtQ0fwN GetPickupList(RequestOfPickupListRequestHUsxwOXq request);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://schemas.datacontract.org/2004/07/GService.Manager/IGService/DeleteShipment", ReplyAction = "http://schemas.datacontract.org/2004/07/GService.Manager/IGService/DeleteShipmentResponse")]
        ResponseOfDeleteShipmentRequestDeleteShipmentResponsepMtQ0fwN DeleteShipment(RequestOfDeleteShipmentRequestHUsxwOXq request);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://schemas.datacontract.org/2004/07/GService.Manager/IGService/CreatePickUp", ReplyAction = "http://schemas.datacontract.org/2004/07/GService.Manager/IGService/CreatePickUpResponse")]
        ResponseOfPickUpRequestPickUppMtQ0fwN CreatePickUp(RequestOfPickUpRequestHUsxwOXq request);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://schemas.datacontract.org/2004/07/GService.Manager/IGService/ShipmentStatus", ReplyAction = "http://schemas.datacontract.org/2004/07/GService.Manager/IGService/ShipmentStatusResponse")]
        ResponseOfShipmentStatusRequestArrayOfShipmentStatusResponsepMtQ0fwN ShipmentStatus(RequestOfShipmentStatusRequestHUsxwOXq request);
        
        [System.ServiceModel.OperationContractAttribute(Action = "http://schemas.datacontract.org/2004/07/GService.Manager/IGService/IsHealthy", ReplyAction = "http://schemas.datacontract.org/2004/07/GService.Manager/IGService/IsHealthyResponse")]
        HealthCheck IsHealthy(string value);
    }
}
