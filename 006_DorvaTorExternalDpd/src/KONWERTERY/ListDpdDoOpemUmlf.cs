/*
 * Converts one ListDPD into the packageOpenUMLFeV3 that the DPD package client sends to
 * generatePackagesNumbersV4. GetOpenUMLFeV1 copies addresses and references field by field and
 * copies each sub-parcel, then calls GetUslugi for the services block. GetUslugi switches on each
 * service from an amount, a flag, a code or an enum value. It passes the guarantee choice to
 * GetGwarancja and every money amount to Kwota. No state is shared between calls, and each call
 * builds a new object tree.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using DorvaTor.External.Dpd.WebApi;
using DorvaTor.Model.PRZEWOZNIK.DPD;
using DorvaTor.Model.PRZEWOZNIK.DPD.ENUMS;

namespace DorvaTor.External.Dpd.KONWERTERY
{
    /// <summary>
    /// Builds the package sent by generatePackagesNumbersV4 from one list: sender, receiver,
    /// references, one parcel per Podpaczka (in the same order, which ZapiszList relies on) and
    /// the services switched on in the list.
    /// </summary>
    public static class ListDpdDoOpemUmlf
    {
        /// <summary>
        /// The payer is always SENDER. Only the sender gets a fid, and fidSpecified is forced to
        /// true, so the fid is serialized even when it is zero.
        /// </summary>
        public static packageOpenUMLFeV3 GetOpenUMLFeV1(ListDPD list)
        {
            packageOpenUMLFeV3 package = new packageOpenUMLFeV3
            {
                payerType = payerTypeEnumOpenUMLFeV1.SENDER,
                ref1 = list.NumerReferencyjny1,
                ref2 = list.NumerReferencyjny2,
                ref3 = list.NumerReferencyjny3,
                sender = new packageAddressOpenUMLFeV1
                {
                    fid = list.NadawcaFid,
                    fidSpecified = true,
                    company = list.NadawcaNazwaFirmy,
                    name = list.NadawcaNazwisko,
                    countryCode = list.NadawcaKodKraju,
                    postalCode = list.NadawcaKodPocztowy,
                    address = list.NadawcaAdres,
                    city = list.NadawcaMiasto,
                    phone = list.NadawcaTelefon,
                    email = list.NadawcaEmail
                },
                receiver = new packageAddressOpenUMLFeV1
                {
                    company = list.OdbiorcaNazwaFirmy,
                    name = list.OdbiorcaNazwisko,
                    countryCode = list.OdbiorcaKodKraju,
                    postalCode = list.OdbiorcaKodPocztowy,
                    address = list.OdbiorcaAdres,
                    city = list.OdbiorcaMiasto,
                    phone = list.OdbiorcaTelefon,
                    email = list.OdbiorcaEmail
                }
            };

            // If Podpaczki is empty, parcels is an empty array, not null.
            List<parcelOpenUMLFeV1> parcels = new List<parcelOpenUMLFeV1>();
            foreach (PodpaczkaDPD podpaczka in list.Podpaczki)
            {
                // A dimension is sent only when it is positive, because its Specified flag stays
                // false otherwise and XmlSerializer then skips it. For example, Dlugosc 30 with
                // Szerokosc 0 sends sizeX and drops sizeY. Waga is converted from decimal to
                // double here.
                parcels.Add(new parcelOpenUMLFeV1
                {
                    content = podpaczka.OpisZawartosci,
                    customerData1 = podpaczka.DaneKlienta1,
                    weight = (double)podpaczka.Waga,
                    sizeX = podpaczka.Dlugosc,
                    sizeXSpecified = podpaczka.Dlugosc > 0,
                    sizeY = podpaczka.Szerokosc,
                    sizeYSpecified = podpaczka.Szerokosc > 0,
                    sizeZ = podpaczka.Wysokosc,
                    sizeZSpecified = podpaczka.Wysokosc > 0
                });
            }
            package.parcels = parcels.ToArray();

            package.services = GetUslugi(list);
            return package;
        }

        private static servicesOpenUMLFeV4 GetUslugi(ListDPD list)
        {
            servicesOpenUMLFeV4 services = new servicesOpenUMLFeV4();
            // COD and declared value need an amount above zero, so zero or negative amounts add
            // nothing. Duty depends on the UslugaOdprawyCelnej flag alone, so a set flag with a
            // zero amount still sends duty as "0.00".
            if (list.KwotaPobrania > 0)
            {
                services.cod = Kwota(list.KwotaPobrania, list.PobranieWaluta);
            }
            if (list.KwotaUbezpieczenia > 0)
            {
                services.declaredValue = Kwota(list.KwotaUbezpieczenia, list.UbezpieczenieWaluta);
            }
            if (list.UslugaOdprawyCelnej)
            {
                services.duty = Kwota(list.OdprawaCelnaKwota, list.OdprawaCelnaWaluta);
            }

            // The guarantee is always assigned, and it is null when GetGwarancja finds nothing to
            // apply.
            services.guarantee = GetGwarancja(list);

            // Each switched-on flag service is a bare serviceFlagOpenUMLFeV1 with no fields set
            // here. An unset switch leaves its member null.
            if (list.DoRakWlasnych)
            {
                services.inPers = new serviceFlagOpenUMLFeV1();
            }
            if (list.DoreczenieDoOsobyFizycznej)
            {
                services.privPers = new serviceFlagOpenUMLFeV1();
            }
            if (list.ZwrotDokumentow)
            {
                services.rod = new serviceFlagOpenUMLFeV1();
            }
            if (list.PaczkaDox)
            {
                services.dox = new serviceFlagOpenUMLFeV1();
            }
            if (list.PrzesylkaZwrotna)
            {
                services.cud = new serviceFlagOpenUMLFeV1();
            }
            if (list.UslugaWniesienia)
            {
                services.carryIn = new serviceFlagOpenUMLFeV1();
            }
            if (list.UslugaPalety)
            {
                services.pallet = new serviceFlagOpenUMLFeV1();
            }
            // The PUDO code is trimmed before it is sent. A null, empty or whitespace-only code
            // adds no pickup service.
            if (!string.IsNullOrWhiteSpace(list.KodPunktuPudo))
            {
                services.dpdPickup = new serviceDpdPickupOpenUMLFeV1 { pudo = list.KodPunktuPudo.Trim() };
            }
            // Any OdbiorWlasny value other than Firma or OsPrywatna leaves selfCol unset.
            if (list.OdbiorWlasny == OdbiorWlasny.Firma)
            {
                services.selfCol = new serviceSelfColOpenUMLFeV1 { receiver = serviceSelfColReceiverTypeEnumOpenUMLFeV1.COMP };
            }
            else if (list.OdbiorWlasny == OdbiorWlasny.OsPrywatna)
            {
                services.selfCol = new serviceSelfColOpenUMLFeV1 { receiver = serviceSelfColReceiverTypeEnumOpenUMLFeV1.PRIV };
            }
            return services;
        }

        /// <summary>
        /// A delivery restriction wins over Saturday delivery, since the package carries one
        /// guarantee only.
        /// </summary>
        private static serviceGuaranteeOpenUMLFeV1 GetGwarancja(ListDPD list)
        {
            // TIMEFIXED is the only type that carries a value, the hour taken as is from
            // UslugaDoreczeniaGodzina. Any other UslugaDoreczenia value falls through to the
            // Saturday check. For example, NaGodzine together with DoreczenieWSobote yields
            // TIMEFIXED alone.
            switch (list.UslugaDoreczenia)
            {
                case ZastrzDoreczeniaDpdEnum.Na930:
                    return new serviceGuaranteeOpenUMLFeV1 { type = serviceGuaranteeTypeEnumOpenUMLFeV1.TIME0930 };
                case ZastrzDoreczeniaDpdEnum.Na1200:
                    return new serviceGuaranteeOpenUMLFeV1 { type = serviceGuaranteeTypeEnumOpenUMLFeV1.TIME1200 };
                case ZastrzDoreczeniaDpdEnum.NaGodzine:
                    return new serviceGuaranteeOpenUMLFeV1 { type = serviceGuaranteeTypeEnumOpenUMLFeV1.TIMEFIXED, value = list.UslugaDoreczeniaGodzina };
                case ZastrzDoreczeniaDpdEnum.International:
                    return new serviceGuaranteeOpenUMLFeV1 { type = serviceGuaranteeTypeEnumOpenUMLFeV1.INTER };
                case ZastrzDoreczeniaDpdEnum.NextDay:
                    return new serviceGuaranteeOpenUMLFeV1 { type = serviceGuaranteeTypeEnumOpenUMLFeV1.DPDNEXTDAY };
            }
            if (list.DoreczenieWSobote)
            {
                return new serviceGuaranteeOpenUMLFeV1 { type = serviceGuaranteeTypeEnumOpenUMLFeV1.SATURDAY };
            }
            return null;
        }

        /// <summary>
        /// CzyUstawioneWaluty has already rejected the unknown currency, so every other member
        /// has a namesake in the service's currency list.
        /// </summary>
        private static serviceAmountOpenUMLFeV1 Kwota(decimal kwota, WalutaDpd waluta)
        {
            // The amount is written with two decimals and the invariant culture, so a dot is used
            // whatever the thread culture: 12.5 becomes "12.50" and 3.456 becomes "3.46". The
            // currency is matched by member name through Enum.Parse, which is case-sensitive, and
            // a name absent from serviceCurrencyEnum throws ArgumentException.
            return new serviceAmountOpenUMLFeV1
            {
                amount = kwota.ToString("0.00", CultureInfo.InvariantCulture),
                currency = (serviceCurrencyEnum)Enum.Parse(typeof(serviceCurrencyEnum), waluta.ToString())
            };
        }
    }
}
