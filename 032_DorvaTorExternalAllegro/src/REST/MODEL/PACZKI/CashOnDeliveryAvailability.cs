namespace DorvaTor.External.Allegro.REST.MODEL.PACZKI
{
    /// <summary>
    /// What a delivery service offers for cash on delivery, as read back from the API.
    /// </summary>
    [System.Serializable]
    public class CashOnDeliveryAvailability
    {
        /// <value>When set to true, the delivery service allows one to choose the cash on delivery as additional service.</value>
        public bool available { get; set; }
        /// <value>When set to true, the delivery service allows one to choose the cash on delivery express as additional service for that delivery service. If available is set to false then expressAvailable is also false.</value>
        public bool expressAvailable { get; set; }
    }
}
