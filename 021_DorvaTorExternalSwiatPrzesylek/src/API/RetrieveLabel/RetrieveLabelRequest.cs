/*
 * Carries the id array; PobierzWydruk sends it with a single identifier.
 */
namespace DorvaTor.External.SwiatPrzesylek.API.RetrieveLabel
{
    public class RetrieveLabelRequest
    {
        public string[] id { get; set; }
    }
}
