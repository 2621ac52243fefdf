/*
 * Records a transaction linked to an offer through offer_id; unset dates read as
 * DateTime.MinValue, since they are not nullable.
 */
using System;

namespace DorvaTor.External.InPost.ShipX.MODEL
{
    public class Transaction
    {
        public Transaction()
        {

        }
        public string id { get; set; }
        public string status { get; set; }
        public DateTime created_at { get; set; }
        public DateTime updated_at { get; set; }
        public long offer_id { get; set; }
        public TransactionDetails details { get; set; }
    }
}
