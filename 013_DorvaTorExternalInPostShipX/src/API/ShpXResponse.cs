/*
 * Base for API responses: a CzyBlad flag and an Error in Bledy.
 */
using DorvaTor.External.InPost.ShipX.MODEL;

namespace DorvaTor.External.InPost.ShipX.API
{
    public abstract class ShpXResponse
    {
        public bool CzyBlad { get; set; }
        public Error Bledy { get; set; }
    }
}
