#pragma warning disable 1591

namespace DorvaTor.External.Dpd.WebApi {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://dpdservices.dpd.com.pl/", ConfigurationName="DorvaTor.External.Dpd.WebApi.DPDPackageObjServices")]
    public interface DPDPackageObjServices {
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(DPDServiceException), Action="", Name="DPDServiceException")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        generatePackagesNumbersV4Response generatePackagesNumbersV4(generatePackagesNumbersV4Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(DPDServiceException), Action="", Name="DPDServiceException")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        generateSpedLabelsV1Response generateSpedLabelsV1(generateSpedLabelsV1Request request);
        
        [System.ServiceModel.OperationContractAttribute(Action="", ReplyAction="*")]
        [System.ServiceModel.FaultContractAttribute(typeof(DPDServiceException), Action="", Name="DPDServiceException")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        generateProtocolV1Response generateProtocolV1(generateProtocolV1Request request);
    }
}

#pragma warning restore 1591
