/*
 * Attaches a single message inspector to a WCF client endpoint and lets callers reach that
 * inspector's last captured request and reply XML, its clear method and its one-shot nil-removal
 * switch. The inspector is created with the behavior and added to the client runtime only in
 * ApplyClientBehavior, so nothing is captured until the behavior has been applied to an endpoint.
 * Callers must read results from this same behavior instance.
 */
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Channels;

namespace DorvaTor.Model.COMON
{
    public class InspectorBehavior : IEndpointBehavior
    {
        /// <summary>
        /// Created once per behavior, so every endpoint this behavior is applied to feeds the same
        /// captured text and the same flag.
        /// </summary>
        private MyMessageInspector _myMessageInspector = new MyMessageInspector();

        public string LastRequestXml { get { return _myMessageInspector.LastRequestXml; } }
        public string LastResponseXml { get { return _myMessageInspector.LastResponseXml; } }
        public bool UsuwajTagiNilTrue
        {
            get
            {
                return _myMessageInspector.UsunAtrybutyNilWNastepneymZadaniu;
            }
            set
            {
                _myMessageInspector.UsunAtrybutyNilWNastepneymZadaniu = value;
            }
        }

        public void WyczyscKomunikaty()
        {
            _myMessageInspector.WyczyscKomunikaty();
        }

        public void Validate(ServiceEndpoint endpoint)
        {
        }

        public void AddBindingParameters(ServiceEndpoint endpoint,
                                         BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyDispatchBehavior(ServiceEndpoint endpoint,
                                          EndpointDispatcher endpointDispatcher)
        {
        }

        public void ApplyClientBehavior(ServiceEndpoint endpoint,
                                        ClientRuntime clientRuntime)
        {
            // The server-side and validation hooks stay empty, so this behavior only takes effect
            // on the client side.
            clientRuntime.MessageInspectors.Add(_myMessageInspector);
        }
    }
}
