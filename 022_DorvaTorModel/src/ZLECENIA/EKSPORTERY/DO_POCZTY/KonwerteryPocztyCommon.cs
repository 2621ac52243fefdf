/*
 * Maps an order onto a postal address record by picking one source: the delivery place when it is
 * present with a positive ID, else the recipient's registered address, else an empty address. The
 * two filled branches lay out the person's name differently. Fields with no source in the order
 * are set to empty strings.
 */
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.Model.ZLECENIA.MODEL;

namespace DorvaTor.Model.ZLECENIA.EKSPORTERY.DO_POCZTY
{
    /// <summary>
    /// Część wspólna konwersji
    /// </summary>
    internal static class KonwerteryPocztyCommon
    {
        /// <summary>
        /// Zwraca adres na podstawie zlecenia
        /// </summary>
        /// <param name="zlecenie">Zlecenie</param>
        /// <returns>Adres dla poczty</returns>
        internal static AdresPoczty GetAdres(ZleceniePelne zlecenie)
        {
            AdresPoczty result = new AdresPoczty();

            // A delivery place with ID 0 or below counts as absent, so an unsaved delivery address
            // falls through to the recipient.
            if (zlecenie.MiejsceDostawy != null && zlecenie.MiejsceDostawy.ID > 0)
            {
                result.Email = string.Empty;
                result.KodPocztowy = zlecenie.MiejsceDostawy.KodPocztowy;
                result.Kraj = zlecenie.MiejsceDostawy.Kraj.Kod;
                result.Miejscowosc = zlecenie.MiejsceDostawy.Miasto;
                result.Mobile = string.Empty;
                result.Nazwa = zlecenie.MiejsceDostawy.NazwaFirmy;
                // Surname and first name are joined with a single space, so surname A and first
                // name B give "A B". OsobaKontaktowa below gets the surname alone.
                result.Nazwa2 = zlecenie.MiejsceDostawy.Nazwisko + " " + zlecenie.MiejsceDostawy.Imie;
                result.NIP = string.Empty;
                result.NumerDomu = zlecenie.MiejsceDostawy.NrDomu;
                result.NumerLokalu = zlecenie.MiejsceDostawy.NrLokalu;
                result.OsobaKontaktowa = zlecenie.MiejsceDostawy.Nazwisko;
                result.Telefon = zlecenie.MiejsceDostawy.Telefon;
                result.Ulica = zlecenie.MiejsceDostawy.Ulica;
            }
            else if (zlecenie.Odbiorca != null)
            {
                result.Email = zlecenie.Odbiorca.Email;
                result.KodPocztowy = zlecenie.Odbiorca.AdresSiedziby.KodPocztowy;
                result.Kraj = zlecenie.Odbiorca.AdresSiedziby.Kraj.Kod;
                result.Miejscowosc = zlecenie.Odbiorca.AdresSiedziby.Miasto;
                result.Mobile = string.Empty;
                result.Nazwa = zlecenie.Odbiorca.Nazwa;
                result.NIP = zlecenie.Odbiorca.NIP;
                result.NumerDomu = zlecenie.Odbiorca.AdresSiedziby.NrDomu;
                result.NumerLokalu = zlecenie.Odbiorca.AdresSiedziby.NrLokalu;
                // Here the joined name goes to the contact person and Nazwa2 is left unset, the
                // reverse of the delivery-place branch.
                result.OsobaKontaktowa = zlecenie.Odbiorca.Nazwisko + " " + zlecenie.Odbiorca.Imie;
                result.Telefon = zlecenie.Odbiorca.Telefon;
                result.Ulica = zlecenie.Odbiorca.AdresSiedziby.Ulica;
            }
            else
                result = new AdresPoczty();

            return result;
        }
    }
}
