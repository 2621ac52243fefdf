/*
 * Builds a Geis shipment (ListGeis) from one Subiekt nexo document, the export settings and a Geis
 * account. Konwetuj fixes the distribution channel from the export method, then copies the source
 * data and the sender. It then fills the recipient, contact, services, subpackages and reference
 * numbers through the private Get helpers. Each helper reads only the document and the settings
 * and returns a new object. The recipient's shipping address is the one source for the recipient's
 * name, phone and email throughout.
 */
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.GEIS.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.SUBIEKT_NEXO.DO_LISTU.COMMON;
using System;
using System.Collections.Generic;
using DorvaTor.Model.SubiektNexo.DOKUMENTY;
using DorvaTor.Model.UTILS;
using DorvaTor.ModelSTD.PRZEWOZNIK.GEIS;
using DorvaTor.ModelSTD.UTILS;

namespace DorvaTor.SUBIEKT_NEXO.DO_GEIS
{
    public class SubiektNexoDoGeisCargo
    {        
        /// <summary>
        /// Only MetodaEksportuEnum.GeisCargo (mapped to Cargo) and MetodaEksportuEnum.Geis (mapped
        /// to Parcel) are accepted. Any other method throws before any other field is filled.
        /// </summary>
        public static ListGeis Konwetuj(DokumentSubiektNexo dokument, SubiektNexoDoGeisCargoUstawienia ustawienia, KontoGeis konto, MetodaEksportuEnum metoda)
        {
            ListGeis wynik = new ListGeis();
                      
            if (metoda == MetodaEksportuEnum.GeisCargo)
            {
                wynik.KanalDystrybucji = KanalDystrybucjiGeis.Cargo;
            }
            else if (metoda == MetodaEksportuEnum.Geis)
            {
                wynik.KanalDystrybucji = KanalDystrybucjiGeis.Parcel;
            }
            else
            {
                throw new NotImplementedException($"Nie da sie skonwertować metody {metoda} na {nameof(wynik.KanalDystrybucji)}");
            }
            
            var daneZrodla = dokument.GetDaneZrodla();

            wynik.ZapiszDaneZrodla(daneZrodla, dokument.DataImportu, konto);

            wynik.MetodaEksportu = metoda;
            
            // When the account has its own sender data, that data becomes the sender. Otherwise
            // the sender is an empty AdresGeis.
            wynik.InnyAdresNadawcy = konto.InneDaneNadawcy;
            if (konto.InneDaneNadawcy == true)
            {
                wynik.Nadawca = konto.DaneNadawcy;
            }
            else
            {
                wynik.Nadawca = new AdresGeis();
            }

            wynik.Odbiorca = GetOdbiorca(dokument, ustawienia);
            wynik.KontaktOdbiorcy = GetKontaktOdbiorcy(dokument);
            wynik.Uslugi = GetUslugi(dokument, ustawienia);
            wynik.Podpaczki = GetPodpaczki(dokument, ustawienia);
           
            // The pickup date is always the current day, with no time part.
            wynik.DataOdbioru = DateTime.Today;
            // Format "N" gives the GUID as 32 hex digits.
            wynik.Guid = Guid.NewGuid().ToString("N").Replace("-", "");

            wynik.NumerReferencyjny = GetNumerReferencyjny(dokument, ustawienia);
            wynik.NumerZewnetrzny = GetNumerZewnetrzny(dokument, ustawienia);

            // Recipient remarks are copied from the settings without any check for blank text.
            wynik.UwagiDlaOdbiorcy = ustawienia.DomyslneUwagiDlaOdbiorcy;


            // UWAGA - jezeli konto ma inny adres to tak naprawdę wystawiamy listy na ten adres. 
            //         ale nie chcialbym tego widzieć w uwagach dla kierowcy. Tam ma byc uwaga odbiorcy.            
            if (!string.IsNullOrWhiteSpace(ustawienia.DomyslneUwagiDlaKierowcy))
            {
                wynik.UwagiDlaKierowcy = ustawienia.DomyslneUwagiDlaKierowcy;
            }
            else
            {
                wynik.UwagiDlaKierowcy = String.Empty;
            }



            return wynik;
        }

        /// <summary>
        /// The flags pick which numbers go in: the full internal document number first, then the
        /// original (external) number. They are joined with "; ". When both flags are off,
        /// ZlaczStringi gets an empty list.
        /// </summary>
        private static string GetNumerZewnetrzny(DokumentSubiektNexo dokument, SubiektNexoDoGeisCargoUstawienia ustawienia)
        {
            List<string> daneDoNumerZewnetrzny = new List<string>();
            if (ustawienia.DodajNumerDOkumentuDoNrZew == true)
            {
                daneDoNumerZewnetrzny.Add(dokument.NumerWewnetrznyPelny);
            }
            if (ustawienia.DodajNumerOryginaluDoNrZew == true)
            {
                daneDoNumerZewnetrzny.Add(dokument.NumerZewnetrzny);
            }
            string numerZewnetrzny = daneDoNumerZewnetrzny.ZlaczStringi(separator: "; ");

            return numerZewnetrzny;
        }

