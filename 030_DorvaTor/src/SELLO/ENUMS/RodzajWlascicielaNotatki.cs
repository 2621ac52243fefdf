namespace DorvaTor.SELLO.ENUMS
{
    /// <summary>
    /// What a Sello note belongs to (ne_ObjectType), with the numbers SelloService's note query uses.
    /// </summary>
    public enum RodzajWlascicielaNotatki
    {
        Paczka = 700,
        Transakcja = 703,
        Aukcja = 706,
    }
}
