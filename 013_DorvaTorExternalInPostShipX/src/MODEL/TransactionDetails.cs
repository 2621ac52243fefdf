/*
 * Holds status, error and message strings for a Transaction, all null until set.
 */
namespace DorvaTor.External.InPost.ShipX.MODEL
{
    public class TransactionDetails
    {
        public TransactionDetails()
        {

        }
        public string status { get; set; }
        public string error { get; set; }
        public string message { get; set; }
    }
}
