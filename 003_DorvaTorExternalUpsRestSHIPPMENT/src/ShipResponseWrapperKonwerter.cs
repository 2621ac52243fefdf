using Newtonsoft.Json;
using DorvaTor.External.UpsRest.SHIPPMENT.Model;

namespace DorvaTor.External.UpsRest.SHIPPMENT
{
    /// <summary>
    /// Reads the carrier's reply to a shipment request.
    /// </summary>
    public static class ShipResponseWrapperKonwerter
    {
        /// <summary>
        /// Fields that come as one object or as an array are read through the converters named on
        /// the model, so the lists are always filled the same way.
        /// </summary>
        public static SHIPResponseWrapper Parsuj(string response)
        {
            return JsonConvert.DeserializeObject<SHIPResponseWrapper>(response);
        }
    }
}
