namespace DorvaTor.Model.ALLEGRO.ENUMS
{
    /// <summary>
    /// Marketplace address kind; Inny (0) covers any kind not listed.
    /// </summary>
    public enum TypAdresuAllegro
    {
        Inny = 0,       
        /// <summary>
        /// Adres rozliczeniowy
        /// </summary>
        Konta = 1,
        /// <summary>
        /// Adres do wysyłki
        /// </summary>
        DoWysylki = 2,
        Sluzbowy = 3
    }
}
