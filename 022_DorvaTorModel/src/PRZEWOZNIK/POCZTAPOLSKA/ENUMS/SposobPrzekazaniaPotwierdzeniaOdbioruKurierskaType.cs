/*
 * Values 0 to 8; the first four names and values match TerminKurierskaType, but
 * BEZPOSREDNI_DO_20KG is 4 here and 10 there.
 */
namespace DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS
{
    public enum SposobPrzekazaniaPotwierdzeniaOdbioruKurierskaType
    {
        MIEJSKI_DO_3H_DO_5KM = 0,
        MIEJSKI_DO_3H_DO_10KM,
        MIEJSKI_DO_3H_DO_15KM,
        MIEJSKI_DO_3H_POWYZEJ_15KM,
        BEZPOSREDNI_DO_20KG,
        EKSPRES24,
        PACZKA_24,
        PACZKA_48,
        LIST_ZWYKLY_PRIORYTETOWY
    }
}
