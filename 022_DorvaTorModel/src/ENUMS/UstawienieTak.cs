namespace DorvaTor.Model.ENUMS
{
    /// <summary>
    /// Wartość "tak" flag zapisywanych w bazie jako liczba (np. AKTYWNY = '1').
    /// </summary>
    public enum UstawienieTak
    {
        Tak = 1
    }
}
