/*
 * Identifies the seller of an order by id.
 */
using System;

namespace DorvaTor.External.Allegro.REST.MODEL
{
    [Serializable]
    public class SellerReference
    {
        public SellerReference()
        {
        }

        public string id { get; set; }
    }
}
