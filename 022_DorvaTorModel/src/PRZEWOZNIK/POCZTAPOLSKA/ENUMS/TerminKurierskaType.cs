/*
 * Courier delivery terms, numbered implicitly 0 to 17 up to priorytetowy; the explicit 18 and 19
 * that follow continue that run.
 */
namespace DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS
{
    public enum TerminKurierskaType
    {
        MIEJSKI_DO_3H_DO_5KM = 0,
        MIEJSKI_DO_3H_DO_10KM,
        MIEJSKI_DO_3H_DO_15KM,
        MIEJSKI_DO_3H_POWYZEJ_15KM,
        MIEJSKI_DO_4H_DO_10KM,
        MIEJSKI_DO_4H_DO_15KM,
        MIEJSKI_DO_4H_DO_20KM,
        MIEJSKI_DO_4H_DO_30KM,
        MIEJSKI_DO_4H_DO_40KM,
        KRAJOWY,
        BEZPOSREDNI_DO_20KG,
        BEZPOSREDNI_OD_20KG_DO_30KG,
        BEZPOSREDNI_OD_30KG_DO_100KG,
        EKSPRES24,
        PON_PT,
        PON_SO,
        ekonomiczny,
        priorytetowy,
        /// <summary>
        /// Adding a member before this one would make priorytetowy 18 as well, giving two names one
        /// value.
        /// </summary>
        KURIERSKA48 = 18,
        przesylkaDoreczonaBezZwlokiNadejsciuDoOddzialuDocelowego = 19
    }
}
