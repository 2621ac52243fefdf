using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.SWIAT_PRZESYLEK.ENUMS;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.UTILS;

namespace DorvaTor.External.SwiatPrzesylek.API.Create
{
    /// <summary>
    /// Creates an order: with the sender's operator (non-routing) or with the broker's choice
    /// (pre-routing). Keeps the JSON sent and received in LastRequest and LastResponse.
    /// </summary>
    internal class CreateService
    {
        private IGetPost _komunikacja;

        public string UrlMetody { get; private set; }

        public string LastRequest { get; private set; }

        public string LastResponse { get; private set; }

        public CreateService(IGetPost komunikacja, string urlSrodowiska, TypOblsugiPrzesylki typ)
        {
            _komunikacja = komunikacja;
            UrlMetody = StringUtilsStd.CombineUrl(urlSrodowiska,
                typ == TypOblsugiPrzesylki.NonRouting ? "courier/create-non-routing" : "courier/create-pre-routing");
        }

        public CreateResponse Create(CreateRequest request)
        {
            LastRequest = Serializacja.SerializeObjectToJsonString(request);
            Loger.Instance.ZalogujKomunikat(UrlMetody, LastRequest);

            LastResponse = _komunikacja.POST(UrlMetody, LastRequest);
            Loger.Instance.ZalogujKomunikat(UrlMetody, LastResponse);
            // An empty details array is removed before deserializing, as in the other services.
            return Serializacja.DeSerializeObjectFromJsonString<CreateResponse>(LastResponse.Replace(",\"details\":[]", ""));
        }
    }
}
