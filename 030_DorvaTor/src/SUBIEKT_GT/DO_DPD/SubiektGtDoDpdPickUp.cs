/*
 * Builds a DPD Pickup shipment list from one Subiekt GT document. Konwertuj takes the sender
 * fields from the DPD account and the recipient fields from the document's delivery address. It
 * hands the single parcel, the reference text, the pickup-point code and the insurance amount to
 * private helpers, all driven by the same settings object. One AtrybutySubiektGtService instance
 * is created per call and shared by every helper that reads document attributes.
 */
using System.Collections.Generic;
using DorvaTor.SUBIEKT_GT.MODEL;
using DorvaTor.SUBIEKT_GT.MODEL.ATRYBUTY;
using DorvaTor.Model.PRZEWOZNIK.DPD;
using System.Text.RegularExpressions;
using System.Linq;
using DorvaTor.ModelSTD.UTILS;

namespace DorvaTor.SUBIEKT_GT.DO_DPD
{
    internal static class SubiektGtDoDpdPickUp
    {
        internal static ListDPD Konwertuj(DokumentSubiektGT dokument, SubiektGtDoDpdPickUpUstawienia ustawienia, KontoDPD kontoDPD)
        {
            AtrybutySubiektGtService atrybuty = new AtrybutySubiektGtService();
            ListDPD wynik = new ListDPD();
            wynik.ZapiszDaneZrodla(dokument.GetDaneZrodla(), dokument.GetDataImportu(), kontoDPD);
            wynik.MetodaEksportu = ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.DpdPickUp;

            wynik.Podpaczki = GetPodpaczki(dokument, ustawienia, atrybuty);

            wynik.NadawcaFid = kontoDPD.Fid;
            wynik.NadawcaNazwaFirmy = kontoDPD.NazwaFirmy;
            wynik.NadawcaNazwisko = kontoDPD.Nazwisko;
            wynik.NadawcaKodKraju = kontoDPD.KodKraju;
            wynik.NadawcaKodPocztowy = kontoDPD.KodPocztowy;
            wynik.NadawcaAdres = kontoDPD.Adres;
            wynik.NadawcaMiasto = kontoDPD.Miasto;
            wynik.NadawcaTelefon = kontoDPD.NumerTelefonu;
            wynik.NadawcaEmail = kontoDPD.Email;

            // Only the first reference number carries content; the other two are set to empty
            // strings.
            wynik.NumerReferencyjny3 = string.Empty;
            wynik.NumerReferencyjny2 = string.Empty;
            wynik.NumerReferencyjny1 = GetNumerReferencyjny1(dokument, ustawienia, atrybuty);;
            
            // The delivery address name fills both the recipient company name and the recipient
            // surname.
            wynik.OdbiorcaNazwaFirmy = dokument.AdresDostawy.Nazwa;
            wynik.OdbiorcaNazwisko = dokument.AdresDostawy.Nazwa;
            // A blank or whitespace country code on the delivery address falls back to the
            // configured default recipient country.
            wynik.OdbiorcaKodKraju = !string.IsNullOrWhiteSpace(dokument.AdresDostawy.KodKraju) ? dokument.AdresDostawy.KodKraju : ustawienia.DomyslnyKodKrajuOdbiorcy;
            wynik.OdbiorcaKodPocztowy = dokument.AdresDostawy.KodPocztowy;
            wynik.OdbiorcaMiasto = dokument.AdresDostawy.Miasto;
            wynik.OdbiorcaAdres = dokument.AdresDostawy.GetStreetHouseFlat();
            wynik.OdbiorcaEmail = dokument.AdresDostawy.Email;
            wynik.OdbiorcaTelefon = dokument.AdresDostawy.Telefon;
            
            wynik.KodPunktuPudo = GetKodPunktu(dokument, ustawienia, atrybuty);

            wynik.KwotaPobrania = dokument.KwotaPobrania;
            // This must stay after the KwotaPobrania assignment, because it reads the
            // cash-on-delivery amount back from the result.
            wynik.KwotaUbezpieczenia = GetUbezpieczenie(dokument, ustawienia, wynik.KwotaPobrania);
            wynik.PaczkaDox = ustawienia.PaczkaDox;

            return wynik;
        }

