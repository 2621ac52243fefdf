/*
 * Holds helpers shared by the postal converters. GetAdres maps a delivery place into an
 * AdresPoczty, and PobierzPlacowkeZDokumentu resolves the pickup post office named in a document
 * attribute. The latter checks its arguments, reads the attribute text, parses it as an int and
 * requires exactly one match from IPocztaWyszukiwaniePlacowek, throwing otherwise.
 */
using System;
using System.Linq;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.WFMAG.MODEL.ADRESY;
using DorvaTor.WFMAG.MODEL.ATRYBUTY;
using DorvaTor.WFMAG.MODEL.DOKUMENTY;

namespace DorvaTor.WFMAG.DO_POCZTY
{
    internal static class KonwerteryPocztyCommon
    {
        internal static AdresPoczty GetAdres(DokumentWfMag dokument)
        {
            return GetAdres(dokument.MiejsceDostawy);
        }

        internal static AdresPoczty GetAdres(WyznaczonyAdresDostawyWfMag miejsceDostawy)
        {
            var adres = new AdresPoczty();

            // With no company name, the recipient's name is the only name line. With one, the
            // company goes first and the recipient moves to Nazwa2.
            if (string.IsNullOrWhiteSpace(miejsceDostawy.NazwaFirmy))
            {
                adres.Nazwa = miejsceDostawy.NazwaOdbiorcy;
            }
            else
            {
                adres.Nazwa = miejsceDostawy.NazwaFirmy;
                adres.Nazwa2 = miejsceDostawy.NazwaOdbiorcy;
            }

            adres.Email = miejsceDostawy.Email;
            adres.KodPocztowy = miejsceDostawy.KodPocztowy;
            // Street and house number travel together in Ulica, so NumerDomu and NumerLokalu below
            // are set to empty strings. The country is given by name, not code.
            adres.Ulica = miejsceDostawy.UlicaNrDom;
            adres.Kraj = miejsceDostawy.NazwaKraju;
            adres.Miejscowosc = miejsceDostawy.Miejscowosc;
            adres.NIP = string.Empty;
            // The same phone number fills both Mobile and Telefon, and the recipient name doubles
            // as the contact person.
            adres.Mobile = miejsceDostawy.Telefon;
            adres.NumerDomu = string.Empty;
            adres.NumerLokalu = string.Empty;
            adres.OsobaKontaktowa = miejsceDostawy.NazwaOdbiorcy;
            adres.Telefon = miejsceDostawy.Telefon;

            return adres;
        }
        
        public static PlacowkaPocztowaType PobierzPlacowkeZDokumentu(
            DokumentWfMag dokument,
            WyborAtrybutuWfMagUstawienia setPunktOdbioru,
            IPocztaWyszukiwaniePlacowek placowki,
            AtrybutyWfMagService atrybuty)
        {
            if (dokument == null)
            {
                throw new ArgumentNullException(nameof(dokument));
            }

            if (setPunktOdbioru == null)
            {
                throw new ArgumentNullException(nameof(setPunktOdbioru));
            }

            if (placowki == null)
            {
                throw new ArgumentNullException(nameof(placowki));
            }

            if (atrybuty == null)
            {
                throw new ArgumentNullException(nameof(atrybuty));
            }

            // The identifier is the text of the attribute chosen in the settings. For example,
            // "4521" parses to 4521, while blank or non-numeric text throws before any search.
            var identyfikatorPunktu = atrybuty.GetTekst(dokument, setPunktOdbioru.Atrybuty);
            
            if (string.IsNullOrWhiteSpace(identyfikatorPunktu))
            {
                throw new Exception("W dokumencie nie znaleziono identyfikatora punktu odbioru");
            }

            if (!int.TryParse(identyfikatorPunktu, out var identyfikatorInt))
            {
                throw new Exception($"Odczytany identyfikator punktu odbioru {identyfikatorPunktu} nie jest liczbą");
            }

            var znaleziono = placowki.WyszukajPlacowkePoczty(identyfikatorInt);

            // A null list and an empty list are both treated as not found. More than one hit is
            // also rejected, so the method returns only a unique match.
            if (znaleziono == null || znaleziono.Count == 0)
            {
                throw new Exception($"Nie znaleziono placówki poczty o identyfikatorze: {identyfikatorInt}");
            }

            if (znaleziono.Count > 1)
            {
                throw new Exception($"Znaleziono za dużo placówek poczty  o identyfikatorze: {identyfikatorInt}");
            }

            return znaleziono.First().Placowka;
        }
        
    }
}
