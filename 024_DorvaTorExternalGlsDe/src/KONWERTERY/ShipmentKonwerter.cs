/*
 * Converts a ListGlsDe shipment list into the ShipmentRequest model of the GlsDe namespace. Get is
 * the only public entry point. It copies the header fields and maps each present address through
 * GetAdres. It builds each parcel with GetPaczka, attaches a service array from GetUslugi, and
 * maps return packages through GetPaczkaZwrotna. The helpers are static and keep no state, and
 * optional parts that are empty in the source stay null in the request rather than becoming empty
 * arrays.
 */
using DorvaTor.External.GlsDe.MODEL;
using DorvaTor.Model.PRZEWOZNIK.GLS_DE;
using System.Collections.Generic;
using System.Linq;
using DorvaTor.Model.PRZEWOZNIK.GLS_DE.ENUMS;

namespace DorvaTor.External.GlsDe.KONWERTERY
{
    public class ShipmentKonwerter
    {
        /// <summary>
        /// Returns a new request on every call. list must be non-null and its Referencje collection
        /// is enumerated directly, while addresses, parcels and return packages are null-checked
        /// first.
        /// </summary>
        public static ShipmentRequest Get(ListGlsDe list)
        {
            ShipmentRequest request = new ShipmentRequest();
            request.shipperId = list.NumerKlienta;
            // A fixed pattern with the invariant culture gives a four-digit year and two-digit
            // month and day joined by hyphens, whatever the server locale, so March always appears
            // as 03.
            request.shipmentDate = list.DataNadania.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);
            // An empty reference collection is sent as null, not as an empty array.
            request.references = list.Referencje.Any() ? list.Referencje.ToArray() : null;
            request.addresses = new External.GlsDe.MODEL.Addresses();
            // Each address is mapped only when its object exists and CzyJest returns true;
            // otherwise that field of addresses stays null, though addresses itself is always
            // created.
            if (list.NadawcaAlternatywny?.CzyJest() ?? false) request.addresses.alternativeShipper = GetAdres(list.NadawcaAlternatywny);
            if (list.Odbiorca?.CzyJest() ?? false) request.addresses.delivery = GetAdres(list.Odbiorca);
            if (list.AdresPodjecia?.CzyJest() ?? false) request.addresses.pickup = GetAdres(list.AdresPodjecia);
            if (list.AdresZwrotu?.CzyJest() ?? false) request.addresses.@return = GetAdres(list.AdresZwrotu);
            // A null or empty Paczki leaves parcels null; otherwise the array keeps the source
            // order, one Parcel per package.
            if ((list.Paczki?.Any()) ?? false)
            {
                List<External.GlsDe.MODEL.Parcel> paczkiRequest = new List<External.GlsDe.MODEL.Parcel>();
                foreach (var paczka in list.Paczki)
                {
                    var paczkaRequest = GetPaczka(paczka);
                    // GetPaczka sets services to null, so this assignment must come after it;
                    // GetUslugi returns an empty array rather than null when no option is set, so
                    // every built parcel has a non-null services array.
                    paczkaRequest.services = GetUslugi(paczka.Uslugi);
                    paczkiRequest.Add(paczkaRequest);
                }
                request.parcels = paczkiRequest.ToArray();
            }
            // Return packages follow the same rule: null or empty keeps returns null, and they get
            // no services.
            if ((list.PaczkiZwrotne?.Any()) ?? false)
            {
                List<External.GlsDe.MODEL.Return> paczkiRequest = new List<External.GlsDe.MODEL.Return>();
                foreach (var paczka in list.PaczkiZwrotne)
                {
                    var paczkaRequest = GetPaczkaZwrotna(paczka);
                    paczkiRequest.Add(paczkaRequest);
                }
                request.returns = paczkiRequest.ToArray();
            }
            // A null, empty or whitespace-only Incoterm is sent as null.
            request.incoterm = !string.IsNullOrWhiteSpace(list.Incoterm) ? list.Incoterm : null;
            request.labelFormat = list.FormatEtykiety.ToString();
            request.labelSize = list.WielkoscEtykiety.ToString();

            return request;
        }

        /// <summary>
        /// Unlike GetPaczka, weight is formatted as an invariant-culture string, so 2.5 becomes
        /// "2.5" even under a comma-decimal locale, and Referencje is read without a null check.
        /// </summary>
        private static Return GetPaczkaZwrotna(PaczkaZwrotnaGlsDe paczka)
        {
            return new Return()
            {
                references = paczka.Referencje.ToArray(),
                weight = paczka.Waga.ToString(System.Globalization.CultureInfo.InvariantCulture)
            };
        }

