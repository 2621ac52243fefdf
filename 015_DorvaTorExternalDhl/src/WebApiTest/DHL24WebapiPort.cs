namespace DorvaTor.External.Dhl.WebApiTest {

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace = "https://sandbox.dhl24.com.pl/webapi2/provider/service.html?ws=1", ConfigurationName = "WebApiTest.DHL24WebapiPort")]
    public interface DHL24WebapiPort
    {

        [System.ServiceModel.OperationContractAttribute(Action = "https://sandbox.dhl24.com.pl/webapi2/provider/service.html?ws=1#getVersion", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        getVersionResponse getVersion(getVersionRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "https://sandbox.dhl24.com.pl/webapi2/provider/service.html?ws=1#getVersion", ReplyAction = "*")]
        System.Threading.Tasks.Task<getVersionResponse> getVersionAsync(getVersionRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "https://sandbox.dhl24.com.pl/webapi2/provider/service.html?ws=1#createShipments", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        createShipmentsResponse createShipments(createShipmentsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "https://sandbox.dhl24.com.pl/webapi2/provider/service.html?ws=1#createShipments", ReplyAction = "*")]
        System.Threading.Tasks.Task<createShipmentsResponse> createShipmentsAsync(createShipmentsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "https://sandbox.dhl24.com.pl/webapi2/provider/service.html?ws=1#getReturnByWaybill", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        getReturnByWaybillResponse getReturnByWaybill(getReturnByWaybillRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "https://sandbox.dhl24.com.pl/webapi2/provider/service.html?ws=1#getReturnByWaybill", ReplyAction = "*")]
        System.Threading.Tasks.Task<getReturnByWaybillResponse> getReturnByWaybillAsync(getReturnByWaybillRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "https://sandbox.dhl24.com.pl/webapi2/provider/service.html?ws=1#createShipmentReturn", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        createShipmentReturnResponse createShipmentReturn(createShipmentReturnRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "https://sandbox.dhl24.com.pl/webapi2/provider/service.html?ws=1#createShipmentReturn", ReplyAction = "*")]
        System.Threading.Tasks.Task<createShipmentReturnResponse> createShipmentReturnAsync(createShipmentReturnRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "https://sandbox.dhl24.com.pl/webapi2/provider/service.html?ws=1#deleteShipments", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        deleteShipmentsResponse deleteShipments(deleteShipmentsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "https://sandbox.dhl24.com.pl/webapi2/provider/service.html?ws=1#deleteShipments", ReplyAction = "*")]
        System.Threading.Tasks.Task<deleteShipmentsResponse> deleteShipmentsAsync(deleteShipmentsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "https://sandbox.dhl24.com.pl/webapi2/provider/service.html?ws=1#getMyShipments", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        getMyShipmentsResponse getMyShipments(getMyShipmentsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "https://sandbox.dhl24.com.pl/webapi2/provider/service.html?ws=1#getMyShipments", ReplyAction = "*")]
        System.Threading.Tasks.Task<getMyShipmentsResponse> getMyShipmentsAsync(getMyShipmentsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "https://sandbox.dhl24.com.pl/webapi2/provider/service.html?ws=1#getMyShipmentsCount", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        getMyShipmentsCountResponse getMyShipmentsCount(getMyShipmentsCountRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "https://sandbox.dhl24.com.pl/webapi2/provider/service.html?ws=1#getMyShipmentsCount", ReplyAction = "*")]
        System.Threading.Tasks.Task<getMyShipmentsCountResponse> getMyShipmentsCountAsync(getMyShipmentsCountRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "https://sandbox.dhl24.com.pl/webapi2/provider/service.html?ws=1#getPostalCodeServices", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        getPostalCodeServicesResponse getPostalCodeServices(getPostalCodeServicesRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "https://sandbox.dhl24.com.pl/webapi2/provider/service.html?ws=1#getPostalCodeServices", ReplyAction = "*")]
        System.Threading.Tasks.Task<getPostalCodeServicesResponse> getPostalCodeServicesAsync(getPostalCodeServicesRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "https://sandbox.dhl24.com.pl/webapi2/provider/service.html?ws=1#getTrackAndTraceInfo", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        getTrackAndTraceInfoResponse getTrackAndTraceInfo(getTrackAndTraceInfoRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "https://sandbox.dhl24.com.pl/webapi2/provider/service.html?ws=1#getTrackAndTraceInfo", ReplyAction = "*")]
        System.Threading.Tasks.Task<getTrackAndTraceInfoResponse> getTrackAndTraceInfoAsync(getTrackAndTraceInfoRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "https://sandbox.dhl24.com.pl/webapi2/provider/service.html?ws=1#bookCourier", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        bookCourierResponse bookCourier(bookCourierRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "https://sandbox.dhl24.com.pl/webapi2/provider/service.html?ws=1#bookCourier", ReplyAction = "*")]
        System.Threading.Tasks.Task<bookCourierResponse> bookCourierAsync(bookCourierRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "https://sandbox.dhl24.com.pl/webapi2/provider/service.html?ws=1#cancelCourierBooking", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        cancelCourierBookingResponse cancelCourierBooking(cancelCourierBookingRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "https://sandbox.dhl24.com.pl/webapi2/provider/service.html?ws=1#cancelCourierBooking", ReplyAction = "*")]
        System.Threading.Tasks.Task<cancelCourierBookingResponse> cancelCourierBookingAsync(cancelCourierBookingRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "https://sandbox.dhl24.com.pl/webapi2/provider/service.html?ws=1#getLabels", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        getLabelsResponse getLabels(getLabelsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "https://sandbox.dhl24.com.pl/webapi2/provider/service.html?ws=1#getLabels", ReplyAction = "*")]
        System.Threading.Tasks.Task<getLabelsResponse> getLabelsAsync(getLabelsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "https://sandbox.dhl24.com.pl/webapi2/provider/service.html?ws=1#getPnp", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        getPnpResponse getPnp(getPnpRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "https://sandbox.dhl24.com.pl/webapi2/provider/service.html?ws=1#getPnp", ReplyAction = "*")]
        System.Threading.Tasks.Task<getPnpResponse> getPnpAsync(getPnpRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "https://sandbox.dhl24.com.pl/webapi2/provider/service.html?ws=1#getShipmentScan", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        getShipmentScanResponse getShipmentScan(getShipmentScanRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "https://sandbox.dhl24.com.pl/webapi2/provider/service.html?ws=1#getShipmentScan", ReplyAction = "*")]
        System.Threading.Tasks.Task<getShipmentScanResponse> getShipmentScanAsync(getShipmentScanRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "https://sandbox.dhl24.com.pl/webapi2/provider/service.html?ws=1#createShipment", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        createShipmentResponse1 createShipment(createShipmentRequest1 request);

        [System.ServiceModel.OperationContractAttribute(Action = "https://sandbox.dhl24.com.pl/webapi2/provider/service.html?ws=1#createShipment", ReplyAction = "*")]
        System.Threading.Tasks.Task<createShipmentResponse1> createShipmentAsync(createShipmentRequest1 request);

        [System.ServiceModel.OperationContractAttribute(Action = "https://sandbox.dhl24.com.pl/webapi2/provider/service.html?ws=1#deleteShipment", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        deleteShipmentResponse1 deleteShipment(deleteShipmentRequest1 request);

        [System.ServiceModel.OperationContractAttribute(Action = "https://sandbox.dhl24.com.pl/webapi2/provider/service.html?ws=1#deleteShipment", ReplyAction = "*")]
        System.Threading.Tasks.Task<deleteShipmentResponse1> deleteShipmentAsync(deleteShipmentRequest1 request);

        [System.ServiceModel.OperationContractAttribute(Action = "https://sandbox.dhl24.com.pl/webapi2/provider/service.html?ws=1#getNearestServicepoints", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        getNearestServicepointsResponse1 getNearestServicepoints(getNearestServicepointsRequest1 request);

        [System.ServiceModel.OperationContractAttribute(Action = "https://sandbox.dhl24.com.pl/webapi2/provider/service.html?ws=1#getNearestServicepoints", ReplyAction = "*")]
        System.Threading.Tasks.Task<getNearestServicepointsResponse1> getNearestServicepointsAsync(getNearestServicepointsRequest1 request);

        [System.ServiceModel.OperationContractAttribute(Action = "https://sandbox.dhl24.com.pl/webapi2/provider/service.html?ws=1#getInternationalParams", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        getInternationalParamsResponse1 getInternationalParams(getInternationalParamsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "https://sandbox.dhl24.com.pl/webapi2/provider/service.html?ws=1#getInternationalParams", ReplyAction = "*")]
        System.Threading.Tasks.Task<getInternationalParamsResponse1> getInternationalParamsAsync(getInternationalParamsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "https://sandbox.dhl24.com.pl/webapi2/provider/service.html?ws=1#getReturnParams", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        getReturnParamsResponse1 getReturnParams(getReturnParamsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "https://sandbox.dhl24.com.pl/webapi2/provider/service.html?ws=1#getReturnParams", ReplyAction = "*")]
        System.Threading.Tasks.Task<getReturnParamsResponse1> getReturnParamsAsync(getReturnParamsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "https://sandbox.dhl24.com.pl/webapi2/provider/service.html?ws=1#getInternationalParams2", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        getInternationalParams2Response getInternationalParams2(getInternationalParams2Request request);

        [System.ServiceModel.OperationContractAttribute(Action = "https://sandbox.dhl24.com.pl/webapi2/provider/service.html?ws=1#getInternationalParams2", ReplyAction = "*")]
        System.Threading.Tasks.Task<getInternationalParams2Response> getInternationalParams2Async(getInternationalParams2Request request);

        [System.ServiceModel.OperationContractAttribute(Action = "https://sandbox.dhl24.com.pl/webapi2/provider/service.html?ws=1#getPieceId", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        getPieceIdResponse1 getPieceId(getPieceIdRequest1 request);

        [System.ServiceModel.OperationContractAttribute(Action = "https://sandbox.dhl24.com.pl/webapi2/provider/service.html?ws=1#getPieceId", ReplyAction = "*")]
        System.Threading.Tasks.Task<getPieceIdResponse1> getPieceIdAsync(getPieceIdRequest1 request);

        [System.ServiceModel.OperationContractAttribute(Action = "https://sandbox.dhl24.com.pl/webapi2/provider/service.html?ws=1#getLabelsData", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        getLabelsDataResponse getLabelsData(getLabelsDataRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "https://sandbox.dhl24.com.pl/webapi2/provider/service.html?ws=1#getLabelsData", ReplyAction = "*")]
        System.Threading.Tasks.Task<getLabelsDataResponse> getLabelsDataAsync(getLabelsDataRequest request);
    }
}
