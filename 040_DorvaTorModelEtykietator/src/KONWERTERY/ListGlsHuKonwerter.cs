/*
 * Builds a GLS HU shipment list from a source document's fixed parameters and a GLS HU account in
 * a single static call. GetList creates a SprawdzService for that call and passes it to GetUslugi,
 * so every carrier-specific field is read through the same instance. The description, cash on
 * delivery, insurance, recipient and parcel count come straight from the source. Unlike the GLS DE
 * conversion, the whole shipment is one record: services are read once at index 0, and parcel rows
 * are reduced to a count.
 */
using DorvaTor.Model.Etykietator.PARAMETRY;
using DorvaTor.Model.Etykietator.POLA;
using DorvaTor.Model.PRZEWOZNIK.GLS_HU;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using System;
using System.Linq;

namespace DorvaTor.Model.Etykietator.KONWERTERY
{
    public static class ListGlsHuKonwerter
    {
        /// <summary>
        /// metoda is not checked here; it is stored on the list and handed to SprawdzService as
        /// given.
        /// </summary>
        public static ListGlsHu GetList(OdczytaneParametryStaleZeZrodla parametry, KontoGlsHu kontoPelne, IZawartoscPola pola, IBledyPrzetwarzaniaKontener bledyPrzetwarzania, 
            MetodaEksportuEnum metoda)
        {
            var res = new ListGlsHu();

            // The stamp uses the current clock time, not the source's import date.
            res.ZapiszDaneZrodla(parametry.GetDaneZrodla(), DateTime.Now, kontoPelne);
            res.MetodaEksportu = metoda;

            //serwis sprawdz
            var sprawdz = new SprawdzService(pola, kontoPelne, bledyPrzetwarzania, res.MetodaEksportu);

            //InformacjeOgolne
            res.Zawartosc = parametry.Parametry.OpisZawartosci;
            res.NumerReferencyjny = sprawdz.GetTekst(IdPolaPrzewoznika.GlsHuNumerReferencyjny);

            //Pobranie
            res.KwotaPobrania = parametry.Parametry.KwotaPobrania; 
            // The amount and currency come from the source parameters; only the COD reference is a
            // carrier field.
            res.WalutaPobrania = parametry.Parametry.Waluta; 
            res.ReferencjaPobrania = sprawdz.GetTekst(IdPolaPrzewoznika.GlsHuReferencjaPobrania);

            //dataPodjecia
            res.CzyDataPodjecia = sprawdz.WezBool(IdPolaPrzewoznika.GlsHuCzyDataPodjecia, 0);
            // DataPodjecia is read whatever value CzyDataPodjecia holds, and both are stored side
            // by side.
            res.DataPodjecia = sprawdz.WezDateTime(IdPolaPrzewoznika.GlsHuDataPodjecia, 0);

            //AdresPodjecia
            res.AdresPodjecia = kontoPelne.AdresPodjecia.KlonujSerializujac();

            //AdresDostawy
            res.Odbiorca = GetOdbiorca(parametry.Odbiorca);
            // Parcel rows are summed by Liczba, so rows of 2 and 3 parcels give 5 and an empty row
            // list gives 0; parcel weights are not carried over.
            res.LiczbaPaczek = parametry.Paczki.Sum(x => x.Liczba);
            res.Uslugi = GetUslugi(parametry, sprawdz);
                        
            return res;
        }

