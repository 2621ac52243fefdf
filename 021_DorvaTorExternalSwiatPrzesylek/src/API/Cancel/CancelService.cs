/*
 * Posts a cancel request as JSON to the courier/cancel endpoint, logs the JSON sent and the reply,
 * and deserializes the reply into CancelResponse.
 */
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.UTILS;

namespace DorvaTor.External.SwiatPrzesylek.API.Cancel
{
    internal class CancelService
    {
        private IGetPost _komunikacja;

        public string UrlMetody { get; private set; }

        public CancelService(IGetPost komunikacja, string urlSrodowiska)
        {
            _komunikacja = komunikacja;
            // The full URL is built once here and reused by every Cancel call.
            UrlMetody = StringUtilsStd.CombineUrl(urlSrodowiska, "courier/cancel");
        }

        public CancelResponse Cancel(CancelRequest request)
        {
            var zapytanieJson = Serializacja.SerializeObjectToJsonString(request);
            Loger.Instance.ZalogujKomunikat(UrlMetody, zapytanieJson);

            var returnedJsonObj = _komunikacja.POST(UrlMetody, zapytanieJson);
            Loger.Instance.ZalogujKomunikat(UrlMetody, returnedJsonObj);
            // Removes an empty details array, which would not match the object shape of
            // ErrorObj.details; the text must match exactly, spaces included.
            returnedJsonObj = returnedJsonObj.Replace(",\"details\":[]", "");
            return Serializacja.DeSerializeObjectFromJsonString<CancelResponse>(returnedJsonObj);
        }
    }
}
