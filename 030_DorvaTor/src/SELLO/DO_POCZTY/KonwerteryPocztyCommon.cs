/*
 * Turns a Sello package record into Poczta Polska data. GetAdres builds the recipient address that
 * the package converters attach to their shipments. SprawdzWybierzPlacowke and
 * SprawdzWybierzPlacowkeZPaczki read the package's pickup point and resolve it to a post office
 * branch through the given branch search. Both throw a message exception when the point id is not
 * a number or no branch has that id. They return null when the package has no pickup point, so
 * callers must handle that case.
 */
using DorvaTor.Model.PLMN;
using DorvaTor.Model.COMON;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using DorvaTor.Model.UTILS;
using DorvaTor.SELLO.MODEL;
using DorvaTor.View.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.ModelSTD.UTILS;
using System.Collections.Generic;

namespace DorvaTor.SELLO.DO_POCZTY
{
    public static class KonwerteryPocztyCommon
    {
        public static AdresPoczty GetAdres(RekordPaczkiSello paczka)
        {
            var adresSello = paczka.GetAdresOdbiorcy();

            var adres = new AdresPoczty();
            adres.Email = adresSello.Email;
            adres.KodPocztowy = adresSello.KodPocztowy;
            // Country rule: a blank country or the code "PL" becomes "Polska", and any other value
            // is copied unchanged. For example, "DE" stays "DE" and "" becomes "Polska".
            if (!string.IsNullOrWhiteSpace(adresSello.Panstwo))
            {
                if(adresSello.Panstwo=="PL")
                {
                    adres.Kraj = "Polska";
                }
                else
                {
                    adres.Kraj = adresSello.Panstwo;
                }                
            }
            else
            {
                adres.Kraj = "Polska";
            }

            adres.Nazwa= !string.IsNullOrWhiteSpace(adresSello.Firma) ? adresSello.Firma : adresSello.NazwiskoImie; // jeżeli jest firma to odbiorca, a valrelio nie ma firmy to jest odbiorca prywatny, więc powinno być Nazwę Wstawić jako nazwa, a nazwiskoImie jako Nazwa2
            // Nazwa2 holds the person's name only when a company name filled Nazwa, so the
            // person's name never appears in both fields.
            adres.Nazwa2 = !string.IsNullOrWhiteSpace(adresSello.Firma) ? adresSello.NazwiskoImie : string.Empty;
            adres.NIP = adresSello.NIP;

            adres.Miejscowosc = adresSello.Miasto;
            // The street field gets every address line joined by GetPolaczoneAdresy. House and
            // flat numbers are left empty, so the whole street address travels in Ulica.
            adres.Ulica = adresSello.GetPolaczoneAdresy();
            adres.NumerDomu = string.Empty;
            adres.NumerLokalu = string.Empty;
            adres.OsobaKontaktowa = adresSello.NazwiskoImie;

            var telefon = adresSello.Telefon;
            // The number is cleaned before the mobile check, so the check and the stored value use
            // the same form. The cleaned number goes into exactly one of Mobile or Telefon, and
            // the other field is left unset.
            telefon = DorvaTor.ModelSTD.UTILS.StringUtilsStd.OczyscTelefon(telefon);
            if (NumerTelefonu.CzyTelefonKomorkowy(telefon, tablica.Odczytaj()))
            {
                adres.Mobile = telefon;
            }
            else
            {
                adres.Telefon = telefon;
            }
            return adres;
        }

        /// <summary>
        /// Odczytuje punkt odbioru z paczki i wybiera placówkę Poczty o jego identyfikatorze.
        /// Rzuca wyjątek, gdy identyfikator nie jest liczbą albo placówki nie znaleziono; gdy paczka nie ma punktu, zwraca null.
        /// </summary>
        /// <param name="paczka"></param>
        /// <param name="punkty"></param>
        /// <param name="idPunktuOdbioru"></param>
        /// <returns></returns>
        public static PlacowkaOdbioruPrzesylkiPoczty SprawdzWybierzPlacowke(RekordPaczkiSello paczka, IPocztaWyszukiwaniePlacowek punkty, string idPunktuOdbioru)
        {
            var danePunktu = paczka.GetDanePunktu();
            // jeżeli wysyłka do punktu
            if (danePunktu != null)
            {
                var idPunktu = 0;
                // A point id that does not parse as an int, such as "A12", stops the conversion
                // here.
                if (!int.TryParse(danePunktu.Id, out idPunktu))
                {
                    throw new KomunikatException(@"Identyfikator punktu: " + danePunktu.Id + " odczytany z notatki nie jest liczbą i ni emoże być identyfikatorem placówki poczty");
                }
                // The branch lookup object is built over the supplied search interface, and its
                // other two constructor arguments are passed as null because only WybierzPlacowke
                // is used.
                var placowka = new PunktyOdbioruZBazy(punkty, null, null).WybierzPlacowke(idPunktu);
                if (placowka == null)
                {
                    // The exception carries hints for the user: download the current branches, or
                    // correct the pickup point data in the Sello note.
                    throw new KomunikatZOpisemException(string.Format("Dla paczki {0} jest punkt odbioru {1}, ale nie znaleziono placówki Poczty o id: {2}", paczka.SymbolPaczki, danePunktu.Nazwa, idPunktu), new List<string>{ "1. Upewnij się że pobrane są aktualne placówki (POCZTA POLSKA -> POBIERZ PLACÓWKI", "lub", "1. Zmień dane punktu odbioru w notatce Sello na prawidłowe" });
                }
                return placowka;
            }
            // A package without pickup point data gives null, not an exception.
            return null;
        }
        /// <summary>
        /// Performs the same steps as SprawdzWybierzPlacowke and differs only in the message
        /// wording, which points to the package rather than to the note.
        /// </summary>
        public static PlacowkaOdbioruPrzesylkiPoczty SprawdzWybierzPlacowkeZPaczki(RekordPaczkiSello paczka, IPocztaWyszukiwaniePlacowek punkty)
        {
            var danePunktu = paczka.GetDanePunktu();
            // jeżeli wysyłka do punktu
            if (danePunktu != null)
            {
                var idPunktu = 0;
                if (!int.TryParse(danePunktu.Id, out idPunktu))
                {
                    throw new KomunikatException(@"Identyfikator punktu: " + danePunktu.Id + " odczytany z paczki nie jest liczbą i ni emoże być identyfikatorem placówki poczty");
                }
                var placowka = new PunktyOdbioruZBazy(punkty, null, null).WybierzPlacowke(idPunktu);
                if (placowka == null)
                {
                    throw new KomunikatZOpisemException(string.Format("Dla paczki {0} jest punkt odbioru {1}, ale nie znaleziono placówki Poczty o id: {2}", paczka.SymbolPaczki, danePunktu.Nazwa, idPunktu), new List<string> { "1. Upewnij się że pobrane są aktualne placówki (POCZTA POLSKA -> POBIERZ PLACÓWKI", "lub", "1. Zmień dane punktu odbioru w paczkce Sello na prawidłowe" });
                }
                return placowka;
            }
            return null;
        }
    }
}
