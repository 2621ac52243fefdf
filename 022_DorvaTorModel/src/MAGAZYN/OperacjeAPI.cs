/*
 * Data shapes for API payloads: an ERP document reference, and a carrier-clearing result with a
 * success flag and message.
 */
using System;

namespace DorvaTor.Model.MAGAZYN
{
    public class ReferencjaDokumentuErpApi
    {
        public string id { get; set; }
        public string numer { get; set; }
    }
    [Serializable]
    public class WyczyscNosnikResponse
    {
        public bool czySukces { get; set; }
        public string wiadomosc { get; set; }
    }
}
