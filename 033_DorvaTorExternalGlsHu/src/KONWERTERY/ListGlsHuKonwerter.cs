/*
 * Turns the program's GLS Hungary list model into MyGLS label-printing data contracts. UtworzList
 * is the entry point. It fills one Parcel from the list, maps both addresses through
 * KonwertujAdres and the enabled services through KonwertujUslugi, and adds the pickup date and
 * cash on delivery only when they are set. It then wraps the parcel in a PrintLabelsRequest1 whose
 * printer type comes from KonwertujTyp. KonwertujRodzajPliku tells callers what kind of file the
 * returned label bytes are. The class holds no state, and the request-base fields Username,
 * Password and ClientNumberList are not set here.
 */
using DorvaTor.External.GlsHu.MyGlsApi;
using DorvaTor.Model.PRZEWOZNIK.GLS_HU;
using DorvaTor.Model.PRZEWOZNIK.GLS_HU.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using System;
using System.Collections.Generic;

namespace DorvaTor.External.GlsHu.KONWERTERY
{
    /// <summary>
    /// Builds the MyGLS PrintLabels request (one parcel record) from a GLS HU list.
    /// </summary>
    internal static class ListGlsHuKonwerter
    {
        /// <summary>
        /// numerKlienta becomes the parcel's ClientNumber. The request always carries exactly one
        /// parcel, so one call covers one list, with list.LiczbaPaczek as the parcel's Count.
        /// </summary>
        public static PrintLabelsRequest1 UtworzList(ListGlsHu list, FormatEtykietyGlsHu formatEtykiety, int numerKlienta)
        {
            var parcel = new Parcel
            {
                ClientNumber = numerKlienta,
                ClientReference = list.NumerReferencyjny,
                Content = list.Zawartosc,
                Count = list.LiczbaPaczek,
                DeliveryAddress = KonwertujAdres(list.Odbiorca),
                PickupAddress = KonwertujAdres(list.AdresPodjecia),
                ServiceList = KonwertujUslugi(list.Uslugi)
            };

            // PickupDate is nullable in the contract. When the flag is off it stays null and
            // DataPodjecia is ignored, even if it holds a value.
            if (list.CzyDataPodjecia)
                parcel.PickupDate = list.DataPodjecia;

            // Cash on delivery is sent only for a positive amount.
            if (list.KwotaPobrania > 0)
            {
                // With a zero or negative amount all three COD fields stay null, so a currency or
                // reference set on its own is dropped.
                parcel.CODAmount = list.KwotaPobrania;
                parcel.CODCurrency = list.WalutaPobrania;
                parcel.CODReference = list.ReferencjaPobrania;
            }

            // PrintPosition is fixed at 1 and ShowPrintDialog at false for every request, whatever
            // the label format.
            return new PrintLabelsRequest1
            {
                ParcelList = new[] { parcel },
                TypeOfPrinter = KonwertujTyp(formatEtykiety),
                PrintPosition = 1,
                ShowPrintDialog = false
            };
        }

        /// <summary>
        /// The enum names are the service's printer type names (A4_2x2, A4_4x1, Connect, Thermo).
        /// </summary>
        public static string KonwertujTyp(FormatEtykietyGlsHu formatEtykiety)
        {
            // Any value with no case here, such as an int cast to the enum outside its members,
            // falls through to the exception below.
            switch (formatEtykiety)
            {
                case FormatEtykietyGlsHu.A4_2x2:
                    return "A4_2x2";
                case FormatEtykietyGlsHu.A4_4x1:
                    return "A4_4x1";
                case FormatEtykietyGlsHu.Connect:
                    return "Connect";
                case FormatEtykietyGlsHu.Thermo:
                    return "Thermo";
            }
            throw new InvalidOperationException($"Nieobsługiwany format etykiety GLS: {formatEtykiety}");
        }

        /// <summary>
        /// The file the service returns for a printer type: all four (the A4 sheets, Connect and
        /// Thermo) come back as one PDF document.
        /// </summary>
        public static RodzajPlikuEtykiety KonwertujRodzajPliku(FormatEtykietyGlsHu formatEtykiety)
        {
            // A format added to the enum needs a case both here and in KonwertujTyp; otherwise the
            // new value throws in whichever switch lacks it.
            switch (formatEtykiety)
            {
                case FormatEtykietyGlsHu.A4_2x2:
                case FormatEtykietyGlsHu.A4_4x1:
                case FormatEtykietyGlsHu.Connect:
                case FormatEtykietyGlsHu.Thermo:
                    return RodzajPlikuEtykiety.Pdf;
            }
            throw new InvalidOperationException($"Nieobsługiwany format etykiety GLS: {formatEtykiety}");
        }