        /// <summary>
        /// Service switches and their dates and amounts are read at index 0, and their text
        /// companions are read with no index. Each switch and its companion value are read
        /// independently, so a companion can be filled while its switch is off. Insurance is the
        /// exception: InsuranceIns is true only when KwotaUbezpieczenia &gt; 0, so an amount of 0
        /// gives false with InsuranceInsKwota 0, and 150 gives true with 150.
        /// </summary>
        private static UslugiGlsHu GetUslugi(OdczytaneParametryStaleZeZrodla parametry, SprawdzService sprawdz)
        {
            var res = new UslugiGlsHu()
            {
                FlexDeliveryFds = sprawdz.WezBool(IdPolaPrzewoznika.GlsHuFlexDeliveryFds,0),
                FlexDeliveryFdsEmail = sprawdz.GetTekst(IdPolaPrzewoznika.GlsHuFlexDeliveryFdsEmail),
                SmsPreAdviceSm2 = sprawdz.WezBool(IdPolaPrzewoznika.GlsHuSmsPreAdviceSm2, 0),
                SmsPreAdviceSm2Telefon = sprawdz.GetTekst(IdPolaPrzewoznika.GlsHuSmsPreAdviceSm2Telefon),
                Gwarancja24H = sprawdz.WezBool(IdPolaPrzewoznika.GlsHuGwarancja24H, 0),
                AddresseOnlyAos = sprawdz.WezBool(IdPolaPrzewoznika.GlsHuAddresseOnlyAos, 0),
                AddresseOnlyAosOsoba = sprawdz.GetTekst(IdPolaPrzewoznika.GlsHuAddresseOnlyAosOsoba),
                ContactCs1 = sprawdz.WezBool(IdPolaPrzewoznika.GlsHuContactCs1, 0),
                ContactCs1Telefon = sprawdz.GetTekst(IdPolaPrzewoznika.GlsHuContactCs1Telefon),
                DayDeliveryDds = sprawdz.WezBool(IdPolaPrzewoznika.GlsHuDayDeliveryDds, 0),
                DayDeliveryDdsData = sprawdz.WezDateTime(IdPolaPrzewoznika.GlsHuDayDeliveryDdsData, 0),
                DeclaredParcelValueDpv = sprawdz.WezBool(IdPolaPrzewoznika.GlsHuDeclaredParcelValueDpv, 0),
                DeclaredParcelValueDpvKwota = sprawdz.WezDecimal(IdPolaPrzewoznika.GlsHuDeclaredParcelValueDpvKwota, 0),
                FlexDeliverySmsFss = sprawdz.WezBool(IdPolaPrzewoznika.GlsHuFlexDeliverySmsFss, 0),
                FlexDeliverySmsFssTelefon = sprawdz.GetTekst(IdPolaPrzewoznika.GlsHuFlexDeliverySmsFssTelefon),
                InsuranceIns = parametry.Parametry.KwotaUbezpieczenia > 0,
                InsuranceInsKwota = parametry.Parametry.KwotaUbezpieczenia,
                ParcelShopDeliveryPsd = sprawdz.WezBool(IdPolaPrzewoznika.GlsHuParcelShopDeliveryPsd, 0),
                ParcelShopDeliveryPsdKod = sprawdz.GetTekst(IdPolaPrzewoznika.GlsHuParcelShopDeliveryPsdKod),
                PickAndShipPss = sprawdz.WezBool(IdPolaPrzewoznika.GlsHuPickAndShipPss,0),
                SaturdaySat = sprawdz.WezBool(IdPolaPrzewoznika.GlsHuSaturdaySat,0),
                StandBySbs = sprawdz.WezBool(IdPolaPrzewoznika.GlsHuStandBySbs,0),
                ScheduledDeliverySds = sprawdz.WezBool(IdPolaPrzewoznika.GlsHuScheduledDeliverySds, 0),
                ScheduledDeliverySdsFrom = sprawdz.WezDateTime(IdPolaPrzewoznika.GlsHuScheduledDeliverySdsFrom, 0),
                ScheduledDeliverySdsTo = sprawdz.WezDateTime(IdPolaPrzewoznika.GlsHuScheduledDeliverySdsTo, 0),
                SmsSm1 = sprawdz.WezBool(IdPolaPrzewoznika.GlsHuSmsSm1, 0),
                SmsSm1Text = sprawdz.GetTekst(IdPolaPrzewoznika.GlsHuSmsSm1Text),
                SmsSm1Telefon = sprawdz.GetTekst(IdPolaPrzewoznika.GlsHuSmsSm1Telefon),
                DocumentReturnSzl = sprawdz.WezBool(IdPolaPrzewoznika.GlsHuDocumentReturnSzl, 0),
                DocumentReturnSzlNumer = sprawdz.GetTekst(IdPolaPrzewoznika.GlsHuDocumentReturnSzlNumer),
                ExpressT09 = sprawdz.WezBool(IdPolaPrzewoznika.GlsHuExpressT09, 0),
                ExpressT10 = sprawdz.WezBool(IdPolaPrzewoznika.GlsHuExpressT10, 0),
                ExpressT12 = sprawdz.WezBool(IdPolaPrzewoznika.GlsHuExpressT12, 0),
                ThinkGreenTgs = sprawdz.WezBool(IdPolaPrzewoznika.GlsHuThinkGreenTgs, 0),
                ExchangeXs = sprawdz.WezBool(IdPolaPrzewoznika.GlsHuExchangeXs, 0)
            };

            return res;
        }

        /// <summary>
        /// Takes every recipient value from the source and reads no carrier fields. The contact
        /// person is only the surname, and the flat number goes into NumerDomuInfo beside the house
        /// number instead of being joined to it.
        /// </summary>
        private static AdresGlsHu GetOdbiorca(OdczytanyAdresOdbiorcyZeZrodla parametry)
        {
            var res = new AdresGlsHu()
            {
                Nazwa = parametry.Nazwa,
                Email = parametry.Email,
                OsobaKontaktowa = parametry.Nazwisko,
                Telefon = parametry.Telefon,
                KodKraju = parametry.KodKraju,
                KodPocztowy = parametry.KodPocztowy,
                Miasto = parametry.Miejscowosc,
                Ulica = parametry.Ulica,
                NumerDomu = parametry.NumerDomu,
                NumerDomuInfo = parametry.NumerLokalu
            };



            return res;
        }
    }
}
