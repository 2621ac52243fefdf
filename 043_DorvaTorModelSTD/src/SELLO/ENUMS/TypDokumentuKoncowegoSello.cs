namespace DorvaTor.SELLO.ENUMS
{
    /// <summary>
    /// Type of the final document of a Sello transaction (tr__Transaction.tr_DoneDocType; NULL is read
    /// as 0). Here in ModelSTD because both the main program and the Sello to Subiekt GT
    /// synchronisation use it.
    /// </summary>
    public enum TypDokumentuKoncowegoSello
    {
        Brak = 0,
        Paragon = 1,
        Faktura = 2,
    }
}
