namespace DorvaTor.SELLO.ENUMS
{
    /// <summary>
    /// Payment form of a Sello transaction (tr__Transaction.tr_PayOnDelivery: 0 or 1). Here in
    /// ModelSTD because both the main program and the Sello to Subiekt GT synchronisation use it.
    /// </summary>
    public enum TypTransakcjiSello
    {
        Zwykla = 0,
        Za_pobraniem = 1,
    }
}
