/*
 * Registers a caller-supplied client message inspector on a WCF endpoint, so that it runs on every
 * request the client sends. Every other endpoint behavior hook is empty, so binding, dispatch and
 * validation are left as they are.
 */
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;


namespace DorvaTor.Model.COMON
{
    public class CustomHeaderBehavior : IEndpointBehavior
{
    private readonly IClientMessageInspector _inspector;

    public CustomHeaderBehavior(IClientMessageInspector inspector)
    {
        _inspector = inspector;
    }

    public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters)
    {
    }

    public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
    {
        clientRuntime.ClientMessageInspectors.Add(_inspector);
    }

    public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
    {
    }

    public void Validate(ServiceEndpoint endpoint)
    {
    }
}
}
