namespace DorvaTor.External.InPost.ShipX.MODEL
{
    /// <summary>
    /// The byte[] overloads return binary content such as label files, with its MIME type in typ.
    /// The string overloads return text.
    /// </summary>
    public interface IKomunikacjaShipX
    {
        /// <summary>
        /// Wykonanie komunikacja HttpGet
        /// </summary>
        /// <param name="url">Adres</param>
        /// <param name="czyBlad">Czy nie bylo bledow podczas wysylania wiadomosci</param>
        /// <returns>Odpowiedz jako tekst</returns>
        string GET(string url, out bool czyBlad);

        /// <summary>
        /// Wykonanie komunikacja HttpGet
        /// </summary>
        /// <param name="url">Adres</param>
        /// <returns>Odpowiedz jako Byte[]</returns>
        byte[] GET(string url, out bool czyBlad, out string error, out string typ);

        /// <summary>
        /// Wykonanie komunikacja HttpPost
        /// </summary>
        /// <param name="url">Adres</param>
        /// <param name="jsonContent">Dane w formacie JSON do wyslania </param>
        /// <param name="czyBlad">Czy nie bylo bledow podczas wysylania wiadomosci</param>
        /// <returns>Odpowiedz Json</returns>
        string POST(string url, string jsonContent, out bool czyBlad);

        /// <summary>
        /// Wykonanie komunikacja HttpPost
        /// </summary>
        /// <param name="url">Adres</param>
        /// <param name="jsonContent">Dane w formacie JSON do wyslania </param>
        /// <param name="bledy">Bledy serwera</param>
        /// <param name="typ">Mime wykorzstywany w odpowiedzi</param>
        /// <returns>Odpowiedz jako Byte[]</returns>
        byte[] POST(string url, string jsonContent, out string bledy, out string typ);

        /// <summary>
        /// Wykonanie komunikacja HttpDelete
        /// </summary>
        /// <param name="url">Adres</param>
        /// <param name="czyBlad">Czy nie bylo bledow podczas wysylania wiadomosci</param>
        /// <returns>Odpowiedz Json</returns>
        string DELETE(string url, out bool czyBlad);
    }
}
