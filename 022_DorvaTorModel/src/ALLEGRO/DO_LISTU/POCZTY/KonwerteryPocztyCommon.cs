/*
 * Maps an Allegro shipping address and the buyer's email onto the Polish Post address model. The
 * name is the company name when present, otherwise surname then first name. The contact person is
 * filled only when a surname exists. The country code "PL" is written as "Polska", and other codes
 * pass through unchanged.
 */
using DorvaTor.Model.ALLEGRO.MODEL;
using DorvaTor.Model.COMON;
using DorvaTor.Model.PLMN;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.Model.UTILS;

namespace DorvaTor.Model.ALLEGRO.DO_LISTU.POCZTY
{
    class KonwerteryPocztyCommon
    {
        public static AdresPoczty GetAdres(AdresAllegroRest daneDoWysylki, string email)
        {
            var adresPoczty = new AdresPoczty();

            if (!string.IsNullOrWhiteSpace(daneDoWysylki.NazwaFirmy))
            {
                adresPoczty.Nazwa = daneDoWysylki.NazwaFirmy;
            }
            else
            {
                adresPoczty.Nazwa = daneDoWysylki.Nazwisko + " " + daneDoWysylki.Imie;
            }

            adresPoczty.Nazwa2 = string.Empty;

            if (!string.IsNullOrWhiteSpace(daneDoWysylki.Nazwisko))
            {
                adresPoczty.OsobaKontaktowa = daneDoWysylki.Nazwisko + " " + daneDoWysylki.Imie;
            }

            adresPoczty.Kraj = daneDoWysylki.KodKraju == "PL" ? "Polska" : daneDoWysylki.KodKraju;
            adresPoczty.KodPocztowy = daneDoWysylki.KodPocztowy;
            adresPoczty.Miejscowosc = daneDoWysylki.Miejscowosc;
            adresPoczty.Ulica = daneDoWysylki.Ulica;

            // House and flat numbers are always empty, leaving the whole street line in Ulica.
            adresPoczty.NumerDomu = string.Empty;
            adresPoczty.NumerLokalu = string.Empty;

            adresPoczty.Email = email;

            // Exactly one of Mobile or Telefon receives the cleaned number, chosen by the mobile
            // check. The other stays unset.
            if (NumerTelefonu.CzyTelefonKomorkowy(daneDoWysylki.Telefon, tablica.Odczytaj()))
            {
                adresPoczty.Mobile = StringUtils.OczyscTelefon(daneDoWysylki.Telefon);
            }
            else
            {
                adresPoczty.Telefon = StringUtils.OczyscTelefon(daneDoWysylki.Telefon);
            }

            return adresPoczty;
        }
    }
}
