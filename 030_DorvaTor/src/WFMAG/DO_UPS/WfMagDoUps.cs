using System.Collections.Generic;
using DorvaTor.Model.PRZEWOZNIK.UPS;
using DorvaTor.ModelSTD.PRZEWOZNIK.UPS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.WFMAG.MODEL.DOKUMENTY;

namespace DorvaTor.WFMAG.DO_UPS
{
    /// <summary>
    /// Converts a WF-Mag document into a UPS shipment to the delivery address, built the same way
    /// as the Subiekt GT one: the account's sender, the recipient from the delivery place, the
    /// default service, one package with the document's or default weight and value, cash on
    /// delivery from the document, and the description and references the settings choose.
    /// </summary>
    public class WfMagDoUps
    {
        public static ListUps Konwertuj(DokumentWfMag dokument, WfMagDoUpsUstawienia ustawienia, KontoUps konto)
        {
            var list = new ListUps();
            list.ZapiszDaneZrodla(dokument.GetDaneZrodla(), dokument.GetDataImportu(), konto);
            list.MetodaEksportu = MetodaEksportuEnum.Ups;
            list.Nadawca = konto.DaneNadawcy;
            list.Odbiorca = GetOdbiorca(dokument, ustawienia);
            list.WylaczWalidacjeAdresu = ustawienia.WylaczajWalidacjeAdresu;
            list.KodUslugi = ustawienia.DomyslnyKodUslugi;
            list.Podpaczki = GetPodpaczki(dokument, ustawienia);
            list.Uslugi = GetUslugi(dokument, ustawienia);
            list.Opis = GetOpis(dokument, ustawienia);
            list.Referencja1 = ustawienia.DodajNumerDokumentuDoRef1 ? dokument.Numer : string.Empty;
            // The second reference is a text the user types in the settings (empty when none).
            list.Referencja2 = ustawienia.DodajNumerDokumentuDoRef2 ?? string.Empty;
            return list;
        }

        /// <summary>The currency of the document, or the default one when the document has none.</summary>
        private static string GetWaluta(DokumentWfMag dokument, WfMagDoUpsUstawienia ustawienia)
        {
            string waluta = dokument.GetWaluta();
            return string.IsNullOrWhiteSpace(waluta) ? ustawienia.DomyslnaWaluta : waluta;
        }

        private static OdbiorcaUps GetOdbiorca(DokumentWfMag dokument, WfMagDoUpsUstawienia ustawienia)
        {
            var adres = dokument.MiejsceDostawy;
            var odbiorca = new OdbiorcaUps();
            odbiorca.Nazwa = !string.IsNullOrWhiteSpace(adres.NazwaFirmy) ? adres.NazwaFirmy : adres.NazwaOdbiorcy;
            odbiorca.Nazwisko = adres.NazwaOdbiorcy;
            odbiorca.Email = adres.Email;
            odbiorca.Telefon = !string.IsNullOrWhiteSpace(adres.Telefon) ? adres.Telefon : dokument.Kontrahent?.Telefon;
            odbiorca.Adres = new AdresUps();
            odbiorca.Adres.Linia1 = adres.UlicaNrDom;
            odbiorca.Adres.KodKraju = string.IsNullOrWhiteSpace(adres.KodKraju) ? ustawienia.DomyslnyKodKraju : adres.KodKraju;
            odbiorca.Adres.KodPocztowy = adres.KodPocztowy;
            odbiorca.Adres.Miasto = adres.Miejscowosc;
            odbiorca.Adres.Stan = string.Empty;
            return odbiorca;
        }

        /// <summary>
        /// One package: the document's item weight or the default weight, the default packaging
        /// and dimensions, and the document's gross value or the default value as declared value.
        /// </summary>
        private static List<PodpaczkaUps> GetPodpaczki(DokumentWfMag dokument, WfMagDoUpsUstawienia ustawienia)
        {
            var podpaczka = new PodpaczkaUps();
            if (ustawienia.WagaZDokumentu)
            {
                podpaczka.Waga = dokument.WagaPozycji;
            }
            else if (ustawienia.WstawiajDomyslnaWage)
            {
                podpaczka.Waga = ustawienia.DomyslnaWaga;
            }
            podpaczka.KodOpakowania = ustawienia.DomyslnyKodOpakowania;
            podpaczka.Dlugosc = ustawienia.DomyslnaDlugosc;
            podpaczka.Szerokosc = ustawienia.DomyslnaSzerokosc;
            podpaczka.Wysokosc = ustawienia.DomyslnaWysokosc;
            podpaczka.WalutaDeklarowanejWartosci = GetWaluta(dokument, ustawienia);
            if (ustawienia.DeklarowanaWartoscZWartosciDokumentu)
            {
                podpaczka.DeklarowanaWartosc = dokument.WartoscBrutto;
            }
            else if (ustawienia.WstawiajDomyslnaWartosc)
            {
                podpaczka.DeklarowanaWartosc = ustawienia.DomyslnaWartoscPaczki;
            }
            return new List<PodpaczkaUps> { podpaczka };
        }

        private static UslugiUps GetUslugi(DokumentWfMag dokument, WfMagDoUpsUstawienia ustawienia)
        {
            return new UslugiUps
            {
                KwotaPobrania = dokument.KwotaPobrania,
                WalutaPobrania = GetWaluta(dokument, ustawienia),
                FormatZwrotuPobrania = ustawienia.DomyslnaFormaZwrotuPobrania,
                ZwrotDokumentow = ustawienia.ZaznaczajZwrotDokumentow,
                DoreczenieWSobote = ustawienia.ZaznaczajDostWSobote
            };
        }

        /// <summary>The fixed text (when not blank), then the document number when switched on, joined with "; ".</summary>
        private static string GetOpis(DokumentWfMag dokument, WfMagDoUpsUstawienia ustawienia)
        {
            var opis = new List<string>();
            if (!string.IsNullOrWhiteSpace(ustawienia.StalyOpis)) opis.Add(ustawienia.StalyOpis);
            if (ustawienia.DodajNumerDokumentuDoOpisu) opis.Add(dokument.Numer);
            return Laczenie.ZlaczStringi(opis, "; ");
        }
    }
}
