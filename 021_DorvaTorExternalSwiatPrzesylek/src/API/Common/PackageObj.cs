/*
 * Parcel of a create request, with a decimal weight and whole-number sizes and value.
 */
namespace DorvaTor.External.SwiatPrzesylek.API.Common
{
    public class PackageObj
    {
        public decimal weight { get; set; }
        public int size_l { get; set; }
        public int size_w { get; set; }
        public int size_d { get; set; }
        public int value { get; set; }
        public string content { get; set; }
        public string @ref { get; set; }
    }
}
