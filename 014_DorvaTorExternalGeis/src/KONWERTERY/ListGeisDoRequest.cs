/*
 * Maps a GEIS shipment list and an account onto the carrier's InsertExport request. Konwetuj fills
 * the ExportRequest from the list through small helpers for addresses, contact, parcels, notes and
 * services, then wraps it with a header that carries the account's password and key. The helpers
 * are stateless mappers: a null address or contact becomes null, and null services become an empty
 * list. Amounts go through Kwota, so the COD value in the recipient note and in the COD service
 * parameter share the same invariant two-decimal text.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using DorvaTor.External.Geis.API;
using DorvaTor.ModelSTD.PRZEWOZNIK.GEIS;

namespace DorvaTor.External.Geis.KONWERTERY
{
    /// <summary>
    /// Builds the InsertExport request for one list, authenticated with the given account.
    /// </summary>
    internal static class ListGeisDoRequest
    {
        /// <summary>
        /// The header's credentials come from konto, and the language is always Language.PL. Apart
        /// from those, konto only affects the recipient note through GetUwagi; every other value
        /// comes from list.
        /// </summary>
        public static RequestOfExportRequestHUsxwOXq Konwetuj(ListGeis list, KontoGeis konto)
        {
            // Weight is the sum of the parcel weights, e.g. parcels of 2.5 and 4 give 6.5. An
            // empty Podpaczki gives no items and a weight of 0. ExportServices is never null,
            // because GetUslugi returns an empty list when Uslugi is null.
            ExportRequest export = new ExportRequest
            {
                DistributionChannel = (int)list.KanalDystrybucji,
                DeliveryAddress = GetAdres(list.Odbiorca),
                DeliveryContact = GetKontakt(list.KontaktOdbiorcy),
                // The sender's address is sent only when the list asks for another one than the
                // account's.
                CoverAddress = list.InnyAdresNadawcy ? GetAdres(list.Nadawca) : null,
                PickUpDate = list.DataOdbioru,
                Reference = list.NumerReferencyjny,
                PartnerNumber = list.NumerZewnetrzny,
                Note = GetUwagi(list, konto),
                NoteDriver = list.UwagiDlaKierowcy,
                ExportItems = list.Podpaczki.Select(GetPaczka).ToList(),
                ExportServices = GetUslugi(list.Uslugi),
                Weight = list.Podpaczki.Sum(x => x.Waga)
            };

            return new RequestOfExportRequestHUsxwOXq
            {
                Header = new RequestHeader
                {
                    Password = konto.Haslo,
                    CustomerCode = konto.KluczLienta,
                    Language = Language.PL
                },
                RequestObject = export
            };
        }

        /// <summary>
        /// With the account's WstawiajCodDoUwagDlaOdbiorcy set, the cash-on-delivery amount is
        /// added to the note for the recipient.
        /// </summary>
        private static string GetUwagi(ListGeis list, KontoGeis konto)
        {
            // The note is returned unchanged unless three things hold: the account flag is on,
            // services exist and the COD amount is positive. A zero amount adds no COD text.
            if (!konto.WstawiajCodDoUwagDlaOdbiorcy || list.Uslugi == null || list.Uslugi.KwotaPobrania <= 0)
            {
                return list.UwagiDlaOdbiorcy;
            }
            // TrimEnd drops the trailing space when the currency is null or empty. For example,
            // 123.5 with no currency gives "COD: 123.50", and with PLN gives "COD: 123.50 PLN".
            string cod = $"COD: {Kwota(list.Uslugi.KwotaPobrania)} {list.Uslugi.WalutaPobrania}".TrimEnd();
            // A blank existing note is replaced rather than joined. So "Call first" becomes "Call
            // first COD: 123.50 PLN", but a note of only spaces becomes just the COD text.
            return string.IsNullOrWhiteSpace(list.UwagiDlaOdbiorcy) ? cod : list.UwagiDlaOdbiorcy + " " + cod;
        }

        private static Address GetAdres(AdresGeis adres)
        {
            // A missing address maps to null, which is also how CoverAddress stays unset.
            if (adres == null)
            {
                return null;
            }
            return new Address
            {
                Name = adres.Nazwa1,
                Name2 = adres.Nazwa2,
                Street = adres.Ulica,
                City = adres.Miasto,
                ZipCode = adres.KodPocztowy,
                Country = adres.KodKraju
            };
        }

        private static Contact GetKontakt(KontaktGeis kontakt)
        {
            if (kontakt == null)
            {
                return null;
            }
            return new Contact
            {
                FullName = kontakt.Nazwa,
                Email = kontakt.Email,
                Phone = kontakt.Telefon
            };
        }

        private static ExportItem GetPaczka(PodpaczkaGeis paczka)
        {
            return new ExportItem
            {
                CountItems = paczka.LiczbaSztuk,
                Description = paczka.Opis,
                Type = paczka.KodJednostkiManipulacyjnej,
                Reference = paczka.NumerReferencyjny,
                Weight = paczka.Waga,
                Volume = paczka.Objetosc,
                Length = Wymiar(paczka.Dlugosc),
                Width = Wymiar(paczka.Szerokosc),
                Height = Wymiar(paczka.Wysokosc)
            };
        }

        /// <summary>
        /// Zero or negative dimensions become null, so unmeasured sides are left out of the item.
        /// For example, 0 gives null and 12.5 gives 12.5.
        /// </summary>
        private static double? Wymiar(decimal wymiar)
        {
            return wymiar > 0 ? (double?)wymiar : null;
        }

        /// <summary>
        /// One entry per switched-on service whose carrier code the model names; a service's
        /// contact goes in its first parameter.
        /// </summary>
        private static List<ExportService> GetUslugi(UslugiGeis u)
        {
            // The result is never null. With no services given, an empty list comes back, and
            // entries are appended in the order of the checks below.
            List<ExportService> uslugi = new List<ExportService>();
            if (u == null)
            {
                return uslugi;
            }
            if (u.SkanPod)
            {
                uslugi.Add(Usluga("POD", u.SkanPodEmail));
            }
            if (u.AdresPrywatnyB2C)
            {
                uslugi.Add(Usluga("B2C", u.AdresPrywatnyB2CTel));
            }
            // COD is added only for a positive amount. Its five parameters carry, in order, the
            // amount text, currency, payment identifier, account number and BIC.
            if (u.KwotaPobrania > 0)
            {
                ExportService cod = Usluga("COD", Kwota(u.KwotaPobrania));
                cod.Parameter_2 = u.WalutaPobrania;
                cod.Parameter_3 = u.KodIdentyfikacyjnyPlatnosci;
                // Spaces are stripped from the account number, e.g. "12 3456 7890" becomes
                // "1234567890". A null number stays null.
                cod.Parameter_4 = u.NumerRachunkuBankowego?.Replace(" ", "");
                cod.Parameter_5 = u.NumerBic;
                uslugi.Add(cod);
            }
            if (u.Vdl)
            {
                uslugi.Add(Usluga("VDL"));
            }
            if (u.WniesienieB2CB2p)
            {
                uslugi.Add(Usluga("B2P"));
            }
            if (u.UsuwanieUrzadzenB2CB2S)
            {
                uslugi.Add(Usluga("B2S"));
            }
            if (u.GwarantowaneDostawyDGR)
            {
                uslugi.Add(Usluga("DGR"));
            }
            if (u.TelefonPrzyProblemieDPC)
            {
                uslugi.Add(Usluga("DPC"));
            }
            if (u.TerminDostawyDTR)
            {
                uslugi.Add(Usluga("DTR"));
            }
            if (u.DokumentyElektroniczneEDL)
            {
                uslugi.Add(Usluga("EDL"));
            }
            if (u.EmailOdbiorcyEMA)
            {
                uslugi.Add(Usluga("EMA"));
            }
            if (u.PlaciOdbiorcaEXW)
            {
                uslugi.Add(Usluga("EXW"));
            }
            if (u.UstalonyTerminFIX)
            {
                uslugi.Add(Usluga("FIX"));
            }
            if (u.InstalacjaINS)
            {
                uslugi.Add(Usluga("INS"));
            }
            if (u.OsobnyOdbiorOSO)
            {
                uslugi.Add(Usluga("OSO"));
            }
            if (u.AwizacjaTelefonicznaPHO)
            {
                uslugi.Add(Usluga("PHO", u.AwizacjaTelefonicznaPHOTelefon));
            }
            if (u.RezerwacjaOknaCzasowegoRCO)
            {
                uslugi.Add(Usluga("RCO"));
            }
            if (u.PonownaDostawaRDL)
            {
                uslugi.Add(Usluga("RDL"));
            }
            if (u.DostawaVIP)
            {
                uslugi.Add(Usluga("VIP"));
            }
            if (u.UmowaZPowrotemVSM)
            {
                uslugi.Add(Usluga("VSM"));
            }
            if (u.HomeDeliveryStandardHDS)
            {
                uslugi.Add(Usluga("HDS", u.HomeDeliveryStandardHDSTel));
            }
            if (u.HomeDeliveryPremiumHDP)
            {
                uslugi.Add(Usluga("HDP", u.HomeDeliveryPremiumHDPTel));
            }
            return uslugi;
        }

        /// <summary>
        /// Parameter_1 defaults to null, so services called without a contact send only their code.
        /// </summary>
        private static ExportService Usluga(string kod, string parametr = null)
        {
            return new ExportService
            {
                Code = kod,
                Parameter_1 = parametr
            };
        }

        /// <summary>
        /// InvariantCulture keeps a dot as the separator whatever the thread culture, and "0.00"
        /// always gives two decimals, so 1234.5 becomes "1234.50".
        /// </summary>
        private static string Kwota(decimal kwota)
        {
            return kwota.ToString("0.00", CultureInfo.InvariantCulture);
        }
    }
}
