/*
 * Converts a Subiekt nexo sales document into a Geis shipment (ListGeis), driven by conversion
 * settings and the carrier account. Konwetuj is the only public entry point. It picks the
 * distribution channel from the export method, copies source data, then fills the recipient,
 * contact, services, parcels and reference numbers through private static helpers that read the
 * document and, for most, the settings. The helpers share no state; each builds and returns a new
 * object. The pickup date and Guid are produced on every call, so converting the same document
 * twice gives two different shipments.
 */
using DorvaTor.Model.UTILS;

using DorvaTor.Model.SubiektNexo.DOKUMENTY;

using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.PRZEWOZNIK.GEIS;
using System.Collections.Generic;
using DorvaTor.ModelSTD.PRZEWOZNIK.GEIS.ENUMS;
using System;
using DorvaTor.ModelSTD.COMMON;

namespace DorvaTor.SUBIEKT_NEXO.DO_GEIS
{
    public class SubiektNexoDoGeis
    {

        /// <summary>
        /// Validates the export method first. Geis maps to the Parcel channel and GeisCargo to
        /// Cargo; any other value throws NotImplementedException before the document or account is
        /// read.
        /// </summary>
        public static ListGeis Konwetuj(DokumentSubiektNexo dokument, SubiektNexoDoGeisUstawienia ustawienia,KontoGeis konto, MetodaEksportuEnum metoda )
        {
            var nadanie = new ListGeis();

            switch (metoda)
            {
                case MetodaEksportuEnum.Geis:
                    nadanie.KanalDystrybucji = KanalDystrybucjiGeis.Parcel;
                    break;
                case MetodaEksportuEnum.GeisCargo:
                    nadanie.KanalDystrybucji = KanalDystrybucjiGeis.Cargo;
                    break;               
                default:
                    throw new NotImplementedException($"Nie da sie skonwertować metody {metoda} na {nameof(ListGeis.KanalDystrybucji)}");
            }

            DaneZrodla daneZrodla = dokument.GetDaneZrodla();

            nadanie.ZapiszDaneZrodla(daneZrodla, dokument.DataImportu, konto);     
            

            nadanie.MetodaEksportu = metoda;
            nadanie.InnyAdresNadawcy = konto.InneDaneNadawcy;

            // InnyAdresNadawcy records which branch ran. When the account does not supply its own
            // sender data, Nadawca is set to a new, empty AdresGeis rather than left null.
            if (konto.InneDaneNadawcy)
            {
                nadanie.Nadawca = konto.DaneNadawcy;
            }
            else
            {
                nadanie.Nadawca = new AdresGeis();
            }

            nadanie.Odbiorca = GetOdbiorca(dokument, ustawienia);

            nadanie.KontaktOdbiorcy = GetKontaktOdbiorcy(dokument);

            nadanie.Uslugi = GetUslugi(dokument, ustawienia);

            nadanie.Podpaczki = GetPodpaczki(dokument, ustawienia);

            #region DATAODBIORU
            // The pickup date is the local date at conversion time, with the time part at
            // midnight.
            nadanie.DataOdbioru = DateTime.Today;
            #endregion

            // The "N" format already yields 32 hexadecimal digits with no hyphens.
            nadanie.Guid = Guid.NewGuid().ToString("N").Replace("-", "");

            nadanie.NumerReferencyjny = GetNumerReferencyjny(dokument, ustawienia);
            nadanie.NumerZewnetrzny = GetNumerZewnetrzny(dokument, ustawienia);

            // Recipient notes are copied as they are, while driver notes below fall back to an
            // empty string when the setting is null or whitespace.
            nadanie.UwagiDlaOdbiorcy = ustawienia.DomyslneUwagiDlaOdbiorcy;

            if (!string.IsNullOrWhiteSpace(ustawienia.DomyslneUwagiDlaKierowcy))
            {
                nadanie.UwagiDlaKierowcy = ustawienia.DomyslneUwagiDlaKierowcy;
            }
            else
            {
                nadanie.UwagiDlaKierowcy = string.Empty;
            }

            return nadanie;
        }

