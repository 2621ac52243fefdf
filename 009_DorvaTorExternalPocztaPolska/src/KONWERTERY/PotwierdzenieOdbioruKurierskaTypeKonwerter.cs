/*
 * Maps a model courier receipt-confirmation object onto the generated ENadawcaService type,
 * returning null for null input.
 */
using DorvaTor.External.PocztaPolska.ENadawcaService;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;

namespace DorvaTor.External.PocztaPolska.KONWERTERY
{
    /// <summary>
    /// Konwerter paczek potwierdzenia odbioru
    /// </summary>
    class PotwierdzenieOdbioruKurierskaTypeKonwerter
    {
        public static potwierdzenieOdbioruKurierskaType Konwertuj(PotwierdzenieOdbioruKurierskaType potwierdzenie)
        {
            if(potwierdzenie == null)
            {
                return null;    
            }
            // The method is always flagged as present, but the count is flagged only when above
            // zero, so ilosc 0 is left out of the request rather than sent as 0.
            return new potwierdzenieOdbioruKurierskaType {

                sposob = SposobPrzekazaniaPotwierdzeniaOdbioruKurierskaTypeKonwerter.Konwertuj( potwierdzenie.sposob ),
                sposobSpecified = true,
                ilosc = potwierdzenie.ilosc,
                iloscSpecified = potwierdzenie.ilosc >0,
            };
        }
    }
}
