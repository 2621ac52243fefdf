namespace DorvaTor.External.InPost.Manager.API
{
    /// <summary>
    /// Marketplace ids written into the allegro block of the create-parcel XML.
    /// </summary>
    public class DaneAllegro
    {
        public string userId { get; set; }

        public string transactionId { get; set; }
    }
}
