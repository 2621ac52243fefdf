/*
 * Wraps the array of order events returned in one response.
 */
using System;

namespace DorvaTor.External.Allegro.REST.MODEL
{
    [Serializable]
    public class OrderEventsResponse
    {
        public OrderEventsResponse()
        {
        }

        public OrderEvent[] events { get; set; }
    }
}
