namespace DorvaTor.External.Dhl.ParcelShopApiTest
{
    using System.CodeDom.Compiler;
    using System.ServiceModel;
    using System.Threading.Tasks;

    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [ServiceContract(Namespace = "https://sandbox.dhl24.com.pl/servicepoint/provider/service.html?ws=1", ConfigurationName = "ParcelShopApiTest.ServicePointMethodsPort")]
    public interface ServicePointMethodsPort
    {

        [System.ServiceModel.OperationContractAttribute(Action = "https://sandbox.dhl24.com.pl/servicepoint/provider/service.html?ws=1#createShipment", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        createShipmentResponse createShipment(createShipmentRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "https://sandbox.dhl24.com.pl/servicepoint/provider/service.html?ws=1#createShipment", ReplyAction = "*")]
        System.Threading.Tasks.Task<createShipmentResponse> createShipmentAsync(createShipmentRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "https://sandbox.dhl24.com.pl/servicepoint/provider/service.html?ws=1#deleteShipment", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        deleteShipmentResponse deleteShipment(deleteShipmentRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "https://sandbox.dhl24.com.pl/servicepoint/provider/service.html?ws=1#deleteShipment", ReplyAction = "*")]
        System.Threading.Tasks.Task<deleteShipmentResponse> deleteShipmentAsync(deleteShipmentRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "https://sandbox.dhl24.com.pl/servicepoint/provider/service.html?ws=1#getLabel", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        getLabelResponse getLabel(getLabelRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "https://sandbox.dhl24.com.pl/servicepoint/provider/service.html?ws=1#getLabel", ReplyAction = "*")]
        System.Threading.Tasks.Task<getLabelResponse> getLabelAsync(getLabelRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "https://sandbox.dhl24.com.pl/servicepoint/provider/service.html?ws=1#getPnp", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        getPnpResponse getPnp(getPnpRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "https://sandbox.dhl24.com.pl/servicepoint/provider/service.html?ws=1#getPnp", ReplyAction = "*")]
        System.Threading.Tasks.Task<getPnpResponse> getPnpAsync(getPnpRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "https://sandbox.dhl24.com.pl/servicepoint/provider/service.html?ws=1#getNearestServicepoints", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        getNearestServicepointsResponse getNearestServicepoints(getNearestServicepointsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "https://sandbox.dhl24.com.pl/servicepoint/provider/service.html?ws=1#getNearestServicepoints", ReplyAction = "*")]
        System.Threading.Tasks.Task<getNearestServicepointsResponse> getNearestServicepointsAsync(getNearestServicepointsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "https://sandbox.dhl24.com.pl/servicepoint/provider/service.html?ws=1#getNearestTerminalServicepoints", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        getNearestTerminalServicepointsResponse getNearestTerminalServicepoints(getNearestTerminalServicepointsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "https://sandbox.dhl24.com.pl/servicepoint/provider/service.html?ws=1#getNearestTerminalServicepoints", ReplyAction = "*")]
        System.Threading.Tasks.Task<getNearestTerminalServicepointsResponse> getNearestTerminalServicepointsAsync(getNearestTerminalServicepointsRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "https://sandbox.dhl24.com.pl/servicepoint/provider/service.html?ws=1#getNearestServicepointsCOD", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        getNearestServicepointsCODResponse getNearestServicepointsCOD(getNearestServicepointsCODRequest request);

        [System.ServiceModel.OperationContractAttribute(Action = "https://sandbox.dhl24.com.pl/servicepoint/provider/service.html?ws=1#getNearestServicepointsCOD", ReplyAction = "*")]
        System.Threading.Tasks.Task<getNearestServicepointsCODResponse> getNearestServicepointsCODAsync(getNearestServicepointsCODRequest request);
    }
}
