/*
 * Talks to the carrier's SOAP web service over HTTPS through a generated client. It creates a
 * waybill with its parties, packages and return documents, downloads label PDFs, lists packaging
 * types and reads a shipment's status. Every session-based operation first calls Logon with the
 * account's credentials and passes the returned integer on as the session id. A negative integer
 * returned by the service is treated as an error code and turned into text by ZwrocStanZBledem. A
 * single InspectorBehavior on the client endpoint captures the last request and response XML; each
 * step clears it before a call and copies the captured pair into the result state afterwards, so
 * the state collects a trace of the whole exchange.
 */
using DorvaTor.External.Jas.ApiSoap;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace DorvaTor.External.Jas
{
    using DorvaTor.External.Jas.KONWERTERY;
    using DorvaTor.Model;
    using DorvaTor.Model.COMON;
    using DorvaTor.Model.COMON.ENUMS;
    using DorvaTor.ModelSTD.COMMON;
    using DorvaTor.ModelSTD.COMON;
    using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
    using DorvaTor.ModelSTD.INTERFEJSY;
    using DorvaTor.ModelSTD.LOGER;
    using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
    using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
    using DorvaTor.ModelSTD.PRZEWOZNIK.JAS;
    using DorvaTor.ModelSTD.PRZEWOZNIK.JAS.ENUMS;
    using DorvaTor.ModelSTD.WYJATKI;

    /// <summary>
    /// One instance owns one client and one inspector, and every method reads and clears the same
    /// inspector. Calls made on one instance at the same time would therefore mix their captured
    /// XML.
    /// </summary>
    public class ApiJasService : ISerwisStatusow
    {
        #region Fields

        /// <summary>
        /// Read only in the constructor, so assigning a new value affects only instances created
        /// afterwards.
        /// </summary>
        public static string Endpoint = @"https://webservice.jasfbg.com.pl/Service.asmx";

        /// <summary>
        /// Supplies Login and Haslo for every Logon call.
        /// </summary>
        private readonly KontoJas _konto;
        /// <summary>
        /// Holds the XML of the most recent exchange. It is cleared before each call so that the
        /// pair copied into a state belongs to that call alone.
        /// </summary>
        private readonly InspectorBehavior _inspector;
        private readonly ApiSoap.ServiceSoapClient _client;

        #endregion

        #region Constructors

        public ApiJasService(KontoJas konto)
        {
            _konto = konto;

            // Transport mode makes the binding require HTTPS. The receive limit is raised from the
            // binding's default of 65536 bytes so that large responses, such as label PDFs, are
            // not rejected.
            var basic = new BasicHttpBinding(BasicHttpSecurityMode.Transport);
            basic.MaxReceivedMessageSize = int.MaxValue;

            var wsEndpoint = new EndpointAddress(Endpoint);

            _client = new ApiSoap.ServiceSoapClient(basic, wsEndpoint);

            _inspector = new InspectorBehavior();
            // The inspector is added before any call is made, so it sees every message sent
            // through this client.
            _client.Endpoint.Behaviors.Add(_inspector);
        }

        #endregion

        #region Methods
        #region Public

        /// <summary>
        /// Saves a complete waybill in a fixed order: logon, up to three contractors, the waybill,
        /// each package, each return document, then approval. The order matters because later
        /// requests carry ids returned by earlier ones. Each step checks for a negative result and
        /// stops at the first failure, returning a state with status Blad. On success the state
        /// holds the number returned by approval and the remote waybill id as text.
        /// </summary>
        public StanPrzygotowaniaListu ZapiszList(ListJas list)
        {
            _inspector.WyczyscKomunikaty();
            var stan = new StanPrzygotowaniaListu();
            try
            {
                // The returned integer is the session id and is passed into each converter below
                // as the userID of later requests.
                int idSesji = _client.Logon(_konto.Login, _konto.Haslo);

                stan.ZapiszRequestResponse(_inspector.LastRequestXml, _inspector.LastResponseXml);
                _inspector.WyczyscKomunikaty();

                // A negative value is an error code. ZwrocStanZBledem looks up its description,
                // and the cast returns the same object that was passed in.
                if (idSesji < 0)
                {
                    stan.Status = StatusPrzygotowaniaListu.Blad;
                    return (StanPrzygotowaniaListu)ZwrocStanZBledem(stan, idSesji, "Przy logowaniu użytkownika wystąpił błąd");
                }

                // The converter can return null, and then no contractor is saved for the loading
                // place. When one is saved, its new id is written onto the input list before the
                // list is passed to ListJasKonwerter.List.
                var miejsceZaladunku = ListJasKonwerter.Kontrahent(list.MiejsceZaladunku, list.Uslugi.AwizacjaDostawy, idSesji);
                if (miejsceZaladunku != null)
                {
                    int id = ZapiszKontrahenta(miejsceZaladunku, stan);
                    if (id < 0)
                    {
                        stan.Status = StatusPrzygotowaniaListu.Blad;
                        return (StanPrzygotowaniaListu)ZwrocStanZBledem(stan, id, "Przy dodawaniu miejsca załadunku wystąpił błąd");
                    }

                    list.MiejsceZaladunku.IdOperatora = id;
                }

                // Same pattern as the loading place, for the unloading place.
                var miejsceRozladunku = ListJasKonwerter.Kontrahent(list.MiejsceRozladunku, list.Uslugi.AwizacjaDostawy, idSesji);
                if (miejsceRozladunku != null)
                {
                    int id = ZapiszKontrahenta(miejsceRozladunku, stan);
                    if (id < 0)
                    {
                        stan.Status = StatusPrzygotowaniaListu.Blad;
                        return (StanPrzygotowaniaListu)ZwrocStanZBledem(stan, id, "Przy dodawaniu miejsca rozładunku wystąpił błąd");
                    }

                    list.MiejsceRozladunku.IdOperatora = id;
                }

                // Same pattern, for the addressee.
                var odbiorca = ListJasKonwerter.Kontrahent(list.Odbiorca, list.Uslugi.AwizacjaDostawy, idSesji);
                if (odbiorca != null)
                {
                    int id = ZapiszKontrahenta(odbiorca, stan);
                    if (id < 0)
                    {
                        stan.Status = StatusPrzygotowaniaListu.Blad;
                        return (StanPrzygotowaniaListu)ZwrocStanZBledem(stan, id, "Przy dodawaniu odbiorcy wystąpił błąd");
                    }

                    list.Odbiorca.IdOperatora = id;
                }

                // Built only after the contractor ids have been written back onto the list. The
                // session id becomes the request's userID.
                var newWayBillV2 = ListJasKonwerter.List(list, idSesji);

                int idListuJas = _client.NewWayBillV2(
                    newWayBillV2.userID,
                    newWayBillV2.freightPay,
                    newWayBillV2.otherLoadPlaceID,
                    newWayBillV2.addresseeID,
                    newWayBillV2.addresseeNotifyByEmail,
                    newWayBillV2.addresseeNotifyBySms,
                    newWayBillV2.otherUnloadPlaceID,
                    newWayBillV2.sendDate,
                    newWayBillV2.sendHour,
                    newWayBillV2.deliveryDate,
                    newWayBillV2.deliveryHour,
                    newWayBillV2.goodsKind,
                    newWayBillV2.cashOnGoods,
                    newWayBillV2.declareValue,
                    newWayBillV2.bank,
                    newWayBillV2.IBAN,
                    newWayBillV2.palletReturn,
                    newWayBillV2.palletValue,
                    newWayBillV2.wayBillReturn,
                    newWayBillV2.documentReturn,
                    newWayBillV2.remark,
                    newWayBillV2.duty,
                    newWayBillV2.customOfficeID,
                    newWayBillV2.dutyZone,
                    newWayBillV2.remarkBeforDuty,
                    newWayBillV2.remarkAfterDuty);

                stan.ZapiszRequestResponse(_inspector.LastRequestXml, _inspector.LastResponseXml);
                _inspector.WyczyscKomunikaty();

                // Checked only after the exchange has been recorded, so the trace of the failing
                // call stays in the state.
                if (idListuJas < 0)
                {
                    stan.Status = StatusPrzygotowaniaListu.Blad;
                    return (StanPrzygotowaniaListu)ZwrocStanZBledem(stan, idListuJas, "Przy dodawaniu listu wystąpił błąd");
                }

                // The remote id is kept on the list and is passed to every package and document
                // request below.
                list.IdOperatora = idListuJas;

                // One NewCargo call per package, in list order. The first negative id ends the
                // method at once. Nothing here removes the waybill or the packages already
                // created, so those records stay on the service.
                foreach (var paczka in list.Paczki)
                {
                    var newCargo = ListJasKonwerter.Paczka(paczka, idSesji, idListuJas);
                    var id = _client.NewCargo(
                        newCargo.userID,
                        newCargo.shipmentID,
                        newCargo.packaging,
                        newCargo.packagingID,
                        newCargo.length,
                        newCargo.width,
                        newCargo.height,
                        newCargo.weight,
                        newCargo.quantity,
                        newCargo.remark,
                        newCargo.adr,
                        newCargo.adrID,
                        newCargo.adrUN,
                        newCargo.adrClass,
                        newCargo.adrQty,
                        newCargo.Temp,
                        newCargo.setTemp);

                    stan.ZapiszRequestResponse(_inspector.LastRequestXml, _inspector.LastResponseXml);
                    _inspector.WyczyscKomunikaty();

                    if (id < 0)
                    {
                        stan.Status = StatusPrzygotowaniaListu.Blad;
                        return (StanPrzygotowaniaListu)ZwrocStanZBledem(stan, id, "Przy dodawaniu paczki wystąpił błąd");
                    }

                    // Each package gets its own remote id.
                    paczka.IdOperatora = id;
                }

                // One NewDocument call per return document. These requests carry only the waybill
                // id and no session id.
                foreach (var dokument in list.DokumentyZwrotne)
                {
                    var newDocument = ListJasKonwerter.Dokument(dokument, idListuJas);
                    var id = _client.NewDocument(
                        newDocument.shipmentID,
                        newDocument.type,
                        newDocument.number
                        );

                    stan.ZapiszRequestResponse(_inspector.LastRequestXml, _inspector.LastResponseXml);
                    _inspector.WyczyscKomunikaty();

                    if (id < 0)
                    {
                        stan.Status = StatusPrzygotowaniaListu.Blad;
                        return (StanPrzygotowaniaListu)ZwrocStanZBledem(stan, id, "Przy dodawaniu dokumentu wystąpił błąd");
                    }

                    dokument.IdOperatora = id;
                }

                // Approval returns the waybill number as a string rather than a numeric id, so
                // there is no negative-code check here.
                string numerListu = _client.ApproveWayBill(idSesji, idListuJas);

                stan.ZapiszRequestResponse(_inspector.LastRequestXml, _inspector.LastResponseXml);
                _inspector.WyczyscKomunikaty();

                // The number is stored on both the input list and the returned state.
                list.NumerListu = numerListu;
                stan.Status = StatusPrzygotowaniaListu.PrzygotowanoList;
                stan.ZapiszRequestResponse(_inspector.LastRequestXml, _inspector.LastResponseXml);
                stan.NumerListu = numerListu;
                stan.IdListuOperator = idListuJas.ToString();

                return stan;
            }
            catch (Exception ex)
            {
                // Any exception from the client or the converters ends the method here. The
                // inspector still holds the pair from the call that failed, and it is added to the
                // trace. Both the exception message and the inner message, if present, go into
                // Bledy.
                Loger.Instance.ZalogujBlad(ex);
                stan.ZapiszRequestResponse(_inspector.LastRequestXml, _inspector.LastResponseXml);
                stan.Status = StatusPrzygotowaniaListu.Blad;
                stan.Bledy.Add(ex.Message);
                if (ex.InnerException != null)
                {
                    stan.Bledy.Add(ex.InnerException.Message);
                }
                return stan;
            }
        }

        /// <summary>
        /// Chooses the download method by format. A format without a branch throws
        /// NotImplementedException instead of returning a state with an error.
        /// </summary>
        public StanOdpowiedziPobraniaPliku PobierzEtykiete(int idJas, FormatEtykietyJasEnum format)
        {
            if (format == FormatEtykietyJasEnum.Pdf) return GetPdfLp(idJas);
            if (format == FormatEtykietyJasEnum.PdfLabel) return GetPdfLabel(idJas);
            if (format == FormatEtykietyJasEnum.PdfLabelZebra) return GetPdfLabelZebra(idJas);

            throw new NotImplementedException(string.Format(@"Brak obsługi formatu: {0}", format));
        }

        /// <summary>
        /// Logs on, then requests the PDF for the given remote id. A null result gives status Blad
        /// with a fixed message. Unlike ZapiszList, this catch block does not write to Loger and
        /// does not check the Logon result for a negative code.
        /// </summary>
        private StanOdpowiedziPobraniaPliku GetPdfLp(int idJas)
        {
            var stan = new StanOdpowiedziPobraniaPliku();
            _inspector.WyczyscKomunikaty();
            try
            {
                int idSesji = _client.Logon(_konto.Login, _konto.Haslo);

                stan.ZapiszRequestResponse(_inspector.LastRequestXml, _inspector.LastResponseXml);
                // Cleared so that the next captured pair belongs only to the label call.
                _inspector.WyczyscKomunikaty();

                var etykieta = _client.GetPdfLP(idSesji, idJas);

                stan.ZapiszRequestResponse(_inspector.LastRequestXml, _inspector.LastResponseXml);

                if (etykieta != null)
                {
                    stan.Status = StatusPobraniaEtykiety.Pobrano;
                    stan.Plik = new ZwroconaEtykieta();
                    stan.Plik.Zawartosc = etykieta;
                    stan.Plik.IdentyfikatorPaczki = idJas.ToString();
                    // All three download methods mark the file as Pdf, whichever service call
                    // produced it.
                    stan.Plik.Rodzaj = RodzajPlikuEtykiety.Pdf;

                    return stan;
                }

                stan.Status = StatusPobraniaEtykiety.Blad;
                stan.Bledy.Add("Nie zwrócono danych etykiety");

                return stan;
            }
            catch (Exception ex)
            {
                stan.Status = StatusPobraniaEtykiety.Blad;
                stan.ZapiszRequestResponse(_inspector.LastRequestXml, _inspector.LastResponseXml);
                stan.Bledy.Add(ex.Message);
                if (ex.InnerException != null)
                {
                    stan.Bledy.Add(ex.InnerException.Message);
                }

                return stan;
            }
        }

        /// <summary>
        /// Identical to GetPdfLp except that it calls GetPdfLabels.
        /// </summary>
        private StanOdpowiedziPobraniaPliku GetPdfLabel(int idJas)
        {
            var stan = new StanOdpowiedziPobraniaPliku();
            _inspector.WyczyscKomunikaty();
            try
            {
                int idSesji = _client.Logon(_konto.Login, _konto.Haslo);

                stan.ZapiszRequestResponse(_inspector.LastRequestXml, _inspector.LastResponseXml);
                _inspector.WyczyscKomunikaty();

                var etykieta = _client.GetPdfLabels(idSesji, idJas);

                stan.ZapiszRequestResponse(_inspector.LastRequestXml, _inspector.LastResponseXml);

                if (etykieta != null)
                {
                    stan.Status = StatusPobraniaEtykiety.Pobrano;
                    stan.Plik = new ZwroconaEtykieta();
                    stan.Plik.Zawartosc = etykieta;
                    stan.Plik.IdentyfikatorPaczki = idJas.ToString();
                    stan.Plik.Rodzaj = RodzajPlikuEtykiety.Pdf;
                    return stan;
                }

                stan.Status = StatusPobraniaEtykiety.Blad;
                stan.Bledy.Add("Nie zwrócono danych etykiety");

                return stan;
            }
            catch (Exception ex)
            {
                stan.Status = StatusPobraniaEtykiety.Blad;
                stan.ZapiszRequestResponse(_inspector.LastRequestXml, _inspector.LastResponseXml);
                stan.Bledy.Add(ex.Message);
                if (ex.InnerException != null)
                {
                    stan.Bledy.Add(ex.InnerException.Message);
                }

                return stan;
            }
        }

        /// <summary>
        /// Identical to GetPdfLp except that it calls GetPdfLabels4Zebra.
        /// </summary>
        private StanOdpowiedziPobraniaPliku GetPdfLabelZebra(int idJas)
        {
            var stan = new StanOdpowiedziPobraniaPliku();
            _inspector.WyczyscKomunikaty();
            try
            {
                int idSesji = _client.Logon(_konto.Login, _konto.Haslo);

                stan.ZapiszRequestResponse(_inspector.LastRequestXml, _inspector.LastResponseXml);
                _inspector.WyczyscKomunikaty();

                var etykieta = _client.GetPdfLabels4Zebra(idSesji, idJas);

                stan.ZapiszRequestResponse(_inspector.LastRequestXml, _inspector.LastResponseXml);

                if (etykieta != null)
                {
                    stan.Status = StatusPobraniaEtykiety.Pobrano;
                    stan.Plik = new ZwroconaEtykieta();
                    stan.Plik.Zawartosc = etykieta;
                    stan.Plik.IdentyfikatorPaczki = idJas.ToString();
                    stan.Plik.Rodzaj = RodzajPlikuEtykiety.Pdf;
                    return stan;
                }

                stan.Status = StatusPobraniaEtykiety.Blad;
                stan.Bledy.Add("Nie zwrócono danych etykiety");

                return stan;
            }
            catch (Exception ex)
            {
                stan.Status = StatusPobraniaEtykiety.Blad;
                stan.ZapiszRequestResponse(_inspector.LastRequestXml, _inspector.LastResponseXml);
                stan.Bledy.Add(ex.Message);
                if (ex.InnerException != null)
                {
                    stan.Bledy.Add(ex.InnerException.Message);
                }

                return stan;
            }
        }

        /// <summary>
        /// Needs no logon. It maps each packaging entry to a TypPaczkiJas, with the numeric
        /// packagingID turned into a string. Any failure is logged and rethrown as
        /// KomunikatZOpisemException carrying the captured XML, so callers get an exception rather
        /// than a state.
        /// </summary>
        public List<TypPaczkiJas> GetOpakowania()
        {
            _inspector.WyczyscKomunikaty();
            try
            {
                List<TypPaczkiJas> typy = new List<TypPaczkiJas>();
                var packaging = _client.GetPackagings();
                foreach (var p in packaging)
                {
                    var typ = new TypPaczkiJas();
                    typ.Id = p.packagingID.ToString();
                    typ.Nazwa = p.Name;
                    typy.Add(typ);
                }
                return typy;
            }
            catch (Exception ex)
            {
                Loger.Instance.ZalogujBlad(ex);
                throw new KomunikatZOpisemException("Podczas pobierania typów opakowań wystąpiły błędy", _inspector.LastRequestXml, _inspector.LastResponseXml, ex);
            }
        }

        /// <summary>
        /// Returns the service's status object, or throws. A negative session id or a negative
        /// Status_Kod is turned into a KomunikatZOpisemException that carries the state with the
        /// error descriptions.
        /// </summary>
        private ShipmentStatus GetStatus(string numerListu)
        {
            _inspector.WyczyscKomunikaty();

            var stan = new StanPobraniaStatusu();

            try
            {
                int idSesji = _client.Logon(_konto.Login, _konto.Haslo);

                stan.ZapiszRequestResponse(_inspector.LastRequestXml, _inspector.LastResponseXml);

                if (idSesji < 0)
                {
                    stan.Status = StanPobraniaStatusuEnum.Blad;
                    var status = ZwrocStanZBledem(stan, idSesji, "Przy logowaniu użytkownika wystąpił błąd");
                    // This throw is caught by the catch below and rethrown unchanged by the
                    // exact-type check there.
                    throw new KomunikatZOpisemException(string.Empty, status);
                }

                // Cleared only after the check, because ZwrocStanZBledem also clears the inspector
                // when the logon failed.
                _inspector.WyczyscKomunikaty();

                // The waybill number is passed as the third argument, and the second argument is
                // an empty string.
                var pobranyStatus = _client.GetShipmentStatus(idSesji, string.Empty, numerListu);

                stan.ZapiszRequestResponse(_inspector.LastRequestXml, _inspector.LastResponseXml);

                if (pobranyStatus.Status_Kod < 0)
                {
                    stan.Status = StanPobraniaStatusuEnum.Blad;
                    var status = ZwrocStanZBledem(stan, pobranyStatus.Status_Kod, "Przy pobieraniu statuus wystąpił błąd");
                    throw new KomunikatZOpisemException(string.Empty, status);
                }

                return pobranyStatus;
            }
            catch (Exception ex)
            {
                Loger.Instance.ZalogujBlad(ex);

                stan.ZapiszRequestResponse(_inspector.LastRequestXml, _inspector.LastResponseXml);

                // The comparison matches the exact type only. An exception of a derived type would
                // be wrapped again with the generic message.
                if (ex.GetType() == typeof(KomunikatZOpisemException))
                {
                    throw;
                }

                // Any other failure, such as a transport error, is wrapped. The wrapper carries
                // the state and its trace, but not the original exception object.
                throw new KomunikatZOpisemException(@"Przy pobieraniu statusów wystąpił błąd", stan);
            }
        }

        /// <summary>
        /// Builds a single record from GetStatus. The code becomes the symbol as text, for example
        /// 12 becomes "12". DataAktualizacji is the local time of this call, not a time reported by
        /// the service.
        /// </summary>
        public RekordStatusu SprawdzOstatni(string numerListu)
        {
            var status = GetStatus(numerListu);

            if (status == null)
            {
                return null;
            }

            return new RekordStatusu
            {
                SymbolStatusu = status.Status_Kod.ToString(),
                OpisStatusu = status.Status_Text,
                DataAktualizacji = DateTime.Now
            };
        }

        /// <summary>
        /// The service returns one current status, so the list always holds exactly one record
        /// built the same way as in SprawdzOstatni.
        /// </summary>
        public List<RekordStatusu> PobierzWszystkie(string numerListu)
        {
            var status = GetStatus(numerListu);

            if (status == null)
            {
                return null;
            }

            return new List<RekordStatusu>()
            {
                new RekordStatusu
                {
                    SymbolStatusu = status.Status_Kod.ToString(),
                    OpisStatusu = status.Status_Text,
                    DataAktualizacji = DateTime.Now
                }
            };
        }

        #endregion

        #region Private

        /// <summary>
        /// Adds the caller's message and then asks the service to describe the code. For example,
        /// idBledu -5 with the description "X" adds "-5 - X". If GetError itself fails, the failure
        /// is logged and its messages are added too, and the same state object is still returned.
        /// It is typed as the base class so that both waybill and status states can use it.
        /// </summary>
        private StanOdpowiedziBase ZwrocStanZBledem(StanOdpowiedziBase stan, int idBledu, string komunikat)
        {
            // Cleared so that GetError's exchange does not overwrite a trace that has already been
            // saved. The GetError exchange itself is not added to the state.
            _inspector.WyczyscKomunikaty();
            stan.Bledy.Add(komunikat);

            try
            {
                var opis = _client.GetError(idBledu);
                stan.Bledy.Add(string.Format(@"{0} - {1}", idBledu, opis));
                return stan;
            }
            catch (Exception ex)
            {
                Loger.Instance.ZalogujBlad(ex);
                stan.Bledy.Add(string.Format(@"Błąd przy pobieraniu opisu błędu dla id: {0}", idBledu));
                stan.Bledy.Add(ex.Message);

                if (ex.InnerException != null)
                {
                    stan.Bledy.Add(ex.InnerException.Message);
                }

                return stan;
            }
        }

        /// <summary>
        /// Sends one contractor, records the exchange in the caller's state, and returns the
        /// service's result unchanged. A negative value is an error code that the caller must
        /// check.
        /// </summary>
        private int ZapiszKontrahenta(NewContractorV2RequestBody newcontractorV2, StanPrzygotowaniaListu stan)
        {
            _inspector.WyczyscKomunikaty();
            var idKontrahenta = _client.NewContractorV2(
                newcontractorV2.userID,
                newcontractorV2.name,
                newcontractorV2.NIP,
                newcontractorV2.postalCode,
                newcontractorV2.city,
                newcontractorV2.address,
                newcontractorV2.houseNo,
                newcontractorV2.placeNo,
                newcontractorV2.contact,
                newcontractorV2.notify,
                newcontractorV2.email,
                newcontractorV2.sms
                );

            stan.ZapiszRequestResponse(_inspector.LastRequestXml, _inspector.LastResponseXml);
            _inspector.WyczyscKomunikaty();
            return idKontrahenta;
        }
        #endregion
        #endregion
    }
}