        private static Address KonwertujAdres(AdresGlsHu adres)
        {
            // A null address becomes a null Address, so the parcel goes out without that address
            // instead of failing here.
            if (adres == null)
                return null;

            // Fields are copied one to one, with no trimming or validation, so the service
            // receives the values exactly as stored.
            return new Address
            {
                Name = adres.Nazwa,
                Street = adres.Ulica,
                HouseNumber = adres.NumerDomu,
                HouseNumberInfo = adres.NumerDomuInfo,
                City = adres.Miasto,
                ZipCode = adres.KodPocztowy,
                CountryIsoCode = adres.KodKraju,
                ContactName = adres.OsobaKontaktowa,
                ContactPhone = adres.Telefon,
                ContactEmail = adres.Email
            };
        }

        private static Service[] KonwertujUslugi(UslugiGlsHu u)
        {
            var uslugi = new List<Service>();
            // With no service settings, ServiceList gets an empty array rather than null.
            if (u == null)
                return uslugi.ToArray();

            // Each set flag adds one Service with its code and, where the code takes one, the
            // matching parameter object; the other parameter properties stay null. Services are
            // added in this fixed order, so FDS and 24H both set give [FDS, 24H].
            if (u.FlexDeliveryFds) uslugi.Add(new Service { Code = "FDS", FDSParameter = new FDSParameter { Value = u.FlexDeliveryFdsEmail } });
            if (u.SmsPreAdviceSm2) uslugi.Add(new Service { Code = "SM2", SM2Parameter = new SM2Parameter { Value = u.SmsPreAdviceSm2Telefon } });
            if (u.Gwarancja24H) uslugi.Add(new Service { Code = "24H" });
            if (u.AddresseOnlyAos) uslugi.Add(new Service { Code = "AOS", AOSParameter = new AOSParameter { Value = u.AddresseOnlyAosOsoba } });
            if (u.ContactCs1) uslugi.Add(new Service { Code = "CS1", CS1Parameter = new CS1Parameter { Value = u.ContactCs1Telefon } });
            if (u.DayDeliveryDds) uslugi.Add(new Service { Code = "DDS", DDSParameter = new DDSParameter { Value = u.DayDeliveryDdsData } });
            // DPV fills only DecimalValue; the StringValue of DPVParameter stays null.
            if (u.DeclaredParcelValueDpv) uslugi.Add(new Service { Code = "DPV", DPVParameter = new DPVParameter { DecimalValue = u.DeclaredParcelValueDpvKwota } });
            if (u.FlexDeliverySmsFss) uslugi.Add(new Service { Code = "FSS", FSSParameter = new FSSParameter { Value = u.FlexDeliverySmsFssTelefon } });
            if (u.InsuranceIns) uslugi.Add(new Service { Code = "INS", INSParameter = new INSParameter { Value = u.InsuranceInsKwota } });
            if (u.ParcelShopDeliveryPsd) uslugi.Add(new Service { Code = "PSD", PSDParameter = new PSDParameter { StringValue = u.ParcelShopDeliveryPsdKod } });
            if (u.PickAndShipPss) uslugi.Add(new Service { Code = "PSS" });
            if (u.SaturdaySat) uslugi.Add(new Service { Code = "SAT" });
            if (u.StandBySbs) uslugi.Add(new Service { Code = "SBS" });
            // Both ends of the SDS window come straight from the settings, and they are not
            // compared with each other here.
            if (u.ScheduledDeliverySds) uslugi.Add(new Service { Code = "SDS", SDSParameter = new SDSParameter { TimeFrom = u.ScheduledDeliverySdsFrom, TimeTo = u.ScheduledDeliverySdsTo } });
            // The SM1 parameter carries the phone number and the text separated by "|".
            if (u.SmsSm1) uslugi.Add(new Service { Code = "SM1", SM1Parameter = new SM1Parameter { Value = $"{u.SmsSm1Telefon}|{u.SmsSm1Text}" } });
            if (u.DocumentReturnSzl) uslugi.Add(new Service { Code = "SZL", SZLParameter = new SZLParameter { Value = u.DocumentReturnSzlNumer } });
            // Each flag is independent. T09, T10 and T12 all set produce three Service entries,
            // with no check between them.
            if (u.ExpressT09) uslugi.Add(new Service { Code = "T09" });
            if (u.ExpressT10) uslugi.Add(new Service { Code = "T10" });
            if (u.ExpressT12) uslugi.Add(new Service { Code = "T12" });
            if (u.ThinkGreenTgs) uslugi.Add(new Service { Code = "TGS" });
            if (u.ExchangeXs) uslugi.Add(new Service { Code = "XS" });

            return uslugi.ToArray();
        }
    }
}
