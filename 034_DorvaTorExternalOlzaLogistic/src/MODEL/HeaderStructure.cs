/*
 * Credentials and language sent as the header of both the create and the post requests built by
 * the factories.
 */
namespace DorvaTor.External.OlzaLogistic.MODEL
{
    [System.Serializable]
    public class HeaderStructure
    {
        public string apiUser { get; set; }
        public string apiPassword { get; set; }
        public string language { get; set; }
    }
}
