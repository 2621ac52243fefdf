/*
 * Converts a DokumentWfMag into a GLS shipment (ListGls) using conversion settings and a GLS
 * account. Konwertuj first records the source data, import date and account on the list, then
 * builds the sender from the account's sender address. After that it fills the recipient, parcels,
 * notes and services from helpers that read only the document and the settings. The document
 * number always becomes the reference number, and it can also be added to the notes.
 */
using DorvaTor.WFMAG.MODEL.ADRESY;
using DorvaTor.WFMAG.MODEL.DOKUMENTY;
using DorvaTor.Model.PRZEWOZNIK.GLS;
using DorvaTor.ModelSTD.UTILS;
using System.Collections.Generic;

namespace DorvaTor.WFMAG.DO_GLS
{
    public class WfMagDoGls
    {
        public static ListGls Konwertuj(DokumentWfMag dokument, WfMagDoGlsUstawienia ustawienia, KontoGls konto)
        {
            var list = new ListGls
            {
                MetodaEksportu = ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.Gls,
            };
            // Source data, import date and account are stored before any other field is filled.
            list.ZapiszDaneZrodla(dokument.GetDaneZrodla(), dokument.GetDataImportu(), konto);
            list.AdresNadawcy = AdresZKontaktemGls.UtworzNaPodstawie(konto.AdresNadawcy);
            list.AdresOdbiorcy = GetOdbiorca(dokument, ustawienia);
            list.Podpaczki = GetPaczki(dokument, ustawienia);
            list.NumerReferencyjny = dokument.Numer;
            list.Uwagi = GetUwagi(dokument, ustawienia);
            list.Mpk = ustawienia.DomyslneMpk;

            list.Uslugi = GetUslugi(dokument, ustawienia);

            list.MetodaEksportu = ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.Gls;
            return list;
        }

        /// <summary>
        /// The cash-on-delivery amount comes from the document. The currency and the delivery-time
        /// and Saturday flags come from the settings.
        /// </summary>
        private static UslugiGls GetUslugi(DokumentWfMag dokument, WfMagDoGlsUstawienia ustawienia)
        {
            return new UslugiGls
            {
                KwotaPobrania = dokument.KwotaPobrania,
                WalutaPobrania = ustawienia.DomyslnaWaluta,
                DoreczenieDo10 = ustawienia.ZaznaczajDorDo10,
                DoreczenieDo12 = ustawienia.ZaznaczajDorDo12,
                DostawaWSobote = ustawienia.ZaznaczajDostWSobote,
            };
        }

        /// <summary>
        /// Fixed notes come first and are skipped when blank or whitespace only; the document
        /// number follows if enabled. Both are joined through Laczenie.ZlaczStringi with "; ", and
        /// the list is empty when neither applies.
        /// </summary>
        private static string GetUwagi(DokumentWfMag dokument, WfMagDoGlsUstawienia ustawienia)
        {
            var lista = new List<string>();
            if (!string.IsNullOrWhiteSpace(ustawienia.StaleUwagi))
            {
                lista.Add(ustawienia.StaleUwagi);
            }

            if (ustawienia.DodajNumerDokumentuDoUwag)
            {
                lista.Add(dokument.Numer);
            }

            return Laczenie.ZlaczStringi(lista, "; ");
        }

        /// <summary>
        /// Builds a single parcel. Its weight is assigned from the document as is, whereas the DHL
        /// conversion passes it through WGoreDoCalkowitej. Document weight takes precedence over
        /// the default, and with both options off Waga is never assigned.
        /// </summary>
        private static List<PodpaczkaGls> GetPaczki(DokumentWfMag dokument, WfMagDoGlsUstawienia ustawienia)
        {
            var podpaczka = new PodpaczkaGls();
            if (ustawienia.WagaZDokumentu)
            {
                podpaczka.Waga = dokument.WagaPozycji;
            }
            else if (ustawienia.WstawiajDomyslnaWage)
            {
                podpaczka.Waga = ustawienia.DomyslnaWaga;
            }

            return new List<PodpaczkaGls>
            {
                podpaczka
            };
        }

        private static AdresZKontaktemGls GetOdbiorca(DokumentWfMag dokument, WfMagDoGlsUstawienia ustawienia)
        {
            var adres = dokument.MiejsceDostawy;
            var odbiorca = new AdresZKontaktemGls();
            // With a company name, the company goes in Nazwa1 and the recipient person in Nazwa2.
            // Otherwise the person fills Nazwa1 and Nazwa2 is left unset.
            if (!string.IsNullOrWhiteSpace(adres.NazwaFirmy))
            {
                odbiorca.Nazwa1 = adres.NazwaFirmy;
                odbiorca.Nazwa2 = adres.NazwaOdbiorcy;
            }
            else
            {
                odbiorca.Nazwa1 = adres.NazwaOdbiorcy;
            }

            // A blank or whitespace-only country code falls back to the configured default.
            odbiorca.KodKraju = !string.IsNullOrWhiteSpace(adres.KodKraju)
                ? adres.KodKraju
                : ustawienia.DomyslnyKodKraju;
            odbiorca.KodPocztowy = adres.KodPocztowy;
            odbiorca.Miasto = adres.Miejscowosc;
            odbiorca.Ulica = adres.UlicaNrDom;

            odbiorca.Telefon = adres.Telefon;
            odbiorca.OsobaKontaktowa = adres.Email;
            return odbiorca;
        }
    }
}
