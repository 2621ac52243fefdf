namespace DorvaTor.External.Ups.ApiLabelRecovery
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class PortTypeClient : System.ServiceModel.ClientBase<PortType>, PortType
    {
        public PortTypeClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
                base(binding, remoteAddress)
        {
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        LabelRecoveryResponse1 PortType.ProcessLabelRecovery(LabelRecoveryRequest1 request)
        {
            return base.Channel.ProcessLabelRecovery(request);
        }

        public LabelRecoveryResponse ProcessLabelRecovery(UPSSecurity UPSSecurity, LabelRecoveryRequest LabelRecoveryRequest)
        {
            LabelRecoveryRequest1 inValue = new LabelRecoveryRequest1();
            inValue.UPSSecurity = UPSSecurity;
            inValue.LabelRecoveryRequest = LabelRecoveryRequest;
            LabelRecoveryResponse1 retVal = ((PortType)(this)).ProcessLabelRecovery(inValue);
            return retVal.LabelRecoveryResponse;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<LabelRecoveryResponse1> PortType.ProcessLabelRecoveryAsync(LabelRecoveryRequest1 request)
        {
            return base.Channel.ProcessLabelRecoveryAsync(request);
        }
    }
}
