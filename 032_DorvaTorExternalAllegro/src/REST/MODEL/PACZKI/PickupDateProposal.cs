namespace DorvaTor.External.Allegro.REST.MODEL.PACZKI
{
    /// <summary>
    /// Date and times are kept as text exactly as the API sends them.
    /// </summary>
    [System.Serializable]
    public class PickupDateProposal
    {
        /// <value>pickup date</value>
        public string date { get; set; }
        /// <value>Earliest pickup time</value>
        public string minTime { get; set; }
        /// <value>Latest pickup time</value>
        public string maxTime { get; set; }
    }
}
