/*
 * Converts a Subiekt GT document into a DPD shipment record for delivery to a pickup point, driven
 * by per-conversion settings and the DPD account. Konwertuj is the entry point. It copies the
 * source data, then fills the sender from the account and the recipient from the delivery address.
 * It calls private helpers for the parcel, the first reference number, the pickup point code and
 * the insurance amount, and GetPodpaczki calls GetOpis for the parcel content description. The
 * insurance step runs after the cash-on-delivery amount is set, because GetUbezpieczenie compares
 * against it.
 */
using DorvaTor.Model.PRZEWOZNIK.DPD;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.COMON.EXTENSIONS;
using DorvaTor.ModelSTD.COMON.MODEL;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.UtilsSTD;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace DorvaTor.SUBIEKT_GT.DO_DPD
{
    class SubiektGTDoDpdPickUp
    {
        /// <summary>
        /// Builds a new ListDPD on each call and returns it; the settings only choose which
        /// document fields or defaults are copied.
        /// </summary>
        internal static DorvaTor.Model.PRZEWOZNIK.DPD.ListDPD Konwertuj(DokumentSubiektGT dokument, SubiektGtDoDpdPickUpUstawienia ustawienia, KontoDPD kontoDPD)
        {
            // tworzenie i wczytanie danych
            var doDPD = new DorvaTor.Model.PRZEWOZNIK.DPD.ListDPD();

            var daneZrodla = dokument.GetDaneZrodla();
            // The source data is stored together with the document's import date and the account
            // used for this shipment.
            doDPD.ZapiszDaneZrodla(daneZrodla, dokument.GetDataImportu(), kontoDPD);
            doDPD.MetodaEksportu = DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.SUBIEKT_GT_do_PLIKU_XLS_DLA_DPD;

            // podpaczki
            doDPD.Podpaczki = GetPodpaczki(dokument, ustawienia);

            // nadawca
            doDPD.NadawcaFid = kontoDPD.Fid;
            doDPD.NadawcaNazwaFirmy = kontoDPD.NazwaFirmy;
            doDPD.NadawcaNazwisko = kontoDPD.Nazwisko;
            doDPD.NadawcaKodKraju = kontoDPD.KodKraju;
            doDPD.NadawcaKodPocztowy = kontoDPD.KodPocztowy;
            doDPD.NadawcaAdres = kontoDPD.Adres;
            doDPD.NadawcaMiasto = kontoDPD.Miasto;
            doDPD.NadawcaTelefon = kontoDPD.NumerTelefonu;
            doDPD.NadawcaEmail = kontoDPD.Email;

            // nadanie
            doDPD.NumerReferencyjny3 = string.Empty;
            doDPD.NumerReferencyjny2 = string.Empty;
            // Only the first reference number carries content; the other two are deliberately
            // blank.
            doDPD.NumerReferencyjny1 = GetNumerReferencyjny1(dokument, ustawienia);

            // odbiorca
            doDPD.OdbiorcaNazwaFirmy = dokument.AdresDostawy.Nazwa;
            // The recipient name is the delivery address name, used for both the company and the
            // surname fields.
            doDPD.OdbiorcaNazwisko = dokument.AdresDostawy.Nazwa;
            // A blank or whitespace-only country code on the delivery address falls back to the
            // default country from the settings.
            doDPD.OdbiorcaKodKraju = !string.IsNullOrWhiteSpace(dokument.AdresDostawy.KodKraju) ? dokument.AdresDostawy.KodKraju : ustawienia.DomyslnyKodKrajuOdbiorcy;
            doDPD.OdbiorcaKodPocztowy = dokument.AdresDostawy.KodPocztowy;
            doDPD.OdbiorcaMiasto = dokument.AdresDostawy.Miasto;
            doDPD.OdbiorcaAdres = dokument.AdresDostawy.GetStreetHouseFlat();
            doDPD.OdbiorcaEmail = dokument.AdresDostawy.Email;
            doDPD.OdbiorcaTelefon = dokument.AdresDostawy.Telefon;

            // pickup
            doDPD.KodPunktuPudo = GetKodPunktu(dokument, ustawienia);

            // pobranie kasa
            doDPD.KwotaPobrania = dokument.KwotaPobrania;

            // ubezpieczenie
            doDPD.KwotaUbezpieczenia = GetUbezpieczenie(dokument, ustawienia, doDPD.KwotaPobrania);

            // ustawienia
            doDPD.PaczkaDox = ustawienia.PaczkaDox;

            return doDPD;
        }


        /// <summary>
        /// Returns a point code only when PunktZUwag is on and PunktNieSzukaj is off; in every
        /// other case the result is empty, so no point is set.
        /// </summary>
        private static string GetKodPunktu(DokumentSubiektGT dokument, SubiektGtDoDpdPickUpUstawienia ustawienia)
        {
            // PunktNieSzukaj wins over PunktZUwag when both are set.
            if (ustawienia.PunktNieSzukaj)
            {
                return string.Empty;
            }

            if (ustawienia.PunktZUwag)
            {
                string identyfikatorMpk = dokument.Uwaga;

                // Without a configured pattern the whole remark is returned unchanged. With a
                // pattern, only the first match is kept. For example, with the remark "odbior
                // PL123 prosze" and the pattern PL\d+, the result is "PL123". If nothing matches,
                // the result is empty.
                if (!string.IsNullOrWhiteSpace(ustawienia.PunktZUwagRegex))
                {
                    var match = Regex.Match(identyfikatorMpk, ustawienia.PunktZUwagRegex);
                    if (match.Success)
                        identyfikatorMpk = match.Value;
                    else
                        identyfikatorMpk = string.Empty;
                }

                return identyfikatorMpk;
            }

            return string.Empty;
        }
        /// <summary>
        /// Collects the enabled numbers in a fixed order: full number, original, source, final,
        /// then the constant text last. Laczenie.ZlaczStringi joins them with "; ".
        /// </summary>
        private static string GetNumerReferencyjny1(DokumentSubiektGT dokument, SubiektGtDoDpdPickUpUstawienia ustawienia)
        {
            List<string> numerReferencyjny1 = new List<string>();

            if (ustawienia.DodajNrDokumentuDoRef)
            {
                numerReferencyjny1.Add(dokument.NumerPelny);
            }
            if (ustawienia.DodajNrOryginalnyDoRef)
            {
                numerReferencyjny1.Add(dokument.NumerOryginalu);
            }
            if (ustawienia.DodajNrZrodlowyDoRef)
            {
                numerReferencyjny1.Add(dokument.NumerZrodlowy);
            }
            if (ustawienia.DodajNrKoncowyDoRef)
            {
                numerReferencyjny1.Add(dokument.NumerKoncowy);
            }

            if (!string.IsNullOrWhiteSpace(ustawienia.DodajStalyTekstDoRef))
            {
                numerReferencyjny1.Add(ustawienia.DodajStalyTekstDoRef);
            }

            return Laczenie.ZlaczStringi(numerReferencyjny1, "; ");
        }
        /// <summary>
        /// Same idea as the reference number, but here the constant text goes first and a custom
        /// field value may be appended last.
        /// </summary>
        private static string GetOpis(DokumentSubiektGT dokument, SubiektGtDoDpdPickUpUstawienia ustawienia)
        {
            List<string> opis = new List<string>();

            if (!string.IsNullOrWhiteSpace(ustawienia.DodajStalyTekstDoOpisu))
            {
                opis.Add(ustawienia.DodajStalyTekstDoOpisu);
            }

            if (ustawienia.DodajNrDokumentuDoOpisu)
            {
                opis.Add(dokument.NumerPelny);
            }
            if (ustawienia.DodajNrOryginalnyDoOpisu)
            {
                opis.Add(dokument.NumerOryginalu);
            }
            if (ustawienia.DodajNrZrodlowyDoOpisu)
            {
                opis.Add(dokument.NumerZrodlowy);
            }
            if (ustawienia.DodajNrKoncowyDoOpisu)
            {
                opis.Add(dokument.NumerKoncowy);
            }

            // Needs both the per-settings switch and the global AdminPrefs feature flag; if either
            // is off, no custom field is added.
            if (ustawienia.WstawiajZawertoscPolaWlasnegoDoOpisu && DorvaTor.Model.COMON.AdminPrefs.Instance.FunkcjeWWersjach.SubiektGtWstawianieZawartosciPolaWlasnegoDoUwagDpd)
            {
                // Takes the first configured column for this document's type. If no entry matches,
                // nothing is appended.
                var kol = ustawienia.PolaWlasneWstawianeDoOpisu.FirstOrDefault(x => x.TypDokumentu == dokument.TypDokumentu);
                if (kol != null)
                {
                    string wartoscKol = dokument.PolaWlasne.PobierzZawartoscPolaPoNazwie(kol.NazwaKolumny);
                    opis.Add(wartoscKol);
                }
            }

            return Laczenie.ZlaczStringi(opis, "; ");
        }

        /// <summary>
        /// Always produces a list with exactly one parcel; its dimensions always come from the
        /// default settings.
        /// </summary>
        private static List<PodpaczkaDPD> GetPodpaczki(DokumentSubiektGT dokument, SubiektGtDoDpdPickUpUstawienia ustawienia)
        {
            var listaPodpaczek = new List<PodpaczkaDPD>();

            var podpaczka = new PodpaczkaDPD();

            podpaczka.Dlugosc = ustawienia.DomyslnaDlugosc;
            podpaczka.Wysokosc = ustawienia.DomyslnaWysokosc;
            podpaczka.Szerokosc = ustawienia.DomyslnaSzerokosc;

            // Weight is either the document's item weight or the fixed default, chosen by
            // WagaZDokumentu.
            if (ustawienia.WagaZDokumentu)
            {
                podpaczka.Waga = dokument.WagaPozycji;
            }
            else
            {
                podpaczka.Waga = ustawienia.DomyslnaWaga;
            }

            podpaczka.OpisZawartosci = GetOpis(dokument, ustawienia);

            listaPodpaczek.Add(podpaczka);

            return listaPodpaczek;
        }

        /// <summary>
        /// Starts from the document value or the default amount, then optionally raises it to the
        /// cash-on-delivery amount. For example, with a value of 100 and COD of 150, the result is
        /// 150 when ZwiekszajUbezpieczenieDoKwotyPobrania is on and 100 when it is off. When COD
        /// does not exceed the base amount, the base is kept.
        /// </summary>
        private static decimal GetUbezpieczenie(DokumentSubiektGT dokument, SubiektGtDoDpdPickUpUstawienia ustawieniaPrzetwarzania, decimal kwotaPobrania)
        {
            decimal kwotaUbezpieczenia = 0;

            if (ustawieniaPrzetwarzania.UbezpieczenieZKwotyDokumentu)
            {
                kwotaUbezpieczenia = dokument.Wartosc;
            }
            else
            {
                kwotaUbezpieczenia = ustawieniaPrzetwarzania.DomyslnaKwotaUbezpieczenia;
            }

            if (kwotaPobrania > kwotaUbezpieczenia && ustawieniaPrzetwarzania.ZwiekszajUbezpieczenieDoKwotyPobrania)
            {
                kwotaUbezpieczenia = kwotaPobrania;
            }

            return kwotaUbezpieczenia;
        }
    }
}
