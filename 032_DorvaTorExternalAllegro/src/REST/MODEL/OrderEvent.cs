/*
 * One order event: its id, the order data it refers to, its type and when it occurred.
 */
using System;


namespace DorvaTor.External.Allegro.REST.MODEL
{
    [Serializable]
    public class OrderEvent
    {
        public OrderEvent()
        {
        }

        public string id { get; set; }

        public OrderEventData order { get; set; }

        public OrderEventType type { get; set; }

        public string occurredAt { get; set; }
    }
}
