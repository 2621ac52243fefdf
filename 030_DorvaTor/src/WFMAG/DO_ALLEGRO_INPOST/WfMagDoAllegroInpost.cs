using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using DorvaTor.Model.PRZEWOZNIK.PACZKOKMATY;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.WFMAG.MODEL.DOKUMENTY;

namespace DorvaTor.WFMAG.DO_ALLEGRO_INPOST
{
    /// <summary>
    /// Converts a WF-Mag document into an Allegro InPost shipment (the Paczkomaty list type) and
    /// reads the Allegro ids and the target locker from the document as the settings say. The
    /// ShipX converter (WfMagDoAllegroInpostShipx) reads the same ids through this class.
    /// </summary>
    public class WfMagDoAllegroInpost
    {
        /// <summary>
        /// Builds one shipment. The locker method sets the target locker and parcel type; the
        /// courier methods set the recipient's address. Insurance is the document's gross value or
        /// the fixed amount (locker amounts for the locker method, mini-parcel amounts otherwise).
        /// </summary>
        public static ListPaczkomat Konwertuj(DokumentWfMag dokument, KontoPaczkomaty konto, WfMagDoAllegroInpostUstawienia ustawienia, MetodaEksportuEnum metoda)
        {
            ListPaczkomat list = new ListPaczkomat();
            list.ZapiszDaneZrodla(dokument.GetDaneZrodla(), dokument.GetDataImportu(), konto);
            list.MetodaEksportu = metoda;
            list.GuidKonta = konto.Id;
            list.IdKomunikatu = Guid.NewGuid().ToString("N");
            list.AutoLabels = ustawienia.AutoLabels;
            list.EmailNadawcy = konto.Email;
            list.EmailOdbiorcy = dokument.MiejsceDostawy.Email;
            list.NumerTelefonuOdbiorcy = GetTelefon(dokument);
            list.IdUzytkownikaAllegro = GetIdUzytkownika(dokument, ustawienia, string.Empty);
            list.IdPlatnosciAllegro = GetIdPlatnosci(dokument, ustawienia);
            list.NumerZewnetrzny = GetNumerZewnetrzny(dokument, ustawienia);
            list.PlacowkaOdbioru = string.Empty;
            list.KwotaPobrania = dokument.KwotaPobrania;
            list.PaczkomatNadawcy = konto.NadanieWPaczkomacie ? konto.Paczkomat : string.Empty;
            list.NadanieWPaczkomacie = konto.NadanieWPaczkomacie;
            list.Nadawca = konto.InnyNadawca ? konto.DaneNadawcy : null;
            list.KodNadania = string.Empty;

            bool paczkomat = metoda == MetodaEksportuEnum.InPostAllegroPaczkomaty
                || metoda == MetodaEksportuEnum.InPostShipXAllegroPaczkomaty
                || metoda == MetodaEksportuEnum.Paczkomaty;
            if (paczkomat)
            {
                list.Paczkomat = GetPaczkomat(dokument, ustawienia);
                list.PaczkomatAlternatywny = string.Empty;
                list.TypPaczki = ustawienia.TypPaczki;
                if (ustawienia.UbezpieczeniePaczkomatZWartosci)
                {
                    list.KwotaUbezpieczenia = dokument.WartoscBrutto;
                }
                else if (ustawienia.StaleUbezpieczeniePaczkomat)
                {
                    list.KwotaUbezpieczenia = ustawienia.KwotaUbezpieczeniaPaczkomat;
                }
            }
            else
            {
                list.Odbiorca = GetOdbiorca(dokument);
                if (ustawienia.UbezpieczenieMiniPaczkaZWartosci)
                {
                    list.KwotaUbezpieczenia = dokument.WartoscBrutto;
                }
                else if (ustawienia.StaleUbezpieczenieMiniPaczka)
                {
                    list.KwotaUbezpieczenia = ustawienia.KwotaUbezpieczeniaMiniPaczka;
                }
            }
            return list;
        }

        /// <summary>
        /// The Allegro payment id: the regex match in the remarks when that option is on and has a
        /// pattern, otherwise the customer's order number when that option is on; empty when
        /// neither applies or the regex does not match.
        /// </summary>
        public static string GetIdPlatnosci(DokumentWfMag dokument, WfMagDoAllegroInpostUstawienia ustawienia)
        {
            if (ustawienia.IdPlatnosciZUwag && !string.IsNullOrWhiteSpace(ustawienia.IdPlatnosciZUwagRegEx))
            {
                return Dopasuj(dokument.Uwagi, ustawienia.IdPlatnosciZUwagRegEx);
            }
            if (ustawienia.IdPlatnosciZNrZamKlienta)
            {
                return dokument.NumerTransakcji ?? string.Empty;
            }
            return string.Empty;
        }

