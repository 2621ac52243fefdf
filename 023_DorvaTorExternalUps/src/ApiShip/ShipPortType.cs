using System;
using System.CodeDom.Compiler;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Web.Services;
using System.Xml.Serialization;
namespace DorvaTor.External.Ups.ApiShip
{
    /// <remarks/>
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(Namespace="http://www.ups.com/WSDL/XOLTWS/Ship/v1.0", ConfigurationName="ApiShip.ShipPortType")]
    internal interface ShipPortType
    {
        /// <remarks/>
        [OperationContractAttribute(Action="http://onlinetools.ups.com/webservices/ShipBinding/v1.0", ReplyAction="*")]
        [FaultContractAttribute(typeof(Errors), Action="http://onlinetools.ups.com/webservices/ShipBinding/v1.0", Name="Errors", Namespace="http://www.ups.com/XMLSchema/XOLTWS/Error/v1.1")]
        [XmlSerializerFormat(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(ShipmentServiceOptionsType))]
        [ServiceKnownTypeAttribute(typeof(CompanyInfoType))]
        ShipmentResponse1 ProcessShipment(ShipmentRequest1 request);

        /// <remarks/>
        [OperationContractAttribute(Action="http://onlinetools.ups.com/webservices/ShipBinding/v1.0", ReplyAction="*")]
        [FaultContractAttribute(typeof(ErrorDetailType[]), Action="http://onlinetools.ups.com/webservices/ShipBinding/v1.0", Name="Errors", Namespace="http://www.ups.com/XMLSchema/XOLTWS/Error/v1.1")]
        [XmlSerializerFormat(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(ShipmentServiceOptionsType))]
        [ServiceKnownTypeAttribute(typeof(CompanyInfoType))]
        ShipConfirmResponse1 ProcessShipConfirm(ShipConfirmRequest1 request);
        
        /// <remarks/>
        [OperationContractAttribute(Action="http://onlinetools.ups.com/webservices/ShipBinding/v1.0", ReplyAction="*")]
        [FaultContractAttribute(typeof(ErrorDetailType[]), Action="http://onlinetools.ups.com/webservices/ShipBinding/v1.0", Name="Errors", Namespace="http://www.ups.com/XMLSchema/XOLTWS/Error/v1.1")]
        [XmlSerializerFormat(SupportFaults=true)]
        [ServiceKnownTypeAttribute(typeof(ShipmentServiceOptionsType))]
        [ServiceKnownTypeAttribute(typeof(CompanyInfoType))]
        ShipAcceptResponse1 ProcessShipAccept(ShipAcceptRequest1 request);
    }
}
