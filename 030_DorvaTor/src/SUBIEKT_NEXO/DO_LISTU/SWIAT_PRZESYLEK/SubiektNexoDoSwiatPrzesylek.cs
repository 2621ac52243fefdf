/*
 * Converts a Subiekt nexo document into a ListSwiatPrzesylek shipment request, using conversion
 * settings, an export method and a KontoSwiatPrzesylek account. Konwertuj is the only entry point.
 * It stores the source data, derives CzyWyznaczanyOperator from the export method, and then fills
 * the sender, recipient, parcel, parcel count and services. The private static helpers each build
 * one part from the document and settings and keep no state. Exactly one of the routing-specific
 * service blocks is filled, chosen by CzyWyznaczanyOperator.
 */
using DorvaTor.Model.PRZEWOZNIK.SWIAT_PRZESYLEK;
using DorvaTor.Model.SubiektNexo.DOKUMENTY;
using DorvaTor.Model.SubiektNexo.ENUMS;
using DorvaTor.SUBIEKT_NEXO.DO_LISTU.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.Model.UTILS;
using System;

namespace DorvaTor.SUBIEKT_NEXO.DO_LISTU.SWIAT_PRZESYLEK
{
    public class SubiektNexoDoSwiatPrzesylek
    {
        public static ListSwiatPrzesylek Konwertuj(DokumentSubiektNexo dokument, SubiektNexoDoSwiatPrzesylekUstawienia ustawienia, MetodaEksportuEnum metoda, KontoSwiatPrzesylek konto)
        {
            var result = new ListSwiatPrzesylek();
            // Source data, import date and account are recorded before any mapping, so they are
            // set even when the export method check below throws.
            result.ZapiszDaneZrodla(dokument.GetDaneZrodla(), dokument.GetDataImportu(), konto);
            result.MetodaEksportu = metoda;

            // Only two export methods are accepted: NonRouting sets CzyWyznaczanyOperator to true
            // and PreRouting sets it to false. Any other method throws NotImplementedException,
            // and the parcel and address are never built.
            if (metoda == MetodaEksportuEnum.SwiatPrzesylekNonRouting)
                result.CzyWyznaczanyOperator = true;
            else if (metoda == MetodaEksportuEnum.SwiatPrzesylekPreRouting)
                result.CzyWyznaczanyOperator = false;
            else
                throw new NotImplementedException($"Nie ma możliwości ustalenia wyznaczania operatora na podstawie metody: {metoda}");

            // The sender comes from the account's DaneNadawcy, not from the document.
            result.Nadawca = konto.DaneNadawcy;
            result.Odbiorca = GetOdbiorca(dokument);
            result.Paczka = GetPaczka(dokument, ustawienia);

            result.LiczbaPaczek = LiczbaPaczekNexoService.Get(dokument, ustawienia.LiczbaPaczek);

            result.Uslugi = GetUslugi(dokument, ustawienia);
            // Only the block matching CzyWyznaczanyOperator is assigned; the other keeps whatever
            // value a new ListSwiatPrzesylek starts with.
            if (result.CzyWyznaczanyOperator)
                result.UslugiNonRouting = GetUslugiNonRouting(dokument, ustawienia);
            else
                result.UslugiPreRouting = GetUslugiPreRouting(dokument, ustawienia);

            return result;
        }

        private static UslugiPreRoutingSp GetUslugiPreRouting(DokumentSubiektNexo dokument, SubiektNexoDoSwiatPrzesylekUstawienia ustawienia)
        {
            var result = new UslugiPreRoutingSp();

            result.Podjecie = ustawienia.PreRoutingSposobPodjecia;

            return result;
        }

        private static UslugiNonRoutingSp GetUslugiNonRouting(DokumentSubiektNexo dokument, SubiektNexoDoSwiatPrzesylekUstawienia ustawienia)
        {
            var result = new UslugiNonRoutingSp();
            result.OdbiorPrzezKurier = ustawienia.NonRoutingOdbiorPrzezKuriera;

            // Operator is always set to null here, whatever the settings hold.
            result.Operator = null;

            return result;
        }

        private static UslugiSp GetUslugi(DokumentSubiektNexo dokument, SubiektNexoDoSwiatPrzesylekUstawienia ustawienia)
        {
            var result = new UslugiSp();

            // The collection amount comes from the document, but the bank account number always
            // comes from the settings default.
            result.KwotaPobrania = dokument.KwotaPobrania;
            result.NumerRachunkuBankowego = ustawienia.DomyslnyNumerKonta;
            // The document's currency wins only if it has a non-whitespace character; null, "" or
            // "  " fall back to DomyslnaWaluta.
            result.WalutaPobrania = !string.IsNullOrWhiteSpace(dokument.Waluta) ? dokument.Waluta : ustawienia.DomyslnaWaluta;

            return result;
        }

        private static PaczkaSwiatPrzesylek GetPaczka(DokumentSubiektNexo dokument, SubiektNexoDoSwiatPrzesylekUstawienia ustawienia)
        {
            var result = new PaczkaSwiatPrzesylek();
            result.Waga = WagaNexoService.Get(dokument, ustawienia.Waga);

            var wymiary = WymiaryNexoService.Get(dokument, ustawienia.Wymiary);
            // Each dimension is passed through Zaokraglanie.WGoreDoCalkowitej on its own, and the
            // declared value further down goes through the same call.
            result.Dlugosc = Zaokraglanie.WGoreDoCalkowitej(wymiary.Dlugosc);
            result.Szerokosc = Zaokraglanie.WGoreDoCalkowitej(wymiary.Szerokosc);
            result.Wysokosc = Zaokraglanie.WGoreDoCalkowitej(wymiary.Wysokosc);

            // Referencja and Zawartosc use the same OpisNexoService, each driven by its own
            // settings entry.
            result.Referencja = OpisNexoService.Get(dokument, ustawienia.Referencja);
            result.Zawartosc = OpisNexoService.Get(dokument, ustawienia.Zawartosc);

            var wartoscPaczki = UbezpieczenieNexoService.Get(dokument, ustawienia.Wartosc);
            result.Wartosc = Zaokraglanie.WGoreDoCalkowitej(wartoscPaczki);

            return result;
        }

        private static AdresSwiatPrzesylek GetOdbiorca(DokumentSubiektNexo dokument)
        {
            var result = new DorvaTor.Model.PRZEWOZNIK.SWIAT_PRZESYLEK.AdresSwiatPrzesylek();

            var adresOdbiorcy = dokument.AdresDoWysylki;
            result.NazwaFirmy = adresOdbiorcy.Nazwa;
            // The recipient's name goes only into NazwaFirmy, so Nazwisko is always sent empty.
            result.Nazwisko = string.Empty;
            result.Email = adresOdbiorcy.Email;
            result.Telefon = adresOdbiorcy.Telefon;
            result.KodKraju = adresOdbiorcy.KodKraju;
            result.KodPocztowy = adresOdbiorcy.KodPocztowy;
            result.Miejscowosc = adresOdbiorcy.Miejscowosc;

            var ulica = StringUtils.GetUlicaZNumerem(adresOdbiorcy.Ulica, adresOdbiorcy.NumerDomu, adresOdbiorcy.NumerLokalu);
            // The street line is split at 45 characters. At 45 or fewer, Linia1 holds it all and
            // Linia2 is left unset. A 52-character line gives 45 characters in Linia1 and the
            // remaining 7 in Linia2, which has no length limit here.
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
