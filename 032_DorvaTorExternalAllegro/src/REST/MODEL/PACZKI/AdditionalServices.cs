/*
 * Carries a parcel's optional cash-on-delivery settings and the names of its chosen extra options.
 */
namespace DorvaTor.External.Allegro.REST.MODEL.PACZKI
{
    [System.Serializable]
    public class AdditionalServices
    {
        public CashOnDelivery cashOnDelivery { get; set; }
        public string[] options { get; set; }
    }
}
