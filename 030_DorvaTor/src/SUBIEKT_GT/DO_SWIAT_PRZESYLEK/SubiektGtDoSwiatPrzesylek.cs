using System;
using System.Collections.Generic;
using DorvaTor.Model.PRZEWOZNIK.SWIAT_PRZESYLEK;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.Model.UTILS;
using DorvaTor.SUBIEKT_GT.MODEL;

namespace DorvaTor.SUBIEKT_GT.DO_SWIAT_PRZESYLEK
{
    /// <summary>
    /// Builds one Swiat Przesylek list from a Subiekt GT document, as the Subiekt nexo converter
    /// does: the sender from the account, the recipient from the delivery address, the parcel and
    /// services from the document and the settings.
    /// </summary>
    public class SubiektGtDoSwiatPrzesylek
    {
        public static ListSwiatPrzesylek Konwertuj(DokumentSubiektGT dokument, SubiektGtDoSwiatPrzesylekUstawienia ustawienia, MetodaEksportuEnum metoda, KontoSwiatPrzesylek konto)
        {
            var result = new ListSwiatPrzesylek();
            result.ZapiszDaneZrodla(dokument.GetDaneZrodla(), dokument.GetDataImportu(), konto);
            result.MetodaEksportu = metoda;

            // Non-routing lists have their operator assigned, pre-routing ones do not; no other
            // method is converted here.
            if (metoda == MetodaEksportuEnum.SwiatPrzesylekNonRouting)
                result.CzyWyznaczanyOperator = true;
            else if (metoda == MetodaEksportuEnum.SwiatPrzesylekPreRouting)
                result.CzyWyznaczanyOperator = false;
            else
                throw new ArgumentException($"Nie ma możliwości ustalenia wyznaczania operatora na podstawie metody: {metoda}");

            result.Nadawca = konto.DaneNadawcy;
            result.Odbiorca = GetOdbiorca(dokument);
            result.Paczka = GetPaczka(dokument, ustawienia);
            result.LiczbaPaczek = ustawienia.LiczbaPaczek > 0 ? ustawienia.LiczbaPaczek : 1;

            result.Uslugi = GetUslugi(dokument, ustawienia);
            // Exactly one service group is filled, the other stays null.
            if (result.CzyWyznaczanyOperator)
                result.UslugiNonRouting = new UslugiNonRoutingSp { OdbiorPrzezKurier = ustawienia.NonRoutingOdbiorPrzezKuriera, Operator = null };
            else
                result.UslugiPreRouting = new UslugiPreRoutingSp { Podjecie = ustawienia.PreRoutingSposobPodjecia };

            return result;
        }

        private static UslugiSp GetUslugi(DokumentSubiektGT dokument, SubiektGtDoSwiatPrzesylekUstawienia ustawienia)
        {
            var result = new UslugiSp();
            result.KwotaPobrania = dokument.KwotaPobrania;
            result.NumerRachunkuBankowego = ustawienia.DomyslnyNumerKonta;
            // A blank document currency falls back to the configured one.
            result.WalutaPobrania = !string.IsNullOrWhiteSpace(dokument.Waluta) ? dokument.Waluta : ustawienia.DomyslnaWaluta;
            return result;
        }

        private static PaczkaSwiatPrzesylek GetPaczka(DokumentSubiektGT dokument, SubiektGtDoSwiatPrzesylekUstawienia ustawienia)
        {
            var result = new PaczkaSwiatPrzesylek();
            result.Waga = ustawienia.WagaZDokumentu && dokument.WagaPozycji > 0 ? dokument.WagaPozycji : ustawienia.DomyslnaWaga;

            // Dimensions and value are rounded up to whole numbers, so a parcel is never declared
            // smaller or cheaper than it is.
            result.Dlugosc = Zaokraglanie.WGoreDoCalkowitej(ustawienia.DomyslnaDlugosc);
            result.Szerokosc = Zaokraglanie.WGoreDoCalkowitej(ustawienia.DomyslnaSzerokosc);
            result.Wysokosc = Zaokraglanie.WGoreDoCalkowitej(ustawienia.DomyslnaWysokosc);

            result.Referencja = GetTekst(dokument, ustawienia.StalaReferencja, ustawienia.DodajNumerDokumentuDoReferencji, ustawienia.DodajNumerZrodlowyDoReferencji);
            result.Zawartosc = GetTekst(dokument, ustawienia.StalaZawartosc, ustawienia.DodajNumerDokumentuDoZawartosci, ustawienia.DodajNumerZrodlowyDoZawartosci);

            decimal wartosc = ustawienia.WartoscZDokumentu ? dokument.Wartosc : ustawienia.DomyslnaWartosc;
            if (ustawienia.ZwiekszajWartoscDoKwotyPobrania && dokument.KwotaPobrania > wartosc)
                wartosc = dokument.KwotaPobrania;
            result.Wartosc = Zaokraglanie.WGoreDoCalkowitej(wartosc);

            return result;
        }

        /// <summary>
        /// The fixed text, the full number and the source number, each when set, joined with " ; ".
        /// </summary>
        private static string GetTekst(DokumentSubiektGT dokument, string staly, bool numer, bool numerZrodlowy)
        {
            var lista = new List<string>();
            if (!string.IsNullOrWhiteSpace(staly))
                lista.Add(staly);
            if (numer)
                lista.Add(dokument.NumerPelny);
            if (numerZrodlowy && !string.IsNullOrWhiteSpace(dokument.NumerZrodlowy))
                lista.Add(dokument.NumerZrodlowy);
            return Laczenie.ZlaczStringi(lista, " ; ");
        }

        private static AdresSwiatPrzesylek GetOdbiorca(DokumentSubiektGT dokument)
        {
            var result = new AdresSwiatPrzesylek();
            var adres = dokument.AdresDostawy;
            result.NazwaFirmy = adres.Nazwa;
            // Recipients are sent under the company name only; the surname is empty, not null.
            result.Nazwisko = string.Empty;
            result.Email = adres.Email;
            result.Telefon = adres.Telefon;
            result.KodKraju = adres.KodKraju;
            result.KodPocztowy = adres.KodPocztowy;
            result.Miejscowosc = adres.Miasto;

            // The street line is split at 45 characters into the first and second line.
            var ulica = adres.GetStreetHouseFlat() ?? string.Empty;
            if (ulica.Length <= 45)
            {
                result.Linia1 = ulica;
            }
            else
            {
                result.Linia1 = ulica.Substring(0, 45);
                result.Linia2 = ulica.Substring(45);
            }
            return result;
        }
    }
}
