/*
 * Maps a model delivery-confirmation object onto the generated ENadawcaService type: null input
 * gives null, and the method flag is always set, so the converted method is sent even when it
 * holds its enum's first value.
 */
using DorvaTor.External.PocztaPolska.ENadawcaService;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;

namespace DorvaTor.External.PocztaPolska.KONWERTERY
{
    /// <summary>
    /// Konwerter potwierdzenia doręczenia
    /// </summary>
    class PotwierdzenieDoreczeniaTypeKonwerter
    {


        public static potwierdzenieDoreczeniaType Konwertuj(PotwierdzenieDoreczeniaType potwierdzenie)
        {
            if(potwierdzenie == null)
            {
                return null;
            }
            return new potwierdzenieDoreczeniaType
            {
                sposob = SposobDoreczeniaPotwierdzeniaTypeKonwerter.Konwertuj( potwierdzenie.sposob),
                sposobSpecified = true,
                kontakt = potwierdzenie.kontakt,
            };
        }

    }
}
