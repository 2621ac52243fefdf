/*
 * Extends the common response with the label as bytes and its Typ string.
 */
namespace DorvaTor.External.InPost.ShipX.API
{
    internal class GetLabelResponse : ShpXResponse
    {
        public string Typ { get; set; }
        public byte[] label { get; set; }
    }
}
