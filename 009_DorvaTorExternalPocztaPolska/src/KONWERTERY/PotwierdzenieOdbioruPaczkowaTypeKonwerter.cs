/*
 * Maps a model parcel receipt-confirmation object onto the generated ENadawcaService type,
 * returning null for null input.
 */
using DorvaTor.External.PocztaPolska.ENadawcaService;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;

namespace DorvaTor.External.PocztaPolska.KONWERTERY
{
    /// <summary>
    /// Konwerter potwierdzenia odbioru
    /// </summary>
    class PotwierdzenieOdbioruPaczkowaTypeKonwerter
    {

        public static potwierdzenieOdbioruPaczkowaType Konwertuj(PotwierdzenieOdbioruPaczkowaType potwierdzenie)
        {
            if(potwierdzenie==null)
            {
                return null;
            }
            // Unlike the courier variant, the method is flagged only when it is not Brak, so a
            // missing method is left out rather than sent. The count is flagged only when above
            // zero: ilosc 2 is sent and ilosc 0 is not.
            return new potwierdzenieOdbioruPaczkowaType
            {
                sposob = SposobPrzekazaniaPotwierdzeniaOdbioruPocztowaTypeKonwerter.Konwertuj( potwierdzenie.sposob),
                sposobSpecified = potwierdzenie.sposob != DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS.SposobPrzekazaniaPotwierdzeniaOdbioruPocztowaType.Brak,
                ilosc = potwierdzenie.ilosc,
                iloscSpecified = potwierdzenie.ilosc > 0,
            };
        }
    }
}