        /// <summary>
        /// Adds one ParcelService per enabled option in the fixed order of the checks below; the
        /// result is never null and is empty when nothing applies.
        /// </summary>
        private static ParcelService[] GetUslugi(UslugiGlsDe uslugi)
        {
            List<ParcelService> result = new List<ParcelService>();
            // Cash on delivery is added only for a positive amount, so zero or negative skips it;
            // the amount uses a point separator, so 150.5 becomes "150.5".
            if (uslugi.KwotaPobrania > 0)
            {
                var service = new ParcelService();
                service.name = "cashondelivery";
                var infos = new List<ServiceInfo>()
                {
                    new ServiceInfo(){name = "amount", value = uslugi.KwotaPobrania.ToString(System.Globalization.CultureInfo.InvariantCulture)}
                };
                // The reference info is appended after amount only when it is not blank.
                if (!string.IsNullOrWhiteSpace(uslugi.ReferencjaPobrania)) infos.Add(new ServiceInfo() { name = "reference", value = uslugi.ReferencjaPobrania });
                service.infos = infos.ToArray();
                result.Add(service);
            }
            if (uslugi.DoreczenieDoSklepu)
            {
                result.Add(new ParcelService()
                {
                    name = "shopdeliveryservice",
                    infos = new ServiceInfo[]
                    {
                        new ServiceInfo(){name = "directshop", value = "y"}
                    }
                });
            }
            // Uses the same shopdeliveryservice name as the direct-shop entry above; if both flags
            // are set, two separate entries with that name are added. ParcelShopId is passed
            // through as is.
            if (uslugi.DoreczenieDoParcelShop)
            {
                result.Add(new ParcelService()
                {
                    name = "shopdeliveryservice",
                    infos = new ServiceInfo[]
                    {
                        new ServiceInfo(){name = "parcelshopid", value = uslugi.ParcelShopId}
                    }
                });
            }
            // Extra liability follows the cash-on-delivery rule: positive amounts only, formatted
            // with the invariant culture.
            if (uslugi.AddOnliability > 0)
            {
                result.Add(new ParcelService()
                {
                    name = "addonliabilityservice",
                    infos = new ServiceInfo[] { new ServiceInfo() { name = "amount", value = uslugi.AddOnliability.ToString(System.Globalization.CultureInfo.InvariantCulture) } }
                });
            }
            // The flag-only services from here on carry a name and no infos, so infos stays null
            // on them.
            if (uslugi.Guaranteed24)
            {
                result.Add(new ParcelService()
                {
                    name = "guaranteed24service",
                });
            }
            if (uslugi.FlexDelivery)
            {
                result.Add(new ParcelService()
                {
                    name = "flexdeliveryservice",
                });
            }
            if (uslugi.ThinkGreen)
            {
                result.Add(new ParcelService()
                {
                    name = "thinkgreenservice",
                });
            }
            if (uslugi.DocumentReturn)
            {
                result.Add(new ParcelService()
                {
                    name = "documentreturnservice",
                });
            }
            if (uslugi.Proof)
            {
                result.Add(new ParcelService()
                {
                    name = "proofservice",
                });
            }
            if (uslugi.PrivateDelivery)
            {
                result.Add(new ParcelService()
                {
                    name = "privatedeliveryservice",
                });
            }
            if (uslugi.ExWorks)
            {
                result.Add(new ParcelService()
                {
                    name = "exworksservice",
                });
            }
            if (uslugi.Exchange)
            {
                result.Add(new ParcelService()
                {
                    name = "exchangeservice",
                });
            }
            // Brak adds nothing, and a value matched by no case also adds nothing, since the
            // switch has no default. Every express variant is named express and differs only in
            // its deliverytime info.
            if (uslugi.Express != UlsugaExpressGlsDe.Brak)
            {
                switch (uslugi.Express)
                {
                    case UlsugaExpressGlsDe.Express:
                        {
                            result.Add(new ParcelService()
                            {
                                name = "express",
                            });
                            break;
                        }
                    case UlsugaExpressGlsDe.Saturday:
                        {
                            result.Add(new ParcelService()
                            {
                                name = "express",
                                infos = new ServiceInfo[]
                                {
                                    new ServiceInfo()
                                    {
                                        // Plain Saturday sends "sat" alone as the delivery time,
                                        // the same prefix the Saturday-on-hour variant uses.
                                        name = "deliverytime",
                                        value = "sat"
                                    }
                                },
                            });
                            break;
                        }
                    // The hour string is sent exactly as given, with no prefix.
                    case UlsugaExpressGlsDe.OnHour:
                        {
                            result.Add(new ParcelService()
                            {
                                name = "express",
                                infos = new ServiceInfo[]
                                {
                                    new ServiceInfo()
                                    {
                                        name = "deliverytime",
                                        value = uslugi.ExpressHour
                                    }
                                },
                            });
                            break;
                        }
                    // Joins the sat prefix to the hour, so an ExpressHour of "12" gives "sat12"; a
                    // null hour leaves just "sat", the same as plain Saturday.
                    case UlsugaExpressGlsDe.SaturdayOnHour:
                        {
                            result.Add(new ParcelService()
                            {
                                name = "express",
                                infos = new ServiceInfo[]
                                {
                                    new ServiceInfo()
                                    {
                                        name = "deliverytime",
                                        value = "sat"+uslugi.ExpressHour
                                    }
                                },
                            });
                            break;
                        }
                }

            }
            return result.ToArray();
        }

        /// <summary>
        /// Passes weight through unformatted and turns a null Referencje into null references;
        /// services is left null for Get to fill.
        /// </summary>
        private static Parcel GetPaczka(PaczkaGlsDe paczka)
        {
            return new Parcel()
            {
                weight = paczka.Waga,
                references = paczka.Referencje?.ToArray(),
                comment = paczka.Uwagi,
                services = null,
            };
        }

        /// <summary>
        /// Copies the source address field by field with no checks or trimming; only the first
        /// street and building fields are mapped.
        /// </summary>
        private static Address GetAdres(AdresGlsDe adres)
        {
            return new External.GlsDe.MODEL.Address()
            {
                name1 = adres.Nazwa1,
                name2 = adres.Nazwa2,
                name3 = adres.Nazwa3,
                street1 = adres.Ulica1,
                blockNo1 = adres.Budynek1,
                country = adres.KodKraju,
                zipCode = adres.KodPocztowy,
                province = adres.Stan,
                city = adres.Miasto,
                comments = adres.Uwagi,
                contact = adres.OsKontaktowa,
                email = adres.Email,
                phone = adres.Telefon,
                mobile = adres.TelefonGsm
            };
        }
    }
}
