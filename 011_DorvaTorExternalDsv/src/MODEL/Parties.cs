/*
 * Eight party slots of an order. OrderDsvKonwerter fills each with the first entity of the
 * matching type, or leaves it null.
 */
namespace DorvaTor.External.Dsv.MODEL
{
    public class Parties
    {
        //• sender – Informacje o firmie, która wysyła przesyłkę
        public Party sender { get; set; }

        public Party receiver { get; set; }

        public Party delivery { get; set; }

        public Party pickup { get; set; }

        public Party notify { get; set; }

        public Party freightPayer { get; set; }

        public Party bookingParty { get; set; }

        public Party carrier { get; set; }
    }
}
