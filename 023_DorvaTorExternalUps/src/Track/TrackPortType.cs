namespace DorvaTor.External.Ups.Track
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
    [ServiceContractAttribute(Namespace="http://www.ups.com/WSDL/XOLTWS/Track/v2.0", ConfigurationName="Track.TrackPortType")]
    public interface TrackPortType
    {
        /// <remarks/>
        [OperationContractAttribute(Action="http://onlinetools.ups.com/webservices/TrackBinding/v2.0", ReplyAction="*")]
        [FaultContractAttribute(typeof(ErrorDetailType[]), Action="http://onlinetools.ups.com/webservices/TrackBinding/v2.0", Name="Errors", Namespace="http://www.ups.com/XMLSchema/XOLTWS/Error/v1.1")]
        [XmlSerializerFormatAttribute(SupportFaults=true)]
        DorvaTor.External.Ups.Track.TrackResponse1 ProcessTrack(DorvaTor.External.Ups.Track.TrackRequest1 request);
        
        /// <remarks/>
        [OperationContractAttribute(Action="http://onlinetools.ups.com/webservices/TrackBinding/v2.0", ReplyAction="*")]
        System.Threading.Tasks.Task<DorvaTor.External.Ups.Track.TrackResponse1> ProcessTrackAsync(DorvaTor.External.Ups.Track.TrackRequest1 request);
    }
}
