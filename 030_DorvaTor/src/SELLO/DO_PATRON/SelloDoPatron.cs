using System.Collections.Generic;
using DorvaTor.Model.PRZEWOZNIK.PATRON_SERVICE;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.SELLO.MODEL;

namespace DorvaTor.SELLO.DO_PATRON
{
    /// <summary>
    /// Converts a Sello parcel into a Patron Service shipment, built the same way as the WF-Mag one
    /// (WfMagDoPatron): insurance from Sello or the fixed amount (raised to the cash on delivery
    /// when set), the recipient from the parcel's address, one sub-parcel with Sello's or the
    /// default weight and the default dimensions and kind, the description and reference from the
    /// parts switched on, and the default service and extra services.
    /// </summary>
    public class SelloDoPatron
    {
        public static ListPatron Go(RekordPaczkiSello paczka, SelloDoPatronUstawienia ust, LokacjaPatron daneNadawcy)
        {
            var list = new ListPatron();
            list.FormatEtykiety = ust.FormatEtykiety;
            if (ust.UbezpieczenieZSello)
            {
                list.KwotaUbezpieczenia = paczka.KwotaUbezpieczenia;
            }
            else if (ust.DomyslneUbezpieczenie)
            {
                list.KwotaUbezpieczenia = ust.DomyslnaKwotaUbezpieczenia;
            }
            list.Mpk = ust.Mpk ?? string.Empty;
            list.Nadawca = daneNadawcy;
            list.Odbiorca = GetOdbiorca(paczka);

            list.NumerListu = string.Empty;
            list.NumerZewnetrzny = ust.DodajNumerPaczkiDoNumeruZewnetrznego ? paczka.SymbolPaczki : string.Empty;
            list.OpisZawartosci = GetOpisZawartosci(paczka, ust);
            list.Paczki = GetPaczki(paczka, ust);
            list.Pobranie = new PobraniePatron(paczka.KwotaPobrania, DorvaTor.SELLO.KONWERTERY.NumerRachunkuBankowego.JakoLiczba(ust.NumerRachunkuBankowego));
            if (list.Pobranie.Kwota > 0 && ust.ZwiekszajUbezpieczenieDoWartosciPobrania && list.KwotaUbezpieczenia < list.Pobranie.Kwota)
            {
                list.KwotaUbezpieczenia = list.Pobranie.Kwota;
            }
            list.SerwisKurierski = ust.DomyslnySerwis;
            list.Uslugi = new UslugiDodatkowePatron();
            list.Uslugi.DoreczenieNaSobote = ust.ZaznaczDoreczenieWSobote;
            list.Uslugi.SerwisEmail = ust.ZaznaczSerwisEmail;
            list.Uslugi.SerwisSms = ust.ZaznaczSerwisSMS;
            list.Uslugi.ZwrotDokumentow = ust.ZaznaczZwrotDokumentow;
            list.ZapiszDaneZrodla(paczka.GetDaneZrodla(), paczka.GetDataImportu(), null);
            return list;
        }

        /// <summary>
        /// A company when Sello has a company name, which is then the display name; the surname is
        /// the person's name, "." when there is none. The two address lines form the street.
        /// </summary>
        private static OdbiorcaPatron GetOdbiorca(RekordPaczkiSello paczka)
        {
            AdresSello adres = paczka.GetAdresOdbiorcy();
            var odbiorca = new OdbiorcaPatron();
            odbiorca.CzyFirma = !string.IsNullOrWhiteSpace(adres.Firma);
            odbiorca.Nazwa = odbiorca.CzyFirma ? adres.Firma : adres.NazwiskoImie;
            odbiorca.Nazwisko = string.IsNullOrWhiteSpace(adres.NazwiskoImie) ? "." : adres.NazwiskoImie;
            odbiorca.Email = adres.Email;
            // Sello holds the country code, or "Polska" for Poland; no country means Poland.
            odbiorca.KodKraju = string.IsNullOrWhiteSpace(adres.Panstwo) || adres.Panstwo == "Polska" ? "PL" : adres.Panstwo;
            odbiorca.KodPocztowy = adres.KodPocztowy;
            odbiorca.Miasto = adres.Miasto;
            odbiorca.NazwaUlicy = (adres.Adres1 + " " + adres.Adres2).Trim();
            odbiorca.NumerDomu = string.Empty;
            odbiorca.NumerLokalu = string.Empty;
            odbiorca.Telefon = paczka.GetTelefon();
            return odbiorca;
        }

        private static List<PodpaczkaPatron> GetPaczki(RekordPaczkiSello paczka, SelloDoPatronUstawienia ust)
        {
            var podpaczka = new PodpaczkaPatron();
            if (ust.PobierajWageZSello && paczka.WagaTowaru > 0)
                podpaczka.Waga = paczka.WagaTowaru;
            else if (ust.WstawiajDomyslnaWage)
                podpaczka.Waga = ust.DomyslnaWagaPaczki;
            podpaczka.CzyNiestandardowa = ust.DomyslnyNiestandard;
            podpaczka.Dlugosc = ust.DomyslnaDlugosc;
            podpaczka.Wysokosc = ust.DomyslnaWysokosc;
            podpaczka.Szerokosc = ust.DomyslnaSzerokosc;
            podpaczka.Rodzaj = ust.DomyslnyRodzajPaczki;
            return new List<PodpaczkaPatron> { podpaczka };
        }

        /// <summary>
        /// Fixed description (when not blank), parcel symbol, nick, receipt number, auction number
        /// and auction title, each when switched on, joined with "; ".
        /// </summary>
        private static string GetOpisZawartosci(RekordPaczkiSello paczka, SelloDoPatronUstawienia set)
        {
            var czesci = new List<string>();
            if (!string.IsNullOrWhiteSpace(set.StalyOpisZawartosci)) czesci.Add(set.StalyOpisZawartosci);
            if (set.DodajNumerPaczkiDoOpisuZawartosci) czesci.Add(paczka.SymbolPaczki);
            if (set.DodajNickDoOpisuZawartosci) czesci.Add(paczka.NickKupujacego);
            if (set.DodajNumerParagonuDoOpisuZawartosci) czesci.Add(paczka.NumerParagonu);
            if (set.DodajNumerAukcjiDoOpisuZawartosci) czesci.Add(paczka.NumerAukcji);
            if (set.DodajTytulAukcjiDoOpisuZawartosc) czesci.Add(paczka.TytulAukcji);
            return Laczenie.ZlaczStringi(czesci, "; ");
        }
    }
}