        /// <summary>
        /// Builds the list in a fixed order: the full internal number first, then the original
        /// number, each only if its flag is set. The list is joined by Laczenie.ZlaczStringi with
        /// "; ", and it may be empty when both flags are off.
        /// </summary>
        private static string GetNumerZewnetrzny(DokumentSubiektNexo dokument, SubiektNexoDoGeisUstawienia ustawienia)
        {
            var items = new List<string>();

            if (ustawienia.DodajNumerDOkumentuDoNrZew)
            {
                items.Add(dokument.NumerWewnetrznyPelny);
            }
            if (ustawienia.DodajNumerOryginaluDoNrZew)
            {
                items.Add(dokument.NumerZewnetrzny);
            }

            return Laczenie.ZlaczStringi(items, "; ");
        }

        /// <summary>
        /// Follows the same pattern as the external number but uses the separate Ref flags, so the
        /// two fields can carry different numbers.
        /// </summary>
        private static string GetNumerReferencyjny(DokumentSubiektNexo dokument, SubiektNexoDoGeisUstawienia ustawienia)
        {
            var items = new List<string>();

            if (ustawienia.DodajNumerDOkumentuDoNrRef)
            {
                items.Add(dokument.NumerWewnetrznyPelny);
            }
            if (ustawienia.DodajNumerOryginaluDoNrRef)
            {
                items.Add(dokument.NumerZewnetrzny);
            }

            return Laczenie.ZlaczStringi(items, "; ");
        }

        /// <summary>
        /// Name and email come straight from the shipping address. The phone is passed through
        /// TelefonGeis.OczyscIDodaj48, the same cleaning that the notification services use.
        /// </summary>
        private static KontaktGeis GetKontaktOdbiorcy(DokumentSubiektNexo dokument)
        {
            return new KontaktGeis()
            {
                Nazwa = dokument.AdresDoWysylki.Nazwa,
                Email = dokument.AdresDoWysylki.Email,
                Telefon = TelefonGeis.OczyscIDodaj48(dokument.AdresDoWysylki.Telefon)
            };
        }

        /// <summary>
        /// Always returns exactly one subpackage with a count of 1. Document mass takes priority
        /// over the default weight. If neither flag is set, Waga keeps whatever value PodpaczkaGeis
        /// starts with.
        /// </summary>
        private static List<PodpaczkaGeis> GetPodpaczki(DokumentSubiektNexo dokument, SubiektNexoDoGeisUstawienia ustawienia)
        {
            var p = new PodpaczkaGeis();
            p.LiczbaSztuk = 1;
            p.KodJednostkiManipulacyjnej = string.Empty;
            p.Opis = string.Empty;

            if (ustawienia.WagaZDokumentu)
            {
                p.Waga = dokument.MasaCalkowita;
            }
            else if (ustawienia.WsatwiajDomyslnaWage)
            {
                p.Waga = ustawienia.DomyslnaWaga;
            }

            return new List<PodpaczkaGeis>()
            {
                p
            };
        }