        /// <summary>
        /// This follows the same rule as GetNumerZewnetrzny but uses the reference-number flags, so
        /// the two fields can hold different combinations.
        /// </summary>
        private static string GetNumerReferencyjny(DokumentSubiektNexo dokument, SubiektNexoDoGeisCargoUstawienia ustawienia)
        {
            List<string> daneDoNumerRef = new List<string>();
            if (ustawienia.DodajNumerDOkumentuDoNrRef == true)
            {
                daneDoNumerRef.Add(dokument.NumerWewnetrznyPelny);
            }
            if (ustawienia.DodajNumerOryginaluDoNrRef == true)
            {
                daneDoNumerRef.Add(dokument.NumerZewnetrzny);
            }
            string numerReferencyjny = daneDoNumerRef.ZlaczStringi(separator: "; ");
            return numerReferencyjny;
        }

        /// <summary>
        /// The phone number is cleaned and given the Polish +48 prefix by
        /// TelefonGeis.OczyscIDodaj48. Name and email are copied as they stand.
        /// </summary>
        private static KontaktGeis GetKontaktOdbiorcy(DokumentSubiektNexo dokument)
        {
            return new KontaktGeis
            {
                Nazwa = dokument.AdresDoWysylki.Nazwa,
                Email = dokument.AdresDoWysylki.Email,
                Telefon = TelefonGeis.OczyscIDodaj48(dokument.AdresDoWysylki.Telefon)
            };
        }

        /// <summary>
        /// Always returns a list with exactly one subpackage of one piece. The whole shipment's
        /// weight is carried on that one entry.
        /// </summary>
        private static List<PodpaczkaGeis> GetPodpaczki(DokumentSubiektNexo dokument, SubiektNexoDoGeisCargoUstawienia ustawienia)
        {
            PodpaczkaGeis podpaczka = new PodpaczkaGeis();
            podpaczka.LiczbaSztuk = 1;
            podpaczka.KodJednostkiManipulacyjnej = string.Empty;
            podpaczka.Opis = string.Empty;

            // The document's total mass takes priority over the default weight. When neither flag
            // is set, Waga is left at its default value.
            if (ustawienia.WagaZDokumentu)
            {
                podpaczka.Waga = dokument.MasaCalkowita;
            }
            else if (ustawienia.WsatwiajDomyslnaWage)
            {
                podpaczka.Waga = ustawienia.DomyslnaWaga;
            }

            List<PodpaczkaGeis> podpaczki = new List<PodpaczkaGeis>() { podpaczka };

            return podpaczki;
        }


