namespace DorvaTor.External.SwiatPrzesylek.API.RetrieveLabel
{
    /// <summary>
    /// Label set for one package.
    /// </summary>
    public class LabelObj
    {
        /// <summary>
        /// Count from the API; the code iterates the labels array and does not read this.
        /// </summary>
        public int labels_no { get; set; }

        // Tablica wygenerowanych etykiet (ciąg w base64)
        public string[] labels { get; set; }
    }
}
