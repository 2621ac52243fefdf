namespace DorvaTor.External.InPost.Manager.API
{
    /// <summary>
    /// Sender's address written into the SenderAdress block of the create-parcel XML.
    /// </summary>
    public class SenderAdress
    {
        public string name { get; set; }

        public string surName { get; set; }

        public string email { get; set; }

        public string phoneNum { get; set; }

        public string street { get; set; }

        public string buildingNo { get; set; }

        public string flatNo { get; set; }

        public string town { get; set; }

        public string zipCode { get; set; }

        public string province { get; set; }
    }
}
