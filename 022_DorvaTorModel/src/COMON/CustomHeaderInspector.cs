/*
 * Sets one fixed HTTP header on every outgoing WCF request. CustomHeaderBehavior can register it
 * on an endpoint.
 */
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;


namespace DorvaTor.Model.COMON
{
    public class CustomHeaderInspector : IClientMessageInspector
{
    private readonly string _headerName;
    private readonly string _headerValue;

    public CustomHeaderInspector(string headerName, string headerValue)
    {
        _headerName = headerName;
        _headerValue = headerValue;
    }

    public void AfterReceiveReply(ref Message reply, object correlationState)
    {
    }

    public object BeforeSendRequest(ref Message request, IClientChannel channel)
    {
        HttpRequestMessageProperty httpRequestMessage;
        // If an earlier step already attached an HTTP request property, it is reused so that
        // headers set there are kept; otherwise a new one is created and attached.
        if (request.Properties.ContainsKey(HttpRequestMessageProperty.Name))
        {
            httpRequestMessage = (HttpRequestMessageProperty)request.Properties[HttpRequestMessageProperty.Name];
        }
        else
        {
            httpRequestMessage = new HttpRequestMessageProperty();
            request.Properties.Add(HttpRequestMessageProperty.Name, httpRequestMessage);
        }
        // The indexer overwrites any header of the same name that is already present.
        httpRequestMessage.Headers[_headerName] = _headerValue;
        return null;
    }
}
}
