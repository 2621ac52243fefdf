/*
 * Copies a Hungarian GLS shipment row (GlsHuList) into any model that implements
 * IListGlsHuWspolneDane, so every such model is filled the same way. Uzupelnij sets the simple
 * fields itself and hands the nested parts to builders: two AdresGlsHu objects for the pickup and
 * recipient addresses, and one UslugiGlsHu object for the optional services. Nullable numbers
 * become 0 and nullable dates become DateTime.MinValue. Strings pass through unchanged, null
 * included. Yes/no columns go through KonwertujFlageBool, which this class inherits from
 * KonwerterBase.
 */
using DorvaTor.Model.Baza.DbModels;
using DorvaTor.Model.PRZEWOZNIK.GLS_HU;
using System;

namespace DorvaTor.Model.Baza.KONWERTERY
{
    public class ListGlsHuKonwerter : KonwerterBase
    {

        /// <summary>
        /// Mutates the passed model in place and returns nothing. Every field assigned here is
        /// overwritten, so any value the caller set on these fields beforehand is lost.
        /// </summary>
        public static void Uzupelnij(IListGlsHuWspolneDane model, GlsHuList rekord)
        {
            // A row without an id yields 0 rather than throwing.
            model.IdGls = rekord.IdGls ?? 0;
            model.Zawartosc = rekord.Zawartosc;
            model.LiczbaPaczek = rekord.LiPaczek ?? 0;
            model.NumerReferencyjny = rekord.Referencja;
            model.KwotaPobrania = rekord.CodKwota ?? 0;
            model.WalutaPobrania = rekord.CodWaluta;
            model.ReferencjaPobrania = rekord.CodReferencja;
            model.CzyDataPodjecia = KonwertujFlageBool(rekord.CzyDataPod);
            // A missing pickup date becomes DateTime.MinValue, so code reading DataPodjecia cannot
            // tell a null column from a stored MinValue.
            model.DataPodjecia = rekord.DataPodjecia ?? DateTime.MinValue;
            // The pickup address is built from the same Nad* columns that GetAdresNadawcy reads,
            // so in this mapping the sender and the pickup address are one address.
            model.AdresPodjecia = GetAdresNadawcy(rekord);
            model.Odbiorca = GetAdresOdbiorcy(rekord);
            model.Uslugi = GetUslugi(rekord);
        }

        /// <summary>
        /// Each service pairs a flag, converted by KonwertujFlageBool, with its detail columns.
        /// Detail strings are copied even when the flag is off. Missing dates and amounts become
        /// DateTime.MinValue and 0, for example DayDeliveryDdsData or InsuranceInsKwota.
        /// </summary>
        private static UslugiGlsHu GetUslugi(GlsHuList rekord)
        {
            return new UslugiGlsHu
            {
                FlexDeliveryFds = KonwertujFlageBool(rekord.UslFds),
                FlexDeliveryFdsEmail = rekord.UslFdsEmail,
                SmsPreAdviceSm2 = KonwertujFlageBool(rekord.UslSm2),
                SmsPreAdviceSm2Telefon = rekord.UslSm2Telefon,
                Gwarancja24H = KonwertujFlageBool(rekord.Usl24h),
                AddresseOnlyAos = KonwertujFlageBool(rekord.UslAos),
                AddresseOnlyAosOsoba = rekord.UslAosOsoba,
                ContactCs1 = KonwertujFlageBool(rekord.UslCs1),
                ContactCs1Telefon = rekord.UslCs1Telefon,
                DayDeliveryDds = KonwertujFlageBool(rekord.UslDds),
                DayDeliveryDdsData = rekord.UslDdsData ?? DateTime.MinValue,
                DeclaredParcelValueDpv = KonwertujFlageBool(rekord.UslDpv),
                DeclaredParcelValueDpvKwota = rekord.UslDpvKwota ?? 0,
                FlexDeliverySmsFss = KonwertujFlageBool(rekord.UslFss),
                FlexDeliverySmsFssTelefon = rekord.UslFssTelefon,
                InsuranceIns = KonwertujFlageBool(rekord.UslIns),
                InsuranceInsKwota = rekord.UslInsKwota ?? 0,
                ParcelShopDeliveryPsd = KonwertujFlageBool(rekord.UslPsd),
                ParcelShopDeliveryPsdKod = rekord.UslPsdPunkt,
                PickAndShipPss = KonwertujFlageBool(rekord.UslPss),
                SaturdaySat = KonwertujFlageBool(rekord.UslSat),
                StandBySbs = KonwertujFlageBool(rekord.UslSbs),
                ScheduledDeliverySds = KonwertujFlageBool(rekord.UslSds),
                ScheduledDeliverySdsFrom = rekord.UslSdsFrom ?? DateTime.MinValue,
                ScheduledDeliverySdsTo = rekord.UslSdsTo ?? DateTime.MinValue,
                SmsSm1 = KonwertujFlageBool(rekord.UslSm1),
                SmsSm1Text = rekord.UslSm1Text,
                SmsSm1Telefon = rekord.UslSm1Telefon,
                DocumentReturnSzl = KonwertujFlageBool(rekord.UslSzl),
                DocumentReturnSzlNumer = rekord.UslSzlNumer,
                ExpressT09 = KonwertujFlageBool(rekord.UslT09),
                ExpressT10 = KonwertujFlageBool(rekord.UslT10),
                ExpressT12 = KonwertujFlageBool(rekord.UslT12),
                ThinkGreenTgs = KonwertujFlageBool(rekord.UslTgs),
                ExchangeXs = KonwertujFlageBool(rekord.UslXs)
            };
        }

        /// <summary>
        /// Copies the ten Nad* columns one to one with no defaults, so null strings stay null.
        /// </summary>
        public static AdresGlsHu GetAdresNadawcy(GlsHuList list)
        {
            return new AdresGlsHu
            {
                Nazwa = list.NadNazwa,
                Email = list.NadEmail,
                Telefon = list.NadTelefon,
                OsobaKontaktowa = list.NadOsKont,
                KodKraju = list.NadKodKraju,
                KodPocztowy = list.NadKodPocztowy,
                Miasto = list.NadMiasto,
                Ulica = list.NadUlica,
                NumerDomu = list.NadNrDom,
                NumerDomuInfo = list.NadNrDomInfo
            };
        }

        /// <summary>
        /// Does the same as GetAdresNadawcy over the Odb* columns; Uzupelnij uses it for the
        /// recipient.
        /// </summary>
        public static AdresGlsHu GetAdresOdbiorcy(GlsHuList list)
        {
            return new AdresGlsHu
            {
                Nazwa = list.OdbNazwa,
                Email = list.OdbEmail,
                Telefon = list.OdbTelefon,
                OsobaKontaktowa = list.OdbOsKont,
                KodKraju = list.OdbKodKraju,
                KodPocztowy = list.OdbKodPocztowy,
                Miasto = list.OdbMiasto,
                Ulica = list.OdbUlica,
                NumerDomu = list.OdbNrDom,
                NumerDomuInfo = list.OdbNrDomInfo
            };
        }

    }

}
