namespace DorvaTor.External.Ups.ApiVoid
{
    using System;
    using System.Web.Services;
    using System.ServiceModel;
    using System.Xml.Serialization;
    using System.Threading.Tasks;
    using System.CodeDom.Compiler;
    using System.ServiceModel.Channels;

    /// <remarks/>
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(Namespace="http://www.ups.com/WSDL/XOLTWS/Void/v1.1", ConfigurationName="ApiVoid.VoidPortType")]
    public interface VoidPortType
    {
        /// <remarks/>
        [OperationContractAttribute(Action="http://onlinetools.ups.com/webservices/VoidBinding/v1.1", ReplyAction="*")]
        [FaultContractAttribute(typeof(ErrorDetailType[]), Action="http://onlinetools.ups.com/webservices/VoidBinding/v1.1", Name="Errors", Namespace="http://www.ups.com/XMLSchema/XOLTWS/Error/v1.1")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        DorvaTor.External.Ups.ApiVoid.VoidShipmentResponse1 ProcessVoid(DorvaTor.External.Ups.ApiVoid.VoidShipmentRequest1 request);
        
        /// <remarks/>
        [OperationContractAttribute(Action="http://onlinetools.ups.com/webservices/VoidBinding/v1.1", ReplyAction="*")]
        System.Threading.Tasks.Task<DorvaTor.External.Ups.ApiVoid.VoidShipmentResponse1> ProcessVoidAsync(DorvaTor.External.Ups.ApiVoid.VoidShipmentRequest1 request);
    }
}
