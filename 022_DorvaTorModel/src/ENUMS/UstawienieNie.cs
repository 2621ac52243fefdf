namespace DorvaTor.Model.ENUMS
{
    /// <summary>
    /// Wartość "nie" flag zapisywanych w bazie jako liczba (np. AKTYWNY = '0').
    /// </summary>
    public enum UstawienieNie
    {
        Nie = 0
    }
}
