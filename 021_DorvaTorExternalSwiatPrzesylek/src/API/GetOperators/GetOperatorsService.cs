/*
 * Sends a GetOperatorsRequest as a POST to UrlMetody through the injected IGetPost and
 * deserializes the reply into a GetOperatorsResponse. The outgoing string and the returned string
 * are both passed to Loger.Instance.ZalogujKomunikat, and the reply is edited as text before it is
 * deserialized.
 */
using DorvaTor.Model.COMON;
using DorvaTor.Model.UTILS;
using DorvaTor.ModelSTD.LOGER;
using Environment = System.Environment;

namespace DorvaTor.External.SwiatPrzesylek.API.GetOperators
{
    internal class GetOperatorsService  
    {
        private IGetPost _komunikacja;

        public string UrlMetody { get; private set; }

        public GetOperatorsService(IGetPost komunikacja, string urlSrodowiska)
        {
            _komunikacja = komunikacja;
            // UrlMetody is fixed here from the environment URL and the method path, so one
            // instance serves one environment.
            UrlMetody = StringUtils.CombineUrl(urlSrodowiska, "courier/get-operators-non-routing");
        }

        public GetOperatorsResponse GetOperators(GetOperatorsRequest request)
        {
            var zapytanieJson = Serializacja.SerializeObjectToJsonString(request);
            Loger.Instance.ZalogujKomunikat(UrlMetody,zapytanieJson);

            var returnedJsonObj = _komunikacja.POST(UrlMetody, zapytanieJson);
            Loger.Instance.ZalogujKomunikat(UrlMetody, returnedJsonObj);
            // Removes every exact occurrence of ,"details":[] from the reply; a details array with
            // content or with different spacing is left as it is.
            returnedJsonObj = returnedJsonObj.Replace(",\"details\":[]", "");
            return Serializacja.DeSerializeObjectFromJsonString<GetOperatorsResponse>(returnedJsonObj);
        }
    }
}
