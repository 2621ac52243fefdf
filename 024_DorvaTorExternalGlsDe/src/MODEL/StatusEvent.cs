/*
 * Serializable single tracking event; every field, including timestamp and postal code, is kept as
 * an unparsed string.
 */
using System;

namespace DorvaTor.External.GlsDe.MODEL
{
    [Serializable]
    public class StatusEvent
    {
        public StatusEvent() { }
        public string code { get; set; }
        public string timestamp { get; set; }
        public string description { get; set; }
        public string location { get; set; }
        public string postalcode { get; set; }
        public string country { get; set; }
    }
}
