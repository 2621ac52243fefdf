namespace DorvaTor.External.InPost.Manager.API
{
    /// <summary>
    /// PlikEtykiety is the path of the saved PDF; when it is empty the API's error is in ErrorKey
    /// and ErrorDesc.
    /// </summary>
    public class GetStickerResponse
    {
        public string PlikEtykiety { get; set; }

        public string ErrorKey { get; set; }

        public string ErrorDesc { get; set; }
    }
}
