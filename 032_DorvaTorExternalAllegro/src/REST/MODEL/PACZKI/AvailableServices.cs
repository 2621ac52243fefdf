/*
 * Describes which cash-on-delivery variants and named extra options a delivery service offers.
 */
namespace DorvaTor.External.Allegro.REST.MODEL.PACZKI
{
    [System.Serializable]
    public class AvailableServices
    {
        public CashOnDeliveryAvailability cashOnDelivery { get; set; }

        public AdditionalServicesAvailableOption[] options { get; set; }
    }
}
