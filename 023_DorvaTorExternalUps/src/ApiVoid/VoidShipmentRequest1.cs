namespace DorvaTor.External.Ups.ApiVoid
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped = false)]
    public class VoidShipmentRequest1
    {
        [System.ServiceModel.MessageHeaderAttribute(Namespace = "http://www.ups.com/XMLSchema/XOLTWS/Void/v1.1")]
        public UPSSecurity UPSSecurity;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.ups.com/XMLSchema/XOLTWS/Void/v1.1", Order = 0)]
        public VoidShipmentRequest VoidShipmentRequest;
    }
}
