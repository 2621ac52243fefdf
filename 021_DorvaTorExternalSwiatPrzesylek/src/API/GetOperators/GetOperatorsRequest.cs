/*
 * Carries the receiver_country value that GetOperatorsService serializes into its POST body.
 */
namespace DorvaTor.External.SwiatPrzesylek.API.GetOperators
{
    public class GetOperatorsRequest
    {
        public string receiver_country { get; set; }
    }
}