        /// <summary>
        /// The Allegro user id: the regex match in the remarks, or the fixed value; a miss or a
        /// blank value falls back to idUzytkownikaZKonta.
        /// </summary>
        public static string GetIdUzytkownika(DokumentWfMag dokument, WfMagDoAllegroInpostUstawienia ustawienia, string idUzytkownikaZKonta)
        {
            string wynik = string.Empty;
            if (ustawienia.IdUzytkownikaZUwag && !string.IsNullOrWhiteSpace(ustawienia.IdUzytkownikaZUwagRegEx))
            {
                wynik = Dopasuj(dokument.Uwagi, ustawienia.IdUzytkownikaZUwagRegEx);
            }
            else if (ustawienia.IdUzytkownikaStale)
            {
                wynik = ustawienia.IdUzytkownikaStaleWartosc;
            }
            return string.IsNullOrWhiteSpace(wynik) ? idUzytkownikaZKonta : wynik;
        }

        /// <summary>
        /// The target locker's symbol: none when locker selection is off, else the delivery
        /// point's code, else the regex match in the remarks (the whole match); empty otherwise.
        /// </summary>
        public static string GetPaczkomat(DokumentWfMag dokument, WfMagDoAllegroInpostUstawienia ustawienia)
        {
            if (ustawienia.NieWyznbaczajPaczkomatu)
            {
                return string.Empty;
            }
            if (ustawienia.PaczkomatZPunktuOdbioru)
            {
                return dokument.MiejsceDostawy?.KodPunktuOdbioru ?? string.Empty;
            }
            if (ustawienia.PaczkomatZUwag)
            {
                if (string.IsNullOrEmpty(ustawienia.PaczkomatZUwagRegex))
                {
                    throw new ModelSTD.WYJATKI.KomunikatZOpisemException(
                        "Wyrażenie regularne do wybierania symbolu paczkomatu z uwag dokumentu musi być uzupełnione.",
                        new List<string>() {
                            "1. Przejdź do ustawień: WAPRO MAG -> zębatka -> KURIERZY -> ALLEGRO INPOST -> PACZKOMAT",
                            "2. Wprowadź wyrażenie regularne wyciągające symbol z uwag." });
                }
                return Dopasuj(dokument.Uwagi, ustawienia.PaczkomatZUwagRegex);
            }
            return string.Empty;
        }

        private static string Dopasuj(string tekst, string wzorzec)
        {
            Match match = Regex.Match(tekst ?? string.Empty, wzorzec);
            return match.Success ? match.Value : string.Empty;
        }

        private static string GetTelefon(DokumentWfMag dokument)
        {
            string telefon = !string.IsNullOrWhiteSpace(dokument.MiejsceDostawy.Telefon)
                ? dokument.MiejsceDostawy.Telefon
                : dokument.Kontrahent?.Telefon;
            return ModelSTD.UTILS.StringUtilsStd.OczyscTelefon(telefon);
        }

        private static OdbiorcaPaczkomat GetOdbiorca(DokumentWfMag dokument)
        {
            var adres = dokument.MiejsceDostawy;
            return new OdbiorcaPaczkomat
            {
                NazwaFirmy = adres.NazwaFirmy,
                Nazwisko = adres.NazwaOdbiorcy,
                Imie = string.IsNullOrWhiteSpace(adres.NazwaFirmy) ? "." : string.Empty,
                Wojewodztwo = string.Empty,
                Miejscowosc = adres.Miejscowosc,
                KodPocztowy = adres.KodPocztowy,
                Ulica = adres.UlicaNrDom,
                NumerDomu = ".",
                NumerLokalu = string.Empty,
                Email = adres.Email,
                Telefon = GetTelefon(dokument)
            };
        }

        private static string GetNumerZewnetrzny(DokumentWfMag dokument, WfMagDoAllegroInpostUstawienia ustawienia)
        {
            List<string> czesci = new List<string>();
            if (!string.IsNullOrWhiteSpace(ustawienia.StalyOpisZawartosci))
            {
                czesci.Add(ustawienia.StalyOpisZawartosci);
            }
            if (ustawienia.DodajNumerDokumentuDoOpisuZawartosci)
            {
                czesci.Add(dokument.Numer);
            }
            return ModelSTD.UTILS.Laczenie.ZlaczStringi(czesci, " ;");
        }
    }
}
