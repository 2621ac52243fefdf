/*
 * Posts a RetrieveLabelRequest to UrlMetody through the injected IGetPost and deserializes the
 * reply into a RetrieveLabelResponse. Both strings are handed to Loger.Instance.ZalogujKomunikat.
 * The reply gets the same text edit before deserialization as in GetOperatorsService.
 */
using DorvaTor.Model.COMON;
using DorvaTor.Model.UTILS;
using DorvaTor.ModelSTD.LOGER;
using Environment = System.Environment;

namespace DorvaTor.External.SwiatPrzesylek.API.RetrieveLabel
{
    internal class RetrieveLabelService  
    {
        private IGetPost _komunikacja;

        public string UrlMetody { get; private set; }

        public RetrieveLabelService(IGetPost komunikacja,string urlSrodowiska)
        {
            _komunikacja = komunikacja;
            UrlMetody = StringUtils.CombineUrl(urlSrodowiska, "courier/retrieve-label");
        }

        public RetrieveLabelResponse Retrieve(RetrieveLabelRequest request)
        {
            var zapytanieJson = Serializacja.SerializeObjectToJsonString(request);
            Loger.Instance.ZalogujKomunikat(UrlMetody,zapytanieJson);

            var returnedJsonObj = _komunikacja.POST(UrlMetody, zapytanieJson);
            Loger.Instance.ZalogujKomunikat(UrlMetody, returnedJsonObj);
            // Only the exact text ,"details":[] is removed; any other form of details reaches
            // deserialization unchanged.
            returnedJsonObj = returnedJsonObj.Replace(",\"details\":[]", "");
            return Serializacja.DeSerializeObjectFromJsonString<RetrieveLabelResponse>(returnedJsonObj);
        }
    }
}
