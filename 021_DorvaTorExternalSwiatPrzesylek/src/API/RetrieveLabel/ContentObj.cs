/*
 * Holds number and the labels array of LabelObj entries from a label reply.
 */
namespace DorvaTor.External.SwiatPrzesylek.API.RetrieveLabel
{
    public class ContentObj
    {
        public int number { get; set; }
        public LabelObj[] labels { get; set; }

    }
}
