/*
 * Converts a service kartaType into the model KartaType.
 */
using PP_MODEL = DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using ENADAWCA = DorvaTor.External.PocztaPolska.ENadawcaService;

namespace DorvaTor.External.PocztaPolska.KONWERTERY
{
    class KartaTypeKonwerter
    {
        public static PP_MODEL.KartaType Konwertuj(ENADAWCA.kartaType karta)
        {
            // A null card returns null.
            if (karta == null)
                return null;

            // The description gets the card id appended in parentheses, so opis "A" with idKarta 5
            // becomes "A (5)". An unspecified aktywna counts as inactive.
            return new PP_MODEL.KartaType()
            {
                opis = karta.opis + string.Format(" ({0})", karta.idKarta),
                aktywna = karta.aktywnaSpecified ? karta.aktywna : false,
                idKarta = karta.idKarta,
            };
        }
    }
}
