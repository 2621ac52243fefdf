namespace DorvaTor.External.InPost.Manager.API
{
    /// <summary>
    /// Label request: one packcode, or several in packcodes with packcode left empty.
    /// </summary>
    public class GetStickerRequest
    {
        public string email { get; set; }

        public string haslo { get; set; }

        public string labelType { get; set; }

        public string packcode { get; set; }

        public string[] packcodes { get; set; }
    }
}