        /// <summary>
        /// Chooses the pickup-point code by priority: the "do not search" flag returns empty first,
        /// then the document remark, then attributes. With none of these flags set, the code is
        /// empty.
        /// </summary>
        private static string GetKodPunktu(DokumentSubiektGT dokument, SubiektGtDoDpdPickUpUstawienia ustawienia, AtrybutySubiektGtService atrybuty)
        {
            if (ustawienia.PunktNieSzukaj)
            {
                return string.Empty;
            }
            if (ustawienia.PunktZUwag)
            {
                string tekst = dokument.Uwaga;
                // With no pattern, the whole remark becomes the code. With a pattern, only the
                // first match is taken: pattern "PL\d+" on "point PL123 please" yields "PL123",
                // and no match yields empty.
                if(!string.IsNullOrWhiteSpace(ustawienia.PunktZUwagRegex))
                {
                    var match = Regex.Match(tekst, ustawienia.PunktZUwagRegex);
                    tekst = match.Success ? match.Value : string.Empty;
                }
                return tekst;
            }
            if(ustawienia.PunktZAtrybutow)
            {
                return atrybuty.GetTekst(dokument, ustawienia.PunktZAtrybutowAtrybuty);
            }
            return string.Empty;
        }

        /// <summary>
        /// Collects the enabled parts in a fixed order: full number, original number, source
        /// number, final number, constant text, then attribute text. It passes them with the "; "
        /// separator to Laczenie.ZlaczStringi. With only the full number and a constant text
        /// enabled, the list holds those two values in that order.
        /// </summary>
        private static string GetNumerReferencyjny1(DokumentSubiektGT dokument, SubiektGtDoDpdPickUpUstawienia ustawienia, AtrybutySubiektGtService atrybuty)
        {
            List<string> wynik = new List<string>();
            if(ustawienia.DodajNrDokumentuDoRef)
            {
                wynik.Add(dokument.NumerPelny);
            }
            if (ustawienia.DodajNrOryginalnyDoRef)
            {
                wynik.Add(dokument.NumerOryginalu);
            }
            if (ustawienia.DodajNrZrodlowyDoRef)
            {
                wynik.Add(dokument.NumerZrodlowy);
            }
            if (ustawienia.DodajNrKoncowyDoRef)
            {
                wynik.Add(dokument.NumerKoncowy);
            }
            
            if (!string.IsNullOrWhiteSpace(ustawienia.DodajStalyTekstDoRef))
            {
                wynik.Add(ustawienia.DodajStalyTekstDoRef);
            }
            // The null-conditional check treats a missing attribute list like an empty one, so no
            // attribute lookup is made.
            if(ustawienia.AtrybutyDoRef?.Any() == true)
            {
                string trescZAtrybutu = atrybuty.GetTekst(dokument, ustawienia.AtrybutyDoRef);
                if (!string.IsNullOrWhiteSpace(trescZAtrybutu))
                {
                    wynik.Add(trescZAtrybutu);
                }
            }            
            return Laczenie.ZlaczStringi(wynik, "; ");
        }

