#pragma warning disable 1591

namespace DorvaTor.External.Dhl.ParcelShopApi {


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="https://dhl24.com.pl/servicepoint/provider/service.html?ws=1", ConfigurationName="ParcelShopApi.ServicePointMethodsPort")]
    internal interface ServicePointMethodsPort {
        [System.ServiceModel.OperationContractAttribute(Action="https://dhl24.com.pl/servicepoint/provider/service.html?ws=1#createShipment", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        createShipmentResponse createShipment(createShipmentRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://dhl24.com.pl/servicepoint/provider/service.html?ws=1#deleteShipment", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        deleteShipmentResponse deleteShipment(deleteShipmentRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://dhl24.com.pl/servicepoint/provider/service.html?ws=1#getLabel", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getLabelResponse getLabel(getLabelRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://dhl24.com.pl/servicepoint/provider/service.html?ws=1#getPnp", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getPnpResponse getPnp(getPnpRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://dhl24.com.pl/servicepoint/provider/service.html?ws=1#getNearestServicepoints", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getNearestServicepointsResponse getNearestServicepoints(getNearestServicepointsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://dhl24.com.pl/servicepoint/provider/service.html?ws=1#getNearestTerminalServicepoint" +
            "s", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getNearestTerminalServicepointsResponse getNearestTerminalServicepoints(getNearestTerminalServicepointsRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="https://dhl24.com.pl/servicepoint/provider/service.html?ws=1#getNearestServicepointsCOD", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getNearestServicepointsCODResponse getNearestServicepointsCOD(getNearestServicepointsCODRequest request);
    }
}

#pragma warning restore 1591
