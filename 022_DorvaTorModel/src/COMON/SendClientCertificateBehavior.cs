/*
 * Endpoint behavior that, when the client is built, replaces the endpoint's binding with a custom
 * binding. The custom binding is made from the old binding's transport-security, text-encoding and
 * HTTPS-transport elements, with the transport set to require a client certificate. Any other
 * elements of the old binding are not carried over, and the other hooks do nothing.
 */
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

namespace DorvaTor.Model.COMON
{
    public class SendClientCertificateBehavior : IEndpointBehavior
{
    public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters)
    {
    }

    public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
    {
        // CreateBindingElements returns fresh element instances, so the changed transport only
        // takes effect through the CustomBinding that is assigned back to the endpoint.
        BindingElementCollection bindingElements = endpoint.Binding.CreateBindingElements();
        TransportSecurityBindingElement securityElement = bindingElements.Find<TransportSecurityBindingElement>();

        HttpsTransportBindingElement transport = bindingElements.Find<HttpsTransportBindingElement>();
        TextMessageEncodingBindingElement encoding = bindingElements.Find<TextMessageEncodingBindingElement>();
        transport.RequireClientCertificate = true;
        CustomBinding customBinding = new CustomBinding(securityElement, encoding, transport);
        endpoint.Binding = customBinding;
    }

    public void Validate(ServiceEndpoint endpoint)
    {
    }

    public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
    {
    }
}
}
