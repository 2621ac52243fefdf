namespace DorvaTor.External.Ups.Track
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
    public class TrackResponse1
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.ups.com/XMLSchema/XOLTWS/Track/v2.0", Order = 0)]
        public TrackResponse TrackResponse;
    }
}
