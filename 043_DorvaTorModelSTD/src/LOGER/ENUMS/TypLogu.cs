namespace DorvaTor.ModelSTD.LOGER.ENUMS
{
    /// <summary>
    /// Log kinds in ascending order of weight, with BLAD highest. The numbers are kept apart so
    /// that new kinds can be inserted.
    /// </summary>
    public enum TypLogu
    {
        INFORMACJA = 10,
        WYDAJNOSC_METODY = 50,
        WYDAJNOSC_OPERACJA = 55,
        WAZNA_INFORMACJA = 100,
        KOMUNIKATY = 200,
        SQL_ZEWNETRZNY = 300,
        SQL_WLASNY = 400,
        BLAD = 1000,

        // The kinds the log viewer reads back from a line's letter (E/, W/, I/ D/ V/). They lie
        // below every kind that is written, so no configuration logs them.
        brakTypu = 0,
        wiadomoscStandardowa = 1,
        ostrzezenie = 2,
        bladStandardowy = 3
    }
}