        /// <summary>
        /// Builds the parcel content description in the same way as the reference text, but the
        /// constant text is placed first rather than after the numbers.
        /// </summary>
        private static string GetOpis(DokumentSubiektGT dokument, SubiektGtDoDpdPickUpUstawienia ustawienia, AtrybutySubiektGtService atrybuty)
        {
            List<string> wynik = new List<string>();

            if (!string.IsNullOrWhiteSpace(ustawienia.DodajStalyTekstDoOpisu))
            {
                wynik.Add(ustawienia.DodajStalyTekstDoOpisu);
            }
            if (ustawienia.DodajNrDokumentuDoOpisu)
            {
                wynik.Add(dokument.NumerPelny);
            }
            if (ustawienia.DodajNrOryginalnyDoOpisu)
            {
                wynik.Add(dokument.NumerOryginalu);
            }
            if (ustawienia.DodajNrZrodlowyDoOpisu)
            {
                wynik.Add(dokument.NumerZrodlowy);
            }
            if (ustawienia.DodajNrKoncowyDoOpisu)
            {
                wynik.Add(dokument.NumerKoncowy);
            }
            // Custom field content is added only when both this setting and the AdminPrefs feature
            // switch are on. It uses the first configured entry whose document type matches this
            // document, and the value is added without the blank check applied to attribute text.
            if(ustawienia.WstawiajZawertoscPolaWlasnegoDoOpisu && Model.COMON.AdminPrefs.Instance.FunkcjeWWersjach.SubiektGtWstawianieZawartosciPolaWlasnegoDoUwagDpd)
            {
                var polaWlasne = ustawienia
                                    .PolaWlasneWstawianeDoOpisu
                                    .FirstOrDefault(x => x.TypDokumentu == dokument.TypDokumentu);                
                if(polaWlasne != null)
                {
                    var zawartoscPolaWlasnego = dokument.PolaWlasne.PobierzZawartoscPolaPoNazwie(polaWlasne.NazwaKolumny);
                    wynik.Add(zawartoscPolaWlasnego);
                }
            }
            if (ustawienia.AtrybutyDoOpisu?.Any() == true)
            {
                string trescZAtrybutu = atrybuty.GetTekst(dokument, ustawienia.AtrybutyDoOpisu);
                if (!string.IsNullOrWhiteSpace(trescZAtrybutu))
                {
                    wynik.Add(trescZAtrybutu);
                }
            }
            return Laczenie.ZlaczStringi(wynik, "; ");
        }

        /// <summary>
        /// Returns a list with exactly one parcel that has the default dimensions. Its weight comes
        /// from the document's item weight when WagaZDokumentu is set, otherwise from the default
        /// weight.
        /// </summary>
        private static List<PodpaczkaDPD> GetPodpaczki(DokumentSubiektGT dokument, SubiektGtDoDpdPickUpUstawienia ustawienia, AtrybutySubiektGtService atrybuty)
        {
            List<PodpaczkaDPD> wynik = new List<PodpaczkaDPD>();

            PodpaczkaDPD podpaczka = new PodpaczkaDPD();
            podpaczka.Dlugosc = ustawienia.DomyslnaDlugosc;
            podpaczka.Wysokosc = ustawienia.DomyslnaWysokosc;
            podpaczka.Szerokosc = ustawienia.DomyslnaSzerokosc;            
            podpaczka.Waga = ustawienia.WagaZDokumentu ? dokument.WagaPozycji : ustawienia.DomyslnaWaga;
            podpaczka.OpisZawartosci = GetOpis(dokument, ustawienia, atrybuty);
            
            wynik.Add(podpaczka);

            return wynik;
        }

        /// <summary>
        /// Starts from the document value or the default insurance amount, then may raise it to the
        /// cash-on-delivery amount. With value 100 and COD 150, the result is 150 when
        /// ZwiekszajUbezpieczenieDoKwotyPobrania is on and 100 when it is off. A COD that is not
        /// above the base never changes it.
        /// </summary>
        private static decimal GetUbezpieczenie(DokumentSubiektGT dokument, SubiektGtDoDpdPickUpUstawienia ustawieniaPrzetwarzania, decimal kwotaPobrania)
        {
            decimal wynik = ustawieniaPrzetwarzania.UbezpieczenieZKwotyDokumentu ? dokument.Wartosc : ustawieniaPrzetwarzania.DomyslnaKwotaUbezpieczenia;
            if (kwotaPobrania > wynik && ustawieniaPrzetwarzania.ZwiekszajUbezpieczenieDoKwotyPobrania)
            {
                wynik = kwotaPobrania;
            }
            return wynik;
        }
    }
}
