namespace DorvaTor.Model.HISTORIA
{
    /// <summary>
    /// Wartość kolumny AKTYWNY / CZY_AKTYWNY oznaczająca rekord aktywny
    /// </summary>
    public static class CzyAktywne
    {
        public const string Aktywny = "1";
    }
}
