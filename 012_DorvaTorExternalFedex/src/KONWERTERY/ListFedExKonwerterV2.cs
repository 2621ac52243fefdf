/*
 * Converts a shipment record into the `listV2` request object by calling one private helper per
 * section and gathering their results in `Konwertuj`, the only public method. The helpers map
 * domain enums to short code strings and format amounts and weights with the pl-PL culture, so
 * decimals use a comma. The class holds no state, and every helper builds new objects from its
 * argument. Unmapped enum values become empty strings for the payment, payer and shipment codes,
 * while unsupported delivery restrictions in the services mapping throw and abort the whole
 * conversion.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX;
using DorvaTor.External.Fedex.API;
using DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX.ENUMS;
using System.Globalization;
using DorvaTor.ModelSTD.UTILS;

namespace DorvaTor.External.Fedex.KONWERTERY
{
    public static class ListFedExKonwerterV2
    {
        /// <summary>
        /// Helpers read `Uslugi`, `Uslugi.Pobranie`, `Nadawca`, `Odbiorca` and `Paczki` directly,
        /// so each must be non-null (the null check in `GetPobrania` covers only `Pobranie`
        /// itself); `Platnik` and `Pobranie` may be null because their helpers check for it. Any
        /// exception thrown by `GetUslugi` reaches the caller and no `listV2` is returned.
        /// </summary>
        public static listV2 Konwertuj(RekordListuFedEx list)
        {
            return new listV2()
            {
                paymentForm = GetFormaPlatnosci(list),
                mpk = list.Mpk,
                sender = GetNadawca(list.Nadawca),
                nrExt = list.NumerZewnetrzny,
                receiver = GetOdbiorca(list.Odbiorca),
                parcels = GetPaczki(list.Paczki, list.Pms),
                payerType = GetRodzajPlatnika(list),
                payer = GetPlatnik(list.Platnik),
                proofOfDispatch = GetPotwierdzenieNadania(list),
                shipmentType = GetRodzajPrzesylki(list),
                insurance = GetUbezpieczenie(list.Uslugi),
                cod = GetPobrania(list.Uslugi.Pobranie),
                additionalServices = GetUslugi(list.Uslugi),
                remarks = list.Uwagi
            };
        }

        /// <summary>
        /// Built on every call, even with no insurance, so a zero amount is sent as "0,00". The
        /// "0.00" custom format has no group separator, so 1234.5 gives "1234,50".
        /// </summary>
        private static ubezpieczenieV2 GetUbezpieczenie(Uslugi uslugi)
        {
            return new ubezpieczenieV2()
            {
                contentDescription = uslugi.OpisZawartosci,
                insuranceValue = uslugi.KwotaUbezpieczenia.ToString("0.00", CultureInfo.GetCultureInfo("pl-PL"))
            };
        }

        /// <summary>
        /// Each true flag or set option appends one service, in the order of the checks below. The
        /// service id is the `UslugiFedExEnum` member name turned into text by `ToString`. With no
        /// options set, the result is an empty array, not null.
        /// </summary>
        private static uslugaDodatkowa[] GetUslugi(Uslugi uslugi)
        {
            // Holds the evening window text, filled only by the `NaGodzine` switch. It stays empty
            // for `Brak`, and that empty value is what suppresses the `EVENING_DELIVERY` entry
            // further down.
            var _uslugaNa = string.Empty;
            var _uslugaDodatkowa = new List<uslugaDodatkowa>();

            if (uslugi.Zaladunek)
            {
                _uslugaDodatkowa.Add(new uslugaDodatkowa() { serviceId = UslugiFedExEnum.ZAL.ToString() });
            }

            if (uslugi.Rozladunek)
            {
                _uslugaDodatkowa.Add(new uslugaDodatkowa() { serviceId = UslugiFedExEnum.ROZ.ToString() });
            }

            if (uslugi.Wniesienie)
            {
                _uslugaDodatkowa.Add(new uslugaDodatkowa() { serviceId = UslugiFedExEnum.WN.ToString() });
            }

            if (uslugi.Proceduralna)
            {
                _uslugaDodatkowa.Add(new uslugaDodatkowa() { serviceId = UslugiFedExEnum.PP.ToString() });
            }

            if (uslugi.Telefon)
            {
                _uslugaDodatkowa.Add(new uslugaDodatkowa() { serviceId = UslugiFedExEnum.PRE.ToString() });
            }

            if (uslugi.ZniesienieNad)
            {
                _uslugaDodatkowa.Add(new uslugaDodatkowa() { serviceId = UslugiFedExEnum.ZN_NAD.ToString() });
            }

            if (uslugi.ZniesienieOdb)
            {
                _uslugaDodatkowa.Add(new uslugaDodatkowa() { serviceId = UslugiFedExEnum.ZN_ODB.ToString() });
            }

            if (uslugi.ZwrotDokumentow)
            {
                _uslugaDodatkowa.Add(new uslugaDodatkowa() { serviceId = UslugiFedExEnum.DOC_RETURN.ToString() });
            }

            if (uslugi.ZwrotKopiiListu)
            {
                _uslugaDodatkowa.Add(new uslugaDodatkowa() { serviceId = UslugiFedExEnum.COLLECT_DELIVERY.ToString() });
            }
            if (uslugi.DoreczenieNaAdresPrywatny)
            {
                _uslugaDodatkowa.Add(new uslugaDodatkowa() { serviceId = UslugiFedExEnum.HOME_DELIVERY.ToString() });
            }
            if (uslugi.DoreczenieDoSieciHandlowej)
            {
                _uslugaDodatkowa.Add(new uslugaDodatkowa() { serviceId = UslugiFedExEnum.MARKET_DELIVERY.ToString() });
            }
            if (uslugi.PotwierdzenieDorNaEmail)
            {
                _uslugaDodatkowa.Add(new uslugaDodatkowa() { serviceId = UslugiFedExEnum.POD_EMAIL.ToString() });
            }
            if (uslugi.PotwierdzenieNadNaEmail)
            {
                _uslugaDodatkowa.Add(new uslugaDodatkowa() { serviceId = UslugiFedExEnum.DISPATCH_PROOF_EMAIL.ToString() });
            }
            if (uslugi.DoreczenieDoRakWlasnych)
            {
                _uslugaDodatkowa.Add(new uslugaDodatkowa() { serviceId = UslugiFedExEnum.PERSONALIZED_DELIVERY.ToString() });
            }
            // The argument carries the enum's underlying integer as text, so a member whose value
            // is 2 is sent as "2"; `Brak` adds no service.
            if (uslugi.PowiadomieniaEmail != RodzajPowiadomieniaFedEx.Brak)
            {
                _uslugaDodatkowa.Add(new uslugaDodatkowa()
                {
                    serviceId = UslugiFedExEnum.EMAIL.ToString(),
                    serviceArguments = new argumentUslugi[]
                    {
                        new argumentUslugi()
                        {
                            code = "VALUE",
                            argValue = ((int)uslugi.PowiadomieniaEmail).ToString()
                        }
                    }
                });
            }
            // Same encoding as the email notification: the enum's integer value under the code
            // "VALUE".
            if (uslugi.PowiadomieniaSms != RodzajPowiadomieniaFedEx.Brak)
            {
                _uslugaDodatkowa.Add(new uslugaDodatkowa()
                {
                    serviceId = UslugiFedExEnum.SMS.ToString(),
                    serviceArguments = new argumentUslugi[]
                    {
                        new argumentUslugi()
                        {
                            code = "VALUE",
                            argValue = ((int)uslugi.PowiadomieniaSms).ToString()
                        }
                    }
                });
            }
            // Both pallet counts are always sent, so one kind with no pallets still appears, for
            // example with EU "3" and EP "0".
            if (uslugi.ZwrotPalet)
            {
                var _usluga = new uslugaDodatkowa()
                {
                    serviceId = UslugiFedExEnum.PALLET_RETURN.ToString()
                };
                var _arg = new List<argumentUslugi>();
                _arg.Add(new argumentUslugi()
                {
                    code = "EU",
                    argValue = uslugi.IloscPaletEU.ToString()
                });
                _arg.Add(new argumentUslugi()
                {
                    code = "EP",
                    argValue = uslugi.IloscPaletEP.ToString()
                });
                _usluga.serviceArguments = _arg.ToArray();
                _uslugaDodatkowa.Add(_usluga);
            }

            // Only `Do09`, `Do10` and `Do12` are mapped. Any other non-`Brak` value reaches the
            // default branch and throws `InvalidOperationException`, so the whole conversion fails
            // instead of dropping the restriction.
            if (uslugi.Zastrzezenie.DoGodziny != ZastrzezenieDoreczeniaDoGodz.Brak)
            {
                switch (uslugi.Zastrzezenie.DoGodziny)
                {
                    case ZastrzezenieDoreczeniaDoGodz.Do09:
                        _uslugaDodatkowa.Add(new uslugaDodatkowa()
                        {
                            serviceId = UslugiFedExEnum.ND9.ToString()
                        });
                        break;
                    case ZastrzezenieDoreczeniaDoGodz.Do10:
                        _uslugaDodatkowa.Add(new uslugaDodatkowa()
                        {
                            serviceId = UslugiFedExEnum.ND10.ToString()
                        });
                        break;
                    case ZastrzezenieDoreczeniaDoGodz.Do12:
                        _uslugaDodatkowa.Add(new uslugaDodatkowa()
                        {
                            serviceId = UslugiFedExEnum.ND12.ToString()
                        });
                        break;
                    default:
                        throw new InvalidOperationException("Nie można ustawić zastrzeżenia do godziny: " + uslugi.Zastrzezenie.DoGodziny.ToString());
                }
            }

            // `Brak` leaves the window empty; `Zd_17_19` and `Zd_19_22` become the text ranges
            // "17-19" and "19-22", and any other value throws.
            switch (uslugi.Zastrzezenie.NaGodzine)
            {
                case ZastrzezenieDoreczeniaNaGodz.Zd_17_19:
                    _uslugaNa = "17-19";
                    break;
                case ZastrzezenieDoreczeniaNaGodz.Zd_19_22:
                    _uslugaNa = "19-22";
                    break;
                case ZastrzezenieDoreczeniaNaGodz.Brak:
                    break;
                default:
                    throw new InvalidOperationException("Nie można przekazać usługi zastrzeżenia na godziny: " + uslugi.Zastrzezenie.NaGodzine.ToString());
            }

            // A window from either mapped case is sent once as `EVENING_DELIVERY` with the
            // argument code "GODZ", for example "19-22".
            if (!string.IsNullOrWhiteSpace(_uslugaNa))
            {
                _uslugaDodatkowa.Add(new uslugaDodatkowa()
                {
                    serviceId = UslugiFedExEnum.EVENING_DELIVERY.ToString(),
                    serviceArguments = new argumentUslugi[]
                    {
                        new argumentUslugi()
                        {
                            code = "GODZ",
                            argValue = _uslugaNa
                        }
                    }
                });
            }

            // Unlike the two checks above, an unmapped day restriction throws
            // `NotImplementedException`, so a caller that catches only `InvalidOperationException`
            // will not catch this case.
            switch (uslugi.Zastrzezenie.NaDzien)
            {
                case ZastrzezenieDoreczeniaNaDzien.Brak:
                    break;
                case ZastrzezenieDoreczeniaNaDzien.Sobota:
                    _uslugaDodatkowa.Add(new uslugaDodatkowa()
                    {
                        serviceId = UslugiFedExEnum.SATURDAY_DELIVERY.ToString(),
                        serviceArguments = new argumentUslugi[]
                        {
                            new argumentUslugi()
                            {
                                // For Saturday delivery the argument code and its value are both
                                // the literal "S".
                                code = "S",
                                argValue = "S"
                            }
                        }
                    });
                    break;
                default:
                    throw new NotImplementedException("Nie można ustawiać zastrzeżenia typu:" + uslugi.Zastrzezenie.NaDzien.ToString());
            }

            if (uslugi.PakietZwrotny)
            {
                _uslugaDodatkowa.Add(new uslugaDodatkowa()
                {
                    serviceId = UslugiFedExEnum.PAZ.ToString()
                });

            }

            return _uslugaDodatkowa.ToArray();
        }

        /// <summary>
        /// A null record or a zero amount returns an empty `pobranieV2` rather than null, so the
        /// cash-on-delivery element is always present. Only an amount of exactly 0 is treated this
        /// way.
        /// </summary>
        private static pobranieV2 GetPobrania(RekordPobrania rekordPobrania)
        {
            if (rekordPobrania == null || rekordPobrania.Kwota == 0.0M)
            {
                return new pobranieV2();
            }

            var _cod = new pobranieV2();
            // Only `Przelew` and `Przekaz` set a type ("B" and "P"). Any other return form leaves
            // `codType` unset while the amount and account are still filled in.
            if (rekordPobrania.FormaZwrotu == FormaZwrotuPobrania.Przelew)
            {
                _cod.codType = "B";
            }
            else if (rekordPobrania.FormaZwrotu == FormaZwrotuPobrania.Przekaz)
            {
                _cod.codType = "P";
            }

            // Formatted like the insurance value, so 150 becomes "150,00".
            _cod.codValue = rekordPobrania.Kwota.ToString("0.00", CultureInfo.GetCultureInfo("pl-PL"));
            // Strips spaces, so "12 3456 7890" becomes "1234567890". A null account number stays
            // null because of the null-conditional call.
            _cod.bankAccountNumber = rekordPobrania.NumerKonta?.Replace(" ", "");

            return _cod;
        }

        /// <summary>
        /// Maps `Krajowa` to "K" and `Lokalna` to "L". Any other kind yields an empty string
        /// instead of an error.
        /// </summary>
        private static string GetRodzajPrzesylki(RekordListuFedEx list)
        {
            if (list.RodzajPrzesylki == DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX.ENUMS.RodzajPrzesylki.Krajowa)
            {
                return "K";
            }

            if (list.RodzajPrzesylki == DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX.ENUMS.RodzajPrzesylki.Lokalna)
            {
                return "L";
            }
            return "";
        }

        private static potwierdzenieNadaniaV2 GetPotwierdzenieNadania(RekordListuFedEx list)
        {
            return new potwierdzenieNadaniaV2()
            {
                sendDate = list.DataNadania.ToString("yyyy-MM-dd HH:mm"),
                courierId = list.NumerKuriera,
                senderSignature = list.PodpisNadawcy
            };
        }

        /// <summary>
        /// A null payer still produces a `platnikV2` with contact details, with the id and phone
        /// set to empty strings.
        /// </summary>
        private static platnikV2 GetPlatnik(RekordPlatnikaFedEx rekordPlatnika)
        {
            var _payer = new platnikV2();
            _payer.payerId = rekordPlatnika != null ? rekordPlatnika.Numer : string.Empty;
            _payer.contactDetails = new daneKontaktowe();
            _payer.contactDetails.phoneNo = rekordPlatnika != null ? rekordPlatnika.Telefon : string.Empty;
            return _payer;
        }

        /// <summary>
        /// Sender, receiver and third party map to "1", "2" and "3". Any other value becomes an
        /// empty string.
        /// </summary>
        private static string GetRodzajPlatnika(RekordListuFedEx list)
        {
            if (list.Placi == RodzajPlatnika.Nadawca)
            {
                return "1";
            }

            if (list.Placi == RodzajPlatnika.Odbiorca)
            {
                return "2";
            }

            if (list.Placi == RodzajPlatnika.Trzeci)
            {
                return "3";
            }
            return "";
        }

        /// <summary>
        /// Each record becomes one `paczkaV2`, in input order. An empty list gives an empty array,
        /// and a null list throws in the `foreach`.
        /// </summary>
        private static paczkaV2[] GetPaczki(List<RekordPaczkiFedEx> paczki, DorvaTor.ModelSTD.COMMON.ENUMS.Zrodlo _zrodlo)
        {
            var _paczki = new List<paczkaV2>();
            foreach (var item in paczki)
            {
                var _paczka = new paczkaV2();
                // Dimensions use the current culture's default number text, unlike the weight
                // below, which is fixed to pl-PL.
                _paczka.dim1 = item.Dlugosc.ToString();
                _paczka.dim2 = item.Szerokosc.ToString();
                _paczka.dim3 = item.Wysokosc.ToString();
                // The shape flag goes through `Int16` and is sent as its numeric text.
                _paczka.shape = System.Convert.ToInt16(item.CzyKsztalt).ToString();
                // The external number and waybill are always sent as empty strings, as is
                // `dimWeight` below.
                _paczka.nrExtPp = string.Empty;
                _paczka.waybill = string.Empty;
                // Pallet, envelope and parcel map to "PC", "KP" and "PL". Any other kind leaves
                // `type` unset.
                if (item.Rodzaj == RodzajPaczki.Paleta)
                {
                    _paczka.type = "PC";
                }
                else if (item.Rodzaj == RodzajPaczki.Koperta)
                {
                    _paczka.type = "KP";
                }
                else if (item.Rodzaj == RodzajPaczki.Paczka)
                {
                    _paczka.type = "PL";
                }
                // The weight first passes through `Zaokraglanie.WGoreDoJednejPoPrzecinku`, then
                // its result is formatted with two decimals, so a result of 2.3 is sent as "2,30".
                _paczka.weight = Zaokraglanie.WGoreDoJednejPoPrzecinku(item.Waga).ToString("0.00", CultureInfo.GetCultureInfo("pl-PL"));

                _paczka.dimWeight = string.Empty;
                _paczki.Add(_paczka);
            }
            return _paczki.ToArray();
        }

        /// <summary>
        /// Optional text fields are trimmed, and null or whitespace-only values become empty
        /// strings. The id, names, company name and country code are copied as they are and may be
        /// null.
        /// </summary>
        private static odbiorcaV2 GetOdbiorca(RekordOdbiorcyFedEx rekordOdbiorcy)
        {
            var _receiver = new odbiorcaV2()
            {
                receiverId = rekordOdbiorcy.Numer,
                contactDetails = new daneKontaktowe()
            };
            _receiver.contactDetails.email = !string.IsNullOrWhiteSpace(rekordOdbiorcy.Email) ? rekordOdbiorcy.Email.Trim() : string.Empty;
            _receiver.contactDetails.phoneNo = !string.IsNullOrWhiteSpace(rekordOdbiorcy.Telefon) ? rekordOdbiorcy.Telefon.Trim() : string.Empty;
            // First name and surname are written to both the contact details and the address
            // details, so the two blocks always agree.
            _receiver.contactDetails.surname = rekordOdbiorcy.Nazwisko;
            _receiver.contactDetails.name = rekordOdbiorcy.Imie;
            _receiver.addressDetails = new daneAdresowe();
            // Converted the same way as the parcel shape flag, through `Int16` to numeric text.
            _receiver.addressDetails.isCompany = System.Convert.ToInt16(rekordOdbiorcy.CzyFirma).ToString();
            _receiver.addressDetails.companyName = rekordOdbiorcy.Nazwa;
            _receiver.addressDetails.surname = rekordOdbiorcy.Nazwisko;
            _receiver.addressDetails.name = rekordOdbiorcy.Imie;
            _receiver.addressDetails.postalCode = !string.IsNullOrWhiteSpace(rekordOdbiorcy.KodPocztowy) ? rekordOdbiorcy.KodPocztowy.Trim() : string.Empty;
            _receiver.addressDetails.countryCode = rekordOdbiorcy.KodKraju;
            _receiver.addressDetails.city = !string.IsNullOrWhiteSpace(rekordOdbiorcy.Miasto) ? rekordOdbiorcy.Miasto.Trim() : string.Empty;
            _receiver.addressDetails.vatNo = !string.IsNullOrWhiteSpace(rekordOdbiorcy.Nip) ? rekordOdbiorcy.Nip.Trim() : string.Empty;
            _receiver.addressDetails.homeNo = !string.IsNullOrWhiteSpace(rekordOdbiorcy.NumerDomu) ? rekordOdbiorcy.NumerDomu.Trim() : string.Empty;
            _receiver.addressDetails.nrExt = !string.IsNullOrWhiteSpace(rekordOdbiorcy.NumerZewnetrzny) ? rekordOdbiorcy.NumerZewnetrzny.Trim() : string.Empty;
            _receiver.addressDetails.localNo = !string.IsNullOrWhiteSpace(rekordOdbiorcy.NumerLokalu) ? rekordOdbiorcy.NumerLokalu.Trim() : string.Empty;
            _receiver.addressDetails.street = !string.IsNullOrWhiteSpace(rekordOdbiorcy.Ulica) ? rekordOdbiorcy.Ulica.Trim() : string.Empty;
            return _receiver;
        }

        /// <summary>
        /// Unlike the receiver, sender fields are copied without trimming or null-to-empty
        /// conversion, and no address block is built.
        /// </summary>
        private static nadawcaV2 GetNadawca(RekordNadawcyFedEx rekordNadawcy)
        {
            var _sender = new nadawcaV2();
            _sender.contactDetails = new daneKontaktowe();
            _sender.contactDetails.email = rekordNadawcy.Email;
            _sender.contactDetails.phoneNo = rekordNadawcy.Telefon;
            _sender.contactDetails.name = rekordNadawcy.Imie;
            _sender.contactDetails.surname = rekordNadawcy.Nazwisko;
            _sender.senderId = rekordNadawcy.Numer;
            return _sender;
        }

        /// <summary>
        /// Maps a bank transfer to "P" and cash to "G". Any other payment form yields an empty
        /// string.
        /// </summary>
        private static string GetFormaPlatnosci(DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX.RekordListuFedEx list)
        {
            if (list.FormaPlatnosci == DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX.ENUMS.FormaPlatnosci.Przelew)
            {
                return "P";
            }

            if (list.FormaPlatnosci == DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX.ENUMS.FormaPlatnosci.Gotowka)
            {
                return "G";
            }

            return "";
        }
    }
}
