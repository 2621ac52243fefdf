/*
 * Converts Subiekt GT document addresses into Polish Post address objects (AdresPoczty) and finds
 * the post office chosen as a pickup point in a document. The two GetAdres overloads copy the
 * address fields one to one. Nazwa2, NIP and OsobaKontaktowa are always left empty, and the
 * cleaned phone number goes into either Mobile or Telefon. GetAdresGlownyKontrahenta reuses the
 * same mapping for the main address. PobierzPlacowkeZDokumentu follows a fixed chain: read the
 * text attribute, parse it as an int, search the offices, and require exactly one match. Each
 * failed step throws instead of returning null.
 */
using System;
using System.Linq;
using DorvaTor.Model.COMON;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.PLMN;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.Model.UTILS;
using DorvaTor.SUBIEKT_GT.ENUMS;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.MODEL;
using DorvaTor.SUBIEKT_GT.MODEL.ATRYBUTY;

namespace DorvaTor.SUBIEKT_GT.DO_POCZTY
{
    internal static class KonwerteryPocztyCommon
    {
        internal static AdresPoczty GetAdres(DokumentSubiektGT dokument)
        {
            // Uses only the delivery address, never the document's other addresses. The document
            // and its AdresDostawy must be non-null, or the field reads in the overload fail.
            return GetAdres(dokument.AdresDostawy);
        }

        internal static AdresPoczty GetAdres(AdresSubiektGt adresSgt)
        {
            var result = new AdresPoczty();
            result.Nazwa = adresSgt.Nazwa;
            result.Nazwa2 = string.Empty;
            result.NIP = string.Empty;
            result.Kraj = adresSgt.NazwaKraju;
            result.KodPocztowy = adresSgt.KodPocztowy;
            result.Miejscowosc = adresSgt.Miasto;
            result.Ulica = adresSgt.Ulica;
            result.NumerDomu = adresSgt.NumerDomu;
            result.NumerLokalu = adresSgt.NumerLokalu;
            result.OsobaKontaktowa = string.Empty;
            result.Email = adresSgt.Email;
            var phone = StringUtils.OczyscTelefon(adresSgt.Telefon);
            // Only one of Mobile and Telefon receives the number; the other keeps its default. The
            // check depends on the data returned by tablica.Odczytaj().
            if (NumerTelefonu.CzyTelefonKomorkowy(phone, tablica.Odczytaj()))
            {
                result.Mobile = phone;
            }
            else
            {
                result.Telefon = phone;
            }

            return result;
        }

        internal static AdresPoczty GetAdresGlownyKontrahenta(DokumentSubiektGT dokument)
        {
            var result = new AdresPoczty();

            // If several addresses have type Glowny, only the first one in the collection is used.
            var adres = dokument.Adresy.FirstOrDefault(x => x.Typ == TypAdresuSubiektGT.Glowny);
            if (adres != null)
            {
                return GetAdres(adres);
            }

            // With no main address the caller gets an empty AdresPoczty, never null, so missing
            // data shows up as blank fields.
            return result;
        }

        public static PlacowkaPocztowaType PobierzPlacowkeZDokumentu(DokumentSubiektGT dokument, WyborAtrybutuSubiektGtUstawienia setPunktOdbioru, IPocztaWyszukiwaniePlacowek placowki, AtrybutySubiektGtService atrybuty)
        {
            if (dokument == null) throw new ArgumentNullException(nameof(dokument));
            if (setPunktOdbioru == null) throw new ArgumentNullException(nameof(setPunktOdbioru));
            if (placowki == null) throw new ArgumentNullException(nameof(placowki));
            if (atrybuty == null) throw new ArgumentNullException(nameof(atrybuty));

            // The attribute choice comes from the settings. A missing or whitespace-only value
            // throws before any parsing.
            var idTekstowy = atrybuty.GetTekst(dokument, setPunktOdbioru.Atrybuty);
            if (string.IsNullOrWhiteSpace(idTekstowy))
            {
                throw new Exception($"W dokumencie nie znaleziono identyfikatora punktu odbioru");
            }

            int id = 0;
            // The text must parse as a whole integer: "1234" gives 1234, while "12a" throws.
            if(!int.TryParse(idTekstowy, out id))
                throw new Exception($"Odczytany identyfikator punktu odbioru {idTekstowy} nie jest liczbą");

            var rl = placowki.WyszukajPlacowkePoczty(id);
            // A null result and an empty list are treated the same, as "not found". More than one
            // result is also an error, so the pickup point is never guessed.
            if (rl == null || rl.Count == 0)
                throw new Exception($"Nie znaleziono placówki poczty o identyfikatorze: {id}");
            if (rl.Count > 1)
                throw new Exception($"Znaleziono za dużo placówek poczty  o identyfikatorze: {id}");
            return rl.First().Placowka;
        }
    }
}
