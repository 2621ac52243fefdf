/*
 * Endpoint behavior that, on the client side, rebuilds the endpoint's binding so that the HTTPS
 * transport requires a client certificate; the other three behavior hooks do nothing.
 */
using System.ServiceModel;
using System.ServiceModel.Description;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;

namespace DorvaTor.COMMON.ROZSZERZENIA
{
	public class SendClientCertificateBehavior : IEndpointBehavior
	{
		public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters)
		{
		}

		public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
		{
			BindingElementCollection elements = endpoint.Binding.CreateBindingElements();
			var transportSecurity = elements.Find<TransportSecurityBindingElement>();
			var httpsTransport = elements.Find<HttpsTransportBindingElement>();
			var messageEncoding = elements.Find<TextMessageEncodingBindingElement>();
			httpsTransport.RequireClientCertificate = true;

			// Only the transport security, text encoding and HTTPS elements found above are kept,
			// with the transport last as custom bindings require; any other elements of the
			// original binding are dropped.
			var binding = new CustomBinding(transportSecurity, messageEncoding, httpsTransport);
			endpoint.Binding = binding;    
		}

		public void Validate(ServiceEndpoint endpoint)
		{
		}

		public void ApplyDispatchBehavior(ServiceEndpoint endpoint,  EndpointDispatcher endpointDispatcher)
		{
		}
	}
}