        private static UslugiGeis GetUslugi(DokumentSubiektNexo dokument, SubiektNexoDoGeisUstawienia ustawienia)
        {
            var us = new UslugiGeis();

            us.KwotaPobrania = dokument.KwotaPobrania;
            
            // The cash-on-delivery amount is copied unconditionally, but the express flag is
            // applied only for a positive amount. For zero or negative amounts, the flag keeps its
            // initial value.
            if (dokument.KwotaPobrania > 0)
            {
                us.PobranieExpres = ustawienia.UstawiajPobranieExpress;
            }
            

            us.NumerRachunkuBankowego = ustawienia.NumerRachunkuBankowego;
            // Uses the document currency unless it is null or whitespace, and otherwise the
            // default currency. The insurance currency below uses the same rule.
            us.WalutaPobrania = !string.IsNullOrWhiteSpace(dokument.Waluta) ? dokument.Waluta : ustawienia.DomyslnaWaluta;

            // Insurance uses the document's amount to pay first, then the default amount. If
            // neither flag is set, the amount is not assigned.
            if (ustawienia.UbezpieczenieZWartosci)
            {
                us.KwotaUbezpieczenia = dokument.KwotaDoZaplaty;
            }
            else if (ustawienia.WstawiajDomyslneUBezpieczenie)
            {
                us.KwotaUbezpieczenia = ustawienia.DomyslnaKwotaUbezpieczenie;
            }

            us.WalutaUbezpieczenia = !string.IsNullOrWhiteSpace(dokument.Waluta) ? dokument.Waluta : ustawienia.DomyslnaWaluta;

            #region ZAZNACZENIA
            // Each option below follows one pattern: the flag is copied from the settings, and
            // only when it is true is its contact field filled. Apart from SkanPod, which takes
            // the email, every contact field receives the cleaned phone, even fields whose names
            // mention email.
            us.AdresPrywatnyB2C = ustawienia.ZaznaczAdresPrywatnyB2C;
            if (ustawienia.ZaznaczAdresPrywatnyB2C)
            {
                us.AdresPrywatnyB2CTel = TelefonGeis.OczyscIDodaj48(dokument.AdresDoWysylki.Telefon);
            }

            us.AwizacjaSmsDostawy = ustawienia.ZaznaczAwizacjaSmsDostawy;
            if (us.AwizacjaSmsDostawy)
            {
                us.AwizacjaSmsDostawyTel = TelefonGeis.OczyscIDodaj48(dokument.AdresDoWysylki.Telefon);
            }



            // DostawaDo12 has no contact field, so only the flag is copied.
            us.DostawaDo12 = ustawienia.ZaznaczDostawaDo12;

            us.GwarantowanaDostawa = ustawienia.ZaznaczGwarantowanaDostawa;
            if (us.GwarantowanaDostawa)
            {
                us.GwarantowanaDostawaTelEmail = TelefonGeis.OczyscIDodaj48(dokument.AdresDoWysylki.Telefon);
            }



            us.PotwierdzenieDostawy = ustawienia.ZaznaczPotwierdzenieDostawy;
            if (us.PotwierdzenieDostawy)
            {
                us.PotwierdzenieDostawyTelEmail = TelefonGeis.OczyscIDodaj48(dokument.AdresDoWysylki.Telefon);
            }



            us.SkanPod = ustawienia.ZaznaczSkanPOD;
            if (us.SkanPod)
            {
                us.SkanPodEmail = dokument.AdresDoWysylki.Email;
            }
          


            us.AwizacjaOpoznienia = ustawienia.ZaznaczAwizacjaOpoznienia;
            if (us.AwizacjaOpoznienia)
            {
                us.AwizacjaOpoznieniaTelEmail = TelefonGeis.OczyscIDodaj48(dokument.AdresDoWysylki.Telefon);
            }
            

            us.AwizacjaTelefonicznaDostawy = ustawienia.ZaznaczAwizacjaDostawyTelefon;
            if (us.AwizacjaTelefonicznaDostawy)
            {
                us.AwizacjaTelefonicznaDostawyTel = TelefonGeis.OczyscIDodaj48(dokument.AdresDoWysylki.Telefon);
            }
            

            us.AwizacjaUszkodzenia = ustawienia.ZaznaczAwizacjaUszkodzenia;
            if (us.AwizacjaUszkodzenia)
            {
                us.AwizacjaUszkodzeniaTelEmail = TelefonGeis.OczyscIDodaj48(dokument.AdresDoWysylki.Telefon);
            }


            // Niestandard is only ever set to true here; when the setting is off, it keeps its
            // initial value.
            if (ustawienia.ZaznaczajNiestandard)
            {
                us.Niestandard = true;
            }
            #endregion
            

            return us;
        }

        private static AdresGeis GetOdbiorca(DokumentSubiektNexo dokument, SubiektNexoDoGeisUstawienia ustawienia)
        {
           
            var o = new AdresGeis();

            var nazwa = dokument.AdresDoWysylki.Nazwa;
            // Names longer than 50 characters are split. The first 50 characters go to Nazwa1 and
            // the rest to Nazwa2, with no limit on Nazwa2. For example, a 70-character name gives
            // 50 and 20.
            if (nazwa.Length > 50)
            {
                o.Nazwa1 = nazwa.Substring(0, 50);
                o.Nazwa2 = nazwa.Substring(50);
            }
            else
            {
                o.Nazwa1 = nazwa;
            }

            // The street, house number and flat number are merged into one street line by
            // StringUtils.GetUlicaZNumerem.
            o.Ulica = StringUtils.GetUlicaZNumerem(dokument.AdresDoWysylki.Ulica, dokument.AdresDoWysylki.NumerDomu, dokument.AdresDoWysylki.NumerLokalu);
            o.KodPocztowy = dokument.AdresDoWysylki.KodPocztowy;
            // Falls back to the default country code when the address has none, or only
            // whitespace.
            o.KodKraju = !string.IsNullOrWhiteSpace(dokument.AdresDoWysylki.KodKraju) ?  dokument.AdresDoWysylki.KodKraju : ustawienia.DomyslnyKodKraju;
            o.Miasto = dokument.AdresDoWysylki.Miejscowosc;

            return o;
        }
    }
}
