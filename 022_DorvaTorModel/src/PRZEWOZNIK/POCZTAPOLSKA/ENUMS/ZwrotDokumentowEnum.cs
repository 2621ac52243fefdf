/*
 * Lists document-return options, from timed urban bands split by distance through domestic,
 * direct-by-weight, express and letter services.
 */
namespace DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS
{
    public enum ZwrotDokumentowEnum
    {
        MiejskiDo_3HDo5Km,
        MiejskiDo_3HDo10Km,
        MiejskiDo_3HDo15Km,
        MiejskiDo_3HPowyzej15Km,
        MiejskiDo_4HDo10Km,
        MiejskiDo_4HDo15Km,
        MiejskiDo_4HDo20Km,
        MiejskiDo_4HDo30Km,
        MiejskiDo_4HDo40Km,
        Krajowy,
        BezposredniDo30Kg,
        BezposredniOd30KgDo100Kg,
        Ekspres24,
        ListPoleconyEkonomiczny,
        ListPoleconyPriorytetowy,
        ListEkonomiczny,
        ListPriorytetowy,
        /// <summary>
        /// Brak is declared last, so its value is 17; an unset field holds 0, which is
        /// MiejskiDo_3HDo5Km, not Brak.
        /// </summary>
        Brak
    }
}
