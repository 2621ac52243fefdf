/*
 * Wraps the list of carriers returned by Allegro.
 */
using System;

namespace DorvaTor.External.Allegro.REST.MODEL
{
    [Serializable]
    public class OrderCarriersResponse
    {
        public AllegroCarrier[] carriers { get; set; }

        public OrderCarriersResponse()
        {
        }
    }
}
