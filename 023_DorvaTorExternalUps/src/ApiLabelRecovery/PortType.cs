namespace DorvaTor.External.Ups.ApiLabelRecovery
{
    using Schema = System.Xml.Schema;
    using Model = System.Xml.Serialization;
    using Runtime = System.Runtime.Serialization;
    using Service = System.ServiceModel;
    using ServiceChannel = System.ServiceModel.Channels;
    using Net = System.Net;
    using Collections = System.Collections.Generic;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [Service::ServiceContractAttribute(Namespace="http://www.ups.com/WSDL/XOLTWS/LBRecovery/v1.0", ConfigurationName="ApiLabelRecovery.PortType")]
    public interface PortType
    {

        /// <remarks/>
        [Service::OperationContractAttribute(Action="http://onlinetools.ups.com/webservices/ShipBinding/v1.1", ReplyAction="*")]
        [Service::FaultContractAttribute(typeof(ErrorDetailType[]), Action="http://onlinetools.ups.com/webservices/ShipBinding/v1.1", Name="Errors", Namespace="http://www.ups.com/XMLSchema/XOLTWS/Error/v1.1")]
        [Service::XmlSerializerFormatAttribute(SupportFaults=true)]
        DorvaTor.External.Ups.ApiLabelRecovery.LabelRecoveryResponse1 ProcessLabelRecovery(DorvaTor.External.Ups.ApiLabelRecovery.LabelRecoveryRequest1 request);
        
        /// <remarks/>
        [Service::OperationContractAttribute(Action="http://onlinetools.ups.com/webservices/ShipBinding/v1.1", ReplyAction="*")]
        System.Threading.Tasks.Task<DorvaTor.External.Ups.ApiLabelRecovery.LabelRecoveryResponse1> ProcessLabelRecoveryAsync(DorvaTor.External.Ups.ApiLabelRecovery.LabelRecoveryRequest1 request);
    }
}
