namespace DorvaTor.Model.HISTORIA
{
    /// <summary>
    /// The result is an int, so every generated number must stay below 2,147,483,648.
    /// </summary>
    public interface IHistoriaManifest
    {
        /// <summary>
        /// metoda generuje kolejny unikalny numer idenytyfikacyjny zestawienia manifstu. Format YRRRNNNNN MAKS DO 1*10^8 rekordów
        /// </summary>
        /// <returns></returns>
        int GenerujKolejnyNumerZestawienia();
    }
}
