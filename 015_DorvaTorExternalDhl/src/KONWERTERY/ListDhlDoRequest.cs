/*
 * Builds a DHL24 WebApi CreateShipmentRequest from an internal ListDhl24 shipment. UtworzZLecenie
 * is the single public entry point. It fills the ship parties, the piece list, shipmentInfo
 * (service, label format, pickup date and hours, billing, extra services) and the free-text
 * fields, handing each part to a private helper. Enum values become the API's fixed string codes,
 * and the payer and service mappers throw on any value they do not list. The class holds no state,
 * so each call is independent.
 */
using DorvaTor.External.Dhl.WebApi;
using DorvaTor.ModelSTD.PRZEWOZNIK.DHL;
using DorvaTor.ModelSTD.PRZEWOZNIK.DHL.ENUMS;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.External.Dhl.KONWERTERY
{
    public static class ListDhlDoRequest
    {

        /// <summary>
        /// list, list.Odbiorca, list.Uslugi and list.Podpaczki are dereferenced without checks and
        /// must be non-null, while a null Nadawca only yields a null shipper. formatEtykiety is
        /// passed through unchanged as labelType. The neighbour flag in Uslugi drives both
        /// GetSasiad and the SAS entry in GetUslugiDodatkowe, so the neighbour address and the SAS
        /// service are either both present or both absent.
        /// </summary>
        public static CreateShipmentRequest UtworzZLecenie(ListDhl24 list, string formatEtykiety)
        {
            CreateShipmentRequest zlecenie = new CreateShipmentRequest();
            zlecenie.ship = new Ship();
            zlecenie.ship.shipper = GetNadawca(list.Nadawca);
            zlecenie.ship.receiver = GetOdbiorca(list.Odbiorca,list.Uslugi.Preawizacja);
            zlecenie.ship.neighbour = GetSasiad(list.DaneSasiada, list.Uslugi.DoreczenieDoSasiada);
            zlecenie.pieceList = GetPaczki(list.Podpaczki);
            zlecenie.shipmentInfo = new ShipmentInfo();
            zlecenie.shipmentInfo.serviceType = GetUslugaPrzewozowa(list.Uslugi.TypUslugiPrzewozowej);
            zlecenie.shipmentInfo.labelType = formatEtykiety;
            // The drop-off type is fixed for every request built here; nothing in ListDhl24
            // changes it.
            zlecenie.shipmentInfo.dropOffType = "REGULAR_PICKUP";
            zlecenie.shipmentInfo.shipmentTime = new ShipmentTime();
            // The pickup date is joined from three separate format calls: a four-digit year, then
            // a two-digit month and a two-digit day, separated by hyphens. A day in the ninth
            // month therefore gives a middle part of 09.
            zlecenie.shipmentInfo.shipmentTime.shipmentDate = list.DataOdbioru.ToString("yyyy")+"-"+ list.DataOdbioru.ToString("MM") +"-" + list.DataOdbioru.ToString("dd");
            // The start and end hours are copied as given, with no validation or reformatting.
            zlecenie.shipmentInfo.shipmentTime.shipmentStartHour = list.PoczatekZakresuOdbioru;
            zlecenie.shipmentInfo.shipmentTime.shipmentEndHour = list.KoniecZakresuOdbioru;
            zlecenie.shipmentInfo.billing = new Billing();
            zlecenie.shipmentInfo.billing.shippingPaymentType = GetTypPlatniks(list.Platnik);
            zlecenie.shipmentInfo.billing.billingAccountNumber = list.NumerPlatnika;
            zlecenie.shipmentInfo.billing.paymentType = "BANK_TRANSFER";
            zlecenie.shipmentInfo.billing.costsCenter = list.Mpk;            
            // The whole list is passed because the services depend on both the amount fields and
            // the Uslugi flags.
            zlecenie.shipmentInfo.specialServices = GetUslugiDodatkowe(list);
         
            zlecenie.content = list.Zawartosc;
            zlecenie.reference = list.NumerReferencyjny;
            zlecenie.comment = list.Komentarz;

            return zlecenie;
        }

        /// <summary>
        /// Maps the payer enum to the API's payer string: Nadawca becomes SHIPPER, Odbiorca becomes
        /// RECEIVER and Trzeci becomes USER. Any other value, such as an integer cast outside the
        /// enum, falls out of the switch and raises a plain Exception naming the value.
        /// </summary>
        private static string GetTypPlatniks(TypPlatnikaDhl24 typ)
        {
            switch (typ)
            {
                case TypPlatnikaDhl24.Nadawca:
                    return "SHIPPER";
                case TypPlatnikaDhl24.Odbiorca:
                    return "RECEIVER";
                case TypPlatnikaDhl24.Trzeci:
                    return "USER";
            }

            throw new Exception(string.Format("Brak możliwości konwersji typu płatnika  DHL24: {0}", typ));
        }

        /// <summary>
        /// Returns null when delivery to a neighbour is not requested; daneSasiada is then ignored
        /// and may be null. When it is requested, daneSasiada must be non-null, and its fields are
        /// copied one to one with no postal-code normalisation.
        /// </summary>
        private static NeighbourAddress GetSasiad(DaneSasiadaDhl24 daneSasiada,bool czyDoreczenieDoSasiada)
        {
            if (!czyDoreczenieDoSasiada)
                return null;

            return new NeighbourAddress
            {
                name = daneSasiada.Nazwa,
                postalCode = daneSasiada.KodPocztowy,
                city = daneSasiada.Miejscowosc,
                street = daneSasiada.Ulica,
                houseNumber = daneSasiada.NumerDomu,
                apartmentNumber = daneSasiada.NumerLokalu,
                contactPhone = daneSasiada.Telefon,
                contactEmail = daneSasiada.Email
            };
        }

        /// <summary>
        /// A null sender yields a null shipper. Hyphens are stripped from the postal code, so
        /// 00-950 becomes 00950, and a null code becomes an empty string. Spaces are left in place
        /// and no country is set for the shipper.
        /// </summary>
        private static Addressat GetNadawca(KontrahentDhl24 nadawca)
        {
            if (nadawca == null)
                return null;

            return new Addressat
            {
                address = new Address
                {
                    name = nadawca.Nazwa,
                    postalCode = nadawca.KodPocztowy?.Replace("-","") ?? String.Empty,
                    city = nadawca.Miasto,
                    street = nadawca.Ulica,
                    houseNumber = nadawca.NumerDomu,
                    apartmentNumber = nadawca.NumerLokalu
                },
                contact = new PreavisoContact()
                {
                    personName = nadawca.Nazwisko,
                    emailAddress = nadawca.Email,
                    phoneNumber = nadawca.Telefon
                }
            };
        }

        /// <summary>
        /// Appends optional services in a fixed order: COD, UBEZP, PDI, POD, 1722, SOBOTA,
        /// NAD_SOBOTA, ROD, SAS, ODB. An amount counts only when it is greater than zero, so zero
        /// or negative values add nothing. With no flags and no amounts the result is an empty
        /// array, not null.
        /// </summary>
        private static Service[] GetUslugiDodatkowe(ListDhl24 list)
        {
            List<Service> lista = new List<Service>();

            if (list.KwotaPobrania > 0)
            {
                // The collection amount is cast to float before assignment, and collection is
                // always marked as bank transfer.
                Service usluga = new Service
                {
                    serviceType = "COD",
                    serviceValue = (float)list.KwotaPobrania,
                    collectOnDeliveryForm = "BANK_TRANSFER"
                };

                lista.Add(usluga);
            }

            if (list.KwotaUbezpieczenia > 0)
            {


                // As with COD, only a positive insurance amount adds this entry, and its value is
                // cast to float.
                Service usluga = new Service
                {
                    serviceType = "UBEZP",
                    serviceValue = (float)list.KwotaUbezpieczenia
                };

                lista.Add(usluga);
            }

            if (list.Uslugi.InformacjaPrzedDoreczeniem)
            {
                Service usuga = new Service
                {
                    serviceType = "PDI"
                };

                lista.Add(usuga);
            }

            if(list.Uslugi.PotwierdzenieDoreczenia)
            {
                Service usuga = new Service
                {
                    serviceType = "POD"
                };

                lista.Add(usuga);
            }

            if(list.Uslugi.Doreczenie1722)
            {
                Service usuga = new Service
                {
                    serviceType = "1722"
                };

                lista.Add(usuga);
            }

            if(list.Uslugi.DoreczenieWSobote)
            {
                Service usuga = new Service
                {
                    serviceType = "SOBOTA"
                };

                lista.Add(usuga);
            }

            if(list.Uslugi.NadanieWSobote)
            {
                Service usuga = new Service
                {
                    serviceType = "NAD_SOBOTA"
                };

                lista.Add(usuga);
            }
            
            if(list.Uslugi.ZwrotDokumentow)
            {
                // ROD is the only flag-driven service that carries text: ZwrotDokumentowNazwa goes
                // to textInstruction.
                Service usuga = new Service
                {
                    serviceType = "ROD",
                    textInstruction = list.Uslugi.ZwrotDokumentowNazwa,
                };

                lista.Add(usuga);
            }

            // This pairs with GetSasiad, which returns the neighbour address under the same flag.
            if(list.Uslugi.DoreczenieDoSasiada)
            {
                Service usuga = new Service
                {
                    serviceType = "SAS"
                };

                lista.Add(usuga);
            }

            if(list.Uslugi.OdbiorWlasny)
            {
                Service usuga = new Service
                {
                    serviceType = "ODB"
                };

                lista.Add(usuga);
            }

            return lista.ToArray();
        }

        /// <summary>
        /// Maps the service enum to the API code: Krajowa AH, Connect EK, ConnectPlus CP,
        /// ConnectPlusPallet CM, Domestic09 09, Domestic12 12, International PI, Premium PR. Any
        /// unlisted value raises a plain Exception naming the type.
        /// </summary>
        private static string GetUslugaPrzewozowa(TypUslugiDhl24 typ)
        {
            switch(typ)
            {
                case TypUslugiDhl24.Krajowa:
                    return "AH"; 
                case TypUslugiDhl24.Connect:
                    return "EK"; 
                case TypUslugiDhl24.ConnectPlus:
                    return "CP"; 
                case TypUslugiDhl24.ConnectPlusPallet:
                    return "CM";
                case TypUslugiDhl24.Domestic09:
                    return "09";
                case TypUslugiDhl24.Domestic12:
                    return "12";
                case TypUslugiDhl24.International:
                    return "PI";
                case TypUslugiDhl24.Premium:
                    return "PR";
            }
            throw new Exception(string.Format("Brak obsugi konwersji typu przesyłki DHL 24: {0} na postać zrozumiałą przez API DHL.", typ));
        }

        /// <summary>
        /// Produces one Package per input item, in order, keeping its quantity: an item with Liczba
        /// 3 stays a single entry with quantity 3. Koperta, Paczka and Paleta map to ENVELOPE,
        /// PACKAGE and PALLET. Any other type leaves type unassigned instead of throwing. An empty
        /// list yields an empty array.
        /// </summary>
        private static Package[] GetPaczki(List<PodpaczkaDhl24> listPodpaczki)
        {
            List<Package> lista = new List<Package>();
            foreach (var itemPodpaczka in listPodpaczki)
            {
                Package paczka = new Package();
                paczka.quantity = itemPodpaczka.Liczba;

                if(itemPodpaczka.Typ == TypPaczkiDhl24.Koperta)
                {
                    paczka.type = "ENVELOPE";
                }
                else if(itemPodpaczka.Typ == TypPaczkiDhl24.Paczka)
                {
                    paczka.type = "PACKAGE";
                }
                else if(itemPodpaczka.Typ == TypPaczkiDhl24.Paleta)
                {
                    paczka.type = "PALLET";
                }

                paczka.nonStandard = itemPodpaczka.CzyNiestandard;
                paczka.weight = itemPodpaczka.Waga;
                paczka.height = itemPodpaczka.Wysokosc;
                paczka.width = itemPodpaczka.Szerokosc;
                paczka.length = itemPodpaczka.Dlugosc;
                // ZwrotPalet is copied for every piece type, not only for pallets.
                paczka.euroReturn = itemPodpaczka.ZwrotPalet;

                lista.Add(paczka);
            }


            return lista.ToArray();
        }

        /// <summary>
        /// Unlike GetNadawca there is no null check here, so odbiorca must be non-null.
        /// </summary>
        private static ReceiverAddressat GetOdbiorca(KontrahentDhl24 odbiorca, bool czyPreawizacja)
        {
            ReceiverAddressat adres = new ReceiverAddressat();
            
            adres.address = new ReceiverAddress();
            adres.address.name = odbiorca.Nazwa;             
            adres.address.country = odbiorca.KodKraju;
            adres.address.city = odbiorca.Miasto;            
            adres.address.street = odbiorca.Ulica;
          
            // The comparison with PT is exact and case-sensitive. Every other code, including
            // null, gets hyphens removed and then trimming, so " 12-345 " becomes 12345.
            if(odbiorca.KodKraju != "PT")
            {
                adres.address.postalCode = (odbiorca.KodPocztowy?.Replace("-", "").Trim()) ?? string.Empty;
                // Trim only removes outer spaces, so inner ones still need this step; for example,
                // "AB1 2CD" becomes AB12CD.
                if(adres.address.postalCode.Contains(" "))
                {
                    adres.address.postalCode = adres.address.postalCode.Replace(" ", ""); // nie obsługuje spacji między cyframi.
                }
            }
            else
            {
                // For PT the code keeps its hyphen and is only trimmed. Trim is called directly,
                // so a null postal code throws NullReferenceException on this branch.
                adres.address.postalCode = odbiorca.KodPocztowy.Trim();
            }
         
            adres.address.houseNumber = !string.IsNullOrWhiteSpace(odbiorca.NumerDomu) ? odbiorca.NumerDomu : "-";  // Pole jest wymagane.
            adres.address.apartmentNumber = odbiorca.NumerLokalu;
            

            adres.contact = new PreavisoContact();
            adres.contact.personName = odbiorca.Nazwisko;
            adres.contact.emailAddress = odbiorca.Email;
            adres.contact.phoneNumber = odbiorca.Telefon;

            // Preaviso repeats the contact's name, email and phone. Without the flag it stays
            // unassigned.
            if(czyPreawizacja)
            {
                adres.preaviso = new PreavisoContact();
                adres.preaviso.emailAddress = odbiorca.Email;
                adres.preaviso.personName = odbiorca.Nazwisko;
                adres.preaviso.phoneNumber = odbiorca.Telefon;
            }            

            return adres;
        }
    }
}
