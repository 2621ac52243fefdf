/*
 * Marketplace buyer reference holding id, email, login and a guest flag as plain settable
 * properties.
 */
using System;

namespace DorvaTor.External.Allegro.REST.MODEL
{
    [Serializable]
    public class BuyerReference
    {
        public BuyerReference()
        {
        }

        public string id { get; set; }

        public string email { get; set; }

        public string login { get; set; }

        public bool guest { get; set; }
    }
}
