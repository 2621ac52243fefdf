#pragma warning disable 1591

namespace DorvaTor.External.Dpd.InfoServices {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://dpdservices.dpd.com.pl/", ConfigurationName="DorvaTor.External.Dpd.InfoServices.DPDInfoServicesObjEvents")]
    public interface DPDInfoServicesObjEvents {
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        getEventsForWaybillV1Response getEventsForWaybillV1(getEventsForWaybillV1Request request);
    }
}

#pragma warning restore 1591
