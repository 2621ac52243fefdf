namespace DorvaTor.External.Ups.Track
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
    public class TrackRequest1
    {
        [System.ServiceModel.MessageHeaderAttribute(Namespace = "http://www.ups.com/XMLSchema/XOLTWS/UPSS/v1.0")]
        public UPSSecurity UPSSecurity;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.ups.com/XMLSchema/XOLTWS/Track/v2.0", Order = 0)]
        public TrackRequest TrackRequest;
    }
}
