/*
 * Holds the CN23 and CN22 customs-form data returned as strings for a created parcel.
 */
namespace DorvaTor.External.PostInt.MODEL
{
    public class PrintForms
    {
        public string CN23 { get; set; }
        public string CN22 { get; set; }
    }
}