        /// <summary>
        /// Each service switch in the settings turns on the matching Geis service. Its contact
        /// field is filled from the shipping address's phone, cleaned by OczyscIDodaj48; the POD
        /// scan is the exception and uses the email. A switch that is off sets the service to false
        /// and leaves its contact field unset.
        /// </summary>
        private static UslugiGeis GetUslugi(DokumentSubiektNexo dokument, SubiektNexoDoGeisCargoUstawienia ustawienia)
        {
            UslugiGeis uslugiGeis = new UslugiGeis();

            // The cash-on-delivery amount is always copied. Express handling is considered only
            // when the amount is above zero, so an amount of 0 leaves PobranieExpres at its
            // default.
            uslugiGeis.KwotaPobrania = dokument.KwotaPobrania;
            if (dokument.KwotaPobrania > 0)
            {
                uslugiGeis.PobranieExpres = ustawienia.UstawiajPobranieExpress;
            }

            uslugiGeis.NumerRachunkuBankowego = ustawienia.NumerRachunkuBankowego;
            // A blank document currency falls back to the default currency from the settings. The
            // insurance currency below uses the same rule.
            uslugiGeis.WalutaPobrania = !string.IsNullOrWhiteSpace(dokument.Waluta) ? dokument.Waluta : ustawienia.DomyslnaWaluta;

            
            // Insurance takes the document's amount to pay first, then the default amount. With
            // both off, KwotaUbezpieczenia stays at its default.
            if (ustawienia.UbezpieczenieZWartosci)
            {
                uslugiGeis.KwotaUbezpieczenia = dokument.KwotaDoZaplaty;
            }
            else if (ustawienia.WstawiajDomyslneUBezpieczenie == true)
            {
                uslugiGeis.KwotaUbezpieczenia = ustawienia.DomyslnaKwotaUbezpieczenie; 
            }
            uslugiGeis.WalutaUbezpieczenia = !string.IsNullOrWhiteSpace(dokument.Waluta) ? dokument.Waluta : ustawienia.DomyslnaWaluta;

            if (ustawienia.ZaznaczAdresPrywatnyB2C == true)
            {
                uslugiGeis.AdresPrywatnyB2C = true;
                uslugiGeis.AdresPrywatnyB2CTel = TelefonGeis.OczyscIDodaj48(dokument.AdresDoWysylki.Telefon);
            }
            else
            {
                uslugiGeis.AdresPrywatnyB2C = false;
            }

            if (ustawienia.ZaznaczAwizacjaSmsDostawy == true)
            {
                uslugiGeis.AwizacjaSmsDostawy = true;
                uslugiGeis.AwizacjaSmsDostawyTel = TelefonGeis.OczyscIDodaj48(dokument.AdresDoWysylki.Telefon);
            }
            else
            {
                uslugiGeis.AwizacjaSmsDostawy = false;
            }

            if (ustawienia.ZaznaczDostawaDo12 == true)
            {
                uslugiGeis.DostawaDo12 = true;
            }
            else
            {
                uslugiGeis.DostawaDo12 = false;
            }

            if (ustawienia.ZaznaczGwarantowanaDostawa == true)
            {
                uslugiGeis.GwarantowanaDostawa = true;
                uslugiGeis.GwarantowanaDostawaTelEmail = TelefonGeis.OczyscIDodaj48(dokument.AdresDoWysylki.Telefon);
            }
            else
            {
                uslugiGeis.GwarantowanaDostawa = false;
            }

            if (ustawienia.ZaznaczPotwierdzenieDostawy == true)
            {
                uslugiGeis.PotwierdzenieDostawy = true;
                uslugiGeis.PotwierdzenieDostawyTelEmail = TelefonGeis.OczyscIDodaj48(dokument.AdresDoWysylki.Telefon);
            }
            else
            {
                uslugiGeis.PotwierdzenieDostawy = false;
            }

            if (ustawienia.ZaznaczSkanPOD == true)
            {
                uslugiGeis.SkanPod = true;
                uslugiGeis.SkanPodEmail = dokument.AdresDoWysylki.Email;
            }
            else
            {
                uslugiGeis.SkanPod = false;
            }

            if (ustawienia.ZaznaczAwizacjaOpoznienia == true)
            {
                uslugiGeis.AwizacjaOpoznienia = true;
                uslugiGeis.AwizacjaOpoznieniaTelEmail = TelefonGeis.OczyscIDodaj48(dokument.AdresDoWysylki.Telefon);
            }
            else
            {
                uslugiGeis.AwizacjaOpoznienia = false;
            }

            if (ustawienia.ZaznaczAwizacjaDostawyTelefon == true)
            {
                uslugiGeis.AwizacjaTelefonicznaDostawy = true;
                uslugiGeis.AwizacjaTelefonicznaDostawyTel = TelefonGeis.OczyscIDodaj48(dokument.AdresDoWysylki.Telefon);
                
            }
            else
            {
                uslugiGeis.AwizacjaTelefonicznaDostawy = false;
            }
            if (ustawienia.ZaznaczAwizacjaUszkodzenia == true)
            {
                uslugiGeis.AwizacjaUszkodzenia = true;
                uslugiGeis.AwizacjaUszkodzeniaTelEmail = TelefonGeis.OczyscIDodaj48(dokument.AdresDoWysylki.Telefon);
            }
            else
            {
                uslugiGeis.AwizacjaUszkodzenia = false;
            }
            // Niestandard is only ever set to true. When the setting is off, it keeps its default
            // from the UslugiGeis constructor.
            if (ustawienia.ZaznaczajNiestandard == true)
            {
                uslugiGeis.Niestandard = true;
            }

            return uslugiGeis;
        }

        private static AdresGeis GetOdbiorca(DokumentSubiektNexo dokument, SubiektNexoDoGeisCargoUstawienia ustawienia)
        {
            AdresGeis doAdres = new AdresGeis();
            string dluzejaNazwa = dokument.AdresDoWysylki.Nazwa;

            // A name longer than 50 characters is split. For example, 73 characters give 50 in
            // Nazwa1 and the remaining 23 in Nazwa2, with no limit on Nazwa2. A name of 50
            // characters or fewer leaves Nazwa2 unset.
            if (dluzejaNazwa.Length > 50)
            {
                doAdres.Nazwa1 = dluzejaNazwa.Substring(0, 50);
                doAdres.Nazwa2 = dluzejaNazwa.Substring(50);
            }
            else
            {
                doAdres.Nazwa1 = dluzejaNazwa;
            }

            // Street, house number and flat number are combined into one street line by
            // GetUlicaZNumerem.
            doAdres.Ulica =
                dokument.AdresDoWysylki.Ulica.GetUlicaZNumerem(dokument.AdresDoWysylki.NumerDomu,
                    dokument.AdresDoWysylki.NumerLokalu);

            doAdres.KodPocztowy = dokument.AdresDoWysylki.KodPocztowy;
            // A blank country code on the shipping address falls back to the default country code
            // from the settings.
            doAdres.KodKraju = !string.IsNullOrWhiteSpace(dokument.AdresDoWysylki.KodKraju)
                ? dokument.AdresDoWysylki.KodKraju
                : ustawienia.DomyslnyKodKraju;

            doAdres.Miasto = dokument.AdresDoWysylki.Miejscowosc;
            
            return doAdres;
        }
    }
}
