namespace DorvaTor.External.Ups.ApiShip
{
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    internal class ShipPortTypeClient : System.ServiceModel.ClientBase<ShipPortType>, ShipPortType
    {
        public ShipPortTypeClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
                base(binding, remoteAddress)
        {
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ShipmentResponse1 ShipPortType.ProcessShipment(ShipmentRequest1 request)
        {
            return base.Channel.ProcessShipment(request);
        }

        public ShipmentResponse ProcessShipment(UPSSecurity UPSSecurity, ShipmentRequest ShipmentRequest)
        {
            ShipmentRequest1 inValue = new ShipmentRequest1();
            inValue.UPSSecurity = UPSSecurity;
            inValue.ShipmentRequest = ShipmentRequest;
            ShipmentResponse1 retVal = ((ShipPortType)(this)).ProcessShipment(inValue);
            return retVal.ShipmentResponse;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ShipConfirmResponse1 ShipPortType.ProcessShipConfirm(ShipConfirmRequest1 request)
        {
            return base.Channel.ProcessShipConfirm(request);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ShipAcceptResponse1 ShipPortType.ProcessShipAccept(ShipAcceptRequest1 request)
        {
            return base.Channel.ProcessShipAccept(request);
        }
    }
}
