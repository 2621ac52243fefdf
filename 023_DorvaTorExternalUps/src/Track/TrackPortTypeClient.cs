namespace DorvaTor.External.Ups.Track
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class TrackPortTypeClient : System.ServiceModel.ClientBase<TrackPortType>, TrackPortType
    {
        public TrackPortTypeClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
                base(binding, remoteAddress)
        {
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TrackResponse1 TrackPortType.ProcessTrack(TrackRequest1 request)
        {
            return base.Channel.ProcessTrack(request);
        }

        public TrackResponse ProcessTrack(UPSSecurity UPSSecurity, TrackRequest TrackRequest)
        {
            TrackRequest1 inValue = new TrackRequest1();
            inValue.UPSSecurity = UPSSecurity;
            inValue.TrackRequest = TrackRequest;
            TrackResponse1 retVal = ((TrackPortType)(this)).ProcessTrack(inValue);
            return retVal.TrackResponse;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<TrackResponse1> TrackPortType.ProcessTrackAsync(TrackRequest1 request)
        {
            return base.Channel.ProcessTrackAsync(request);
        }
    }
}
