namespace DorvaTor.External.Ups.ApiVoid
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class VoidPortTypeClient : System.ServiceModel.ClientBase<VoidPortType>, VoidPortType
    {
        public VoidPortTypeClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
                base(binding, remoteAddress)
        {
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        VoidShipmentResponse1 VoidPortType.ProcessVoid(VoidShipmentRequest1 request)
        {
            return base.Channel.ProcessVoid(request);
        }

        public VoidShipmentResponse ProcessVoid(UPSSecurity UPSSecurity, VoidShipmentRequest VoidShipmentRequest)
        {
            VoidShipmentRequest1 inValue = new VoidShipmentRequest1();
            inValue.UPSSecurity = UPSSecurity;
            inValue.VoidShipmentRequest = VoidShipmentRequest;
            VoidShipmentResponse1 retVal = ((VoidPortType)(this)).ProcessVoid(inValue);
            return retVal.VoidShipmentResponse;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<VoidShipmentResponse1> VoidPortType.ProcessVoidAsync(VoidShipmentRequest1 request)
        {
            return base.Channel.ProcessVoidAsync(request);
        }
    }
}
