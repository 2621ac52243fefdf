namespace DorvaTor.External.Dhl.WebApi {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace = "https://dhl24.com.pl/webapi2/provider/service.html?ws=1", ConfigurationName = "WebApi.DHL24WebapiPort")]
    internal interface DHL24WebapiPort
    {

        [System.ServiceModel.OperationContractAttribute(Action = "https://dhl24.com.pl/webapi2/provider/service.html?ws=1#getVersion", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        getVersionResponse getVersion(DorvaTor.External.Dhl.WebApi.getVersionRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "https://dhl24.com.pl/webapi2/provider/service.html?ws=1#createShipments", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        createShipmentsResponse createShipments(DorvaTor.External.Dhl.WebApi.createShipmentsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "https://dhl24.com.pl/webapi2/provider/service.html?ws=1#getReturnByWaybill", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        getReturnByWaybillResponse getReturnByWaybill(DorvaTor.External.Dhl.WebApi.getReturnByWaybillRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "https://dhl24.com.pl/webapi2/provider/service.html?ws=1#createShipmentReturn", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        createShipmentReturnResponse createShipmentReturn(DorvaTor.External.Dhl.WebApi.createShipmentReturnRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "https://dhl24.com.pl/webapi2/provider/service.html?ws=1#deleteShipments", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        deleteShipmentsResponse deleteShipments(DorvaTor.External.Dhl.WebApi.deleteShipmentsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "https://dhl24.com.pl/webapi2/provider/service.html?ws=1#getMyShipments", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        getMyShipmentsResponse getMyShipments(DorvaTor.External.Dhl.WebApi.getMyShipmentsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "https://dhl24.com.pl/webapi2/provider/service.html?ws=1#getMyShipmentsCount", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        getMyShipmentsCountResponse getMyShipmentsCount(DorvaTor.External.Dhl.WebApi.getMyShipmentsCountRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "https://dhl24.com.pl/webapi2/provider/service.html?ws=1#getPostalCodeServices", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        getPostalCodeServicesResponse getPostalCodeServices(DorvaTor.External.Dhl.WebApi.getPostalCodeServicesRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "https://dhl24.com.pl/webapi2/provider/service.html?ws=1#getTrackAndTraceInfo", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        getTrackAndTraceInfoResponse getTrackAndTraceInfo(DorvaTor.External.Dhl.WebApi.getTrackAndTraceInfoRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "https://dhl24.com.pl/webapi2/provider/service.html?ws=1#bookCourier", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        bookCourierResponse bookCourier(DorvaTor.External.Dhl.WebApi.bookCourierRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "https://dhl24.com.pl/webapi2/provider/service.html?ws=1#cancelCourierBooking", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        cancelCourierBookingResponse cancelCourierBooking(DorvaTor.External.Dhl.WebApi.cancelCourierBookingRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "https://dhl24.com.pl/webapi2/provider/service.html?ws=1#getLabels", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        getLabelsResponse getLabels(DorvaTor.External.Dhl.WebApi.getLabelsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "https://dhl24.com.pl/webapi2/provider/service.html?ws=1#getPnp", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        getPnpResponse getPnp(DorvaTor.External.Dhl.WebApi.getPnpRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "https://dhl24.com.pl/webapi2/provider/service.html?ws=1#getShipmentScan", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        getShipmentScanResponse getShipmentScan(DorvaTor.External.Dhl.WebApi.getShipmentScanRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "https://dhl24.com.pl/webapi2/provider/service.html?ws=1#createShipment", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        createShipmentResponse1 createShipment(createShipmentRequest1 request);

        [System.ServiceModel.OperationContractAttribute(Action = "https://dhl24.com.pl/webapi2/provider/service.html?ws=1#deleteShipment", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        deleteShipmentResponse1 deleteShipment(deleteShipmentRequest1 request);

        [System.ServiceModel.OperationContractAttribute(Action = "https://dhl24.com.pl/webapi2/provider/service.html?ws=1#getNearestServicepoints", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        getNearestServicepointsResponse1 getNearestServicepoints(getNearestServicepointsRequest1 request);

        [System.ServiceModel.OperationContractAttribute(Action = "https://dhl24.com.pl/webapi2/provider/service.html?ws=1#getInternationalParams", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        getInternationalParamsResponse1 getInternationalParams(getInternationalParamsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "https://dhl24.com.pl/webapi2/provider/service.html?ws=1#getReturnParams", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        getReturnParamsResponse1 getReturnParams(getReturnParamsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "https://dhl24.com.pl/webapi2/provider/service.html?ws=1#getInternationalParams2", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        getInternationalParams2Response getInternationalParams2(getInternationalParams2Request request);

        [System.ServiceModel.OperationContractAttribute(Action = "https://dhl24.com.pl/webapi2/provider/service.html?ws=1#getPieceId", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        getPieceIdResponse1 getPieceId(getPieceIdRequest1 request);

        [System.ServiceModel.OperationContractAttribute(Action = "https://dhl24.com.pl/webapi2/provider/service.html?ws=1#getLabelsData", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        getLabelsDataResponse getLabelsData(getLabelsDataRequest request);
    }
}
