/*
 * Wraps the DPD package web service client for one carrier account. It can register a shipment to
 * get waybill numbers, download labels, generate a protocol document for a set of shipments, and
 * download a protocol again by its document id. The constructor builds the credentials, HTTPS
 * binding and message inspector once, and every call reuses them. Each public call first clears
 * the inspector, so the raw request and response XML it records belongs to that call alone. Label
 * and protocol calls send the IdDPD that ZapiszList writes back into each ListDPD, so a list must
 * be registered before them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DorvaTor.External.Dpd.WebApi;
using System.ServiceModel;
using System.ServiceModel.Channels;
using DorvaTor.Model.PRZEWOZNIK.DPD;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.Model.ALLEGRO.OPERACJE;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.Model.PRZEWOZNIK.DPD.ENUMS;
using DorvaTor.ModelSTD.COMMON.ENUMS;

namespace DorvaTor.External.Dpd
{
    /// <summary>
    /// Holds one account's credentials, SOAP client and message inspector for the instance's
    /// lifetime. Every call on the instance shares the same inspector and its last captured
    /// messages.
    /// </summary>
    public class DpdWebApiService
    {
        /// <summary>
        /// Read only when an instance is constructed, so changing it afterwards has no effect on
        /// existing clients. GetEtykiety also reads it at call time, when it records the request
        /// and response.
        /// </summary>
        public static string Endpoint = "https://dpdservices.dpd.com.pl/DPDPackageObjServicesService/DPDPackageObjServices";
        private KontoDPD _konto;
        private DPDPackageObjServicesClient _client;
        /// <summary>
        /// A single credentials object, built once and attached to every request this instance
        /// sends.
        /// </summary>
        private authDataV1 _authData;
        /// <summary>
        /// Attached to the client endpoint. Its LastRequestXml and LastResponseXml are copied into
        /// each result object after a call.
        /// </summary>
        private InspectorBehavior _inspector;
        public DpdWebApiService(KontoDPD konto)
        {
            _konto = konto;
            _authData = new authDataV1();
            // A null konto still constructs, with an empty login and password and masterFid 0.
            _authData.login = _konto?.Login ?? String.Empty;
            _authData.masterFid = _konto?.Fid ?? 0;
            // XmlSerializer writes a value-type field only when its matching Specified flag is
            // true, so this makes masterFid appear in the XML even when it is 0.
            _authData.masterFidSpecified = true;
            _authData.password = _konto?.Haslo ?? String.Empty;
            // Transport mode means HTTPS with no message-level security, so Endpoint must be an
            // https address.
            BasicHttpBinding binding = new BasicHttpBinding(BasicHttpSecurityMode.Transport);
            // Lifts the binding's default 65536-byte cap on received messages, so large document
            // payloads such as label PDFs are not rejected.
            binding.MaxReceivedMessageSize = int.MaxValue;
            EndpointAddress epr = new EndpointAddress(Endpoint);
            _client = new DPDPackageObjServicesClient(binding, epr);
            _inspector = new InspectorBehavior();
            // The behavior must be added before the first call opens the channel, or the inspector
            // never sees the messages.
            _client.Endpoint.Behaviors.Add(_inspector);
        }

        /// <summary>
        /// Runs local checks, converts the list to one DPD package and requests numbers for it. On
        /// success it writes the waybills and DPD ids back into list and its Podpaczki, and returns
        /// them in the result. Failures come back as a status plus error strings, not as
        /// exceptions.
        /// </summary>
        public StanPrzygotowaniaListu ZapiszList(ListDPD list)
        {
            // Without this, a result could carry the XML left over from the previous call on this
            // instance.
            this._inspector.WyczyscKomunikaty();
            StanPrzygotowaniaListu przygotowanie = new StanPrzygotowaniaListu();
            // The e-mail check runs only when the account enables it and the list uses the
            // AllegroDpd export method. On failure the method returns before any service call, so
            // no XML is recorded.
            if (_konto.AllegroDPdWeryfikacjaEmail && list.MetodaEksportu == MetodaEksportuEnum.AllegroDpd)
            {
                MailAllegroService weryfikacjaEmail = new MailAllegroService();
                if (!weryfikacjaEmail.Weryfikuj(list.OdbiorcaEmail))
                {
                    przygotowanie.Bledy.AddRange(weryfikacjaEmail.Bledy);
                    przygotowanie.Status = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPrzygotowaniaListu.BladLogikiBiznesowej;
                    return przygotowanie;
                }
            }
            List<string> bledy;
            // A list without its currencies set is rejected before conversion, and its error texts
            // are returned through DlaBledowWeryfikacji.
            bool czyUstawioneWaluty = list.CzyUstawioneWaluty(out bledy);
            if(czyUstawioneWaluty == false)
            {
                return StanPrzygotowaniaListu.DlaBledowWeryfikacji(bledy);
            }
            generatePackagesNumbersV4Request request = new generatePackagesNumbersV4Request();
            request.authDataV1 = _authData;
            request.pkgNumsGenerationPolicyV1 = pkgNumsGenerationPolicyV1.ALL_OR_NOTHING;
            // One list becomes exactly one package, and the array below holds only it, so the
            // response's Packages[0] is this list's package.
            packageOpenUMLFeV3 package = KONWERTERY.ListDpdDoOpemUmlf.GetOpenUMLFeV1(list);
           
            request.openUMLFeV3 = new packageOpenUMLFeV3[] { package };
            request.langCode = "PL";

            try
            {
                // The request object only gathers the values; the client method takes them as
                // separate arguments.
                var res = _client.generatePackagesNumbersV4(request.openUMLFeV3, request.pkgNumsGenerationPolicyV1, request.langCode, request.authDataV1);
                // Recorded straight after the call and before the result is examined, so the
                // success and error paths both carry the XML.
                przygotowanie.ZapiszRequestResponse(_inspector.LastRequestXml, _inspector.LastResponseXml);
                // The status arrives as a string and is compared with the enum member's name,
                // "OK".
                if (res.Status == validationStatusPGREnumV1.OK.ToString() && res.Packages != null && res.Packages.Any())
                {
                    packagePGRV2 p = res.Packages[0];

                    if (!String.IsNullOrWhiteSpace(p.Parcels[0]?.Waybill))
                    {
                        // The first parcel's waybill doubles as the list number, and PackageId
                        // becomes the operator's id for the whole list.
                        przygotowanie.NumerListu = p.Parcels[0].Waybill;
                        przygotowanie.IdListuOperator = p.PackageId.ToString();
                        przygotowanie.Status = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPrzygotowaniaListu.PrzygotowanoList;
                        list.NumerListu = p.Parcels[0].Waybill;
                        list.IdDPD = p.PackageId;
                        // Parcels are matched to Podpaczki by position. For example, with 3
                        // sub-packages, Podpaczki[2] receives Parcels[2]'s waybill and ParcelId,
                        // and Parcels[0]'s waybill is also NumerListu. The converter must
                        // therefore emit the parcels in the same order and count as Podpaczki.
                        for(int i=0;i<list.Podpaczki.Count;i++)
                        {
                            list.Podpaczki[i].Numer = p.Parcels[i].Waybill;
                            list.Podpaczki[i].IdDPD = p.Parcels[i].ParcelId;
                            przygotowanie.Podpaczki.Add(
                                new PrzygotowaniaPodpaczka()
                                {
                                    NumerPodpaczki = p.Parcels[i].Waybill,
                                    IdentyfikatorOperatora = p.Parcels[i].ParcelId.ToString()
                                });
                        }
                    }
                    else
                    {
                        // An OK status without a waybill counts as a general error (Blad), not a
                        // business-logic rejection. The service's validation details are still
                        // appended.
                        przygotowanie.Status = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPrzygotowaniaListu.Blad;
                        przygotowanie.Bledy.Add($"DPD nie zwróciło numeru listu (status = {res.Status})");

                        
                        przygotowanie.Bledy.AddRange(GetBledyWalidacji(res));
                    }                   
                }
                else
                {
                    // A non-OK status or an empty package list counts as a business-logic
                    // rejection, and each validation detail becomes its own error line.
                    przygotowanie.Status = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPrzygotowaniaListu.BladLogikiBiznesowej;
                    przygotowanie.Bledy.Add($"DPD odrzuciło przygotowanie listu (status = {res.Status})");

                    przygotowanie.Bledy.AddRange((GetBledyWalidacji(res)));
                }                
            }
            catch(FaultException<DPDServiceException> fe)
            {
                przygotowanie.ZapiszRequestResponse(_inspector.LastRequestXml, _inspector.LastResponseXml);
                przygotowanie.Status = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPrzygotowaniaListu.BladLogikiBiznesowej;
                // The FaultCode is formatted through its ToString, whereas the untyped fault below
                // uses only Code.Name.
                przygotowanie.Bledy.Add(String.Format("{0}: {1}", fe.Code, fe.Message));
                Loger.Instance.ZalogujBlad(fe);
            }
            catch(FaultException fex)
            {
                przygotowanie.ZapiszRequestResponse(_inspector.LastRequestXml, _inspector.LastResponseXml);
                przygotowanie.Status = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPrzygotowaniaListu.BladLogikiBiznesowej;
                przygotowanie.Bledy.Add(fex.Code?.Name + ": " + fex.Message);
                Loger.Instance.ZalogujBlad(fex);
            }
            catch(Exception ex)
            {
                // Any other failure, such as a transport or conversion error, gets the general
                // Blad status with the exception message.
                przygotowanie.ZapiszRequestResponse(_inspector.LastRequestXml, _inspector.LastResponseXml);
                Loger.Instance.ZalogujBlad(ex);
                przygotowanie.Status = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPrzygotowaniaListu.Blad;
                przygotowanie.Bledy.Add(ex.Message ?? "");
            }
            return przygotowanie;
        }
        /// <summary>
        /// Flattens validation details into strings: first the package-level ones, then each
        /// parcel's. Each string has the form "FieldNames - Info (ErrorCode) ". For example,
        /// FieldNames "receiver.email", Info "bad" and ErrorCode "E1" give "receiver.email - bad
        /// (E1) ". A null response or an empty package list gives an empty list.
        /// </summary>
        List<string> GetBledyWalidacji(packagesGenerationResponseV2 pgres)
        {
            List<string> bledy = new List<string>();
            if (pgres != null && pgres.Packages != null && pgres.Packages.Any())
            {
                foreach (var package in pgres.Packages)
                {
                        if (package.ValidationDetails != null && package.ValidationDetails.Any())
                        {
                            foreach (var inval in package.ValidationDetails)
                            {
                                bledy.Add(inval.FieldNames + " - " + inval.Info + " (" + inval.ErrorCode + ") ");
                            }
                        }

                      if (package.Parcels != null && package.Parcels.Any())
                      {
                          foreach (var parcel in package.Parcels)
                          {
                              if (parcel.ValidationDetails != null && parcel.ValidationDetails.Any())
                              {
                                  foreach (var inval in parcel.ValidationDetails)
                                  {
                                      bledy.Add(inval.FieldNames + " - " + inval.Info + " (" + inval.ErrorCode + ") ");
                                  }
                              }
                          }
                      }
                }
            }
            return bledy;
        }
        /// <summary>
        /// Checks only the first receiver of a V1 request against label field lengths. Address over
        /// 29, city over 34 and company over 58 characters produce advisory lines. E-mail and name
        /// over 100 characters produce "max" lines. It returns the empty string when nothing
        /// exceeds a limit.
        /// </summary>
        public string SprawdzDlugosciPol(generatePackagesNumbersV1Request pgr)
        {
            List<string> bledy = new List<string>();
            if (pgr != null && pgr.openUMLV1 != null && pgr.openUMLV1[0].receiver != null)
            {
                var adr = pgr.openUMLV1[0].receiver;
                if (adr.address != null && adr.address.Length > 29)
                {
                    bledy.Add("Długość pola adresu może nie zmieścić się na etykiecie - zalecane skrócenia do 29 znaków");
                }
                if (adr.city != null && adr.city.Length > 34)
                {
                    bledy.Add("Długość pola nazwy miasta może nie zmieścić się na etykiecie - zalecane skrócenia do 34 znaków");
                }
                if (adr.company != null && adr.company.Length > 58)
                {
                    bledy.Add("Długość pola nazwy firmy może nie zmieścić się na etykiecie - zalecane skrócenia do 58 znaków");
                }
                if (adr.email != null && adr.email.Length > 100)
                {
                    bledy.Add("Długość pola e-mail jest za długa - max 100 znaków");
                }
                if (adr.name != null && adr.name.Length > 100)
                {
                    bledy.Add("Długość pola nazwy odbiorcy jest za długa - max 100 znaków");
                }
            }
            // With a 30-character address, for example, the result is the header line followed by
            // the single address line, each ending in a newline.
            var txt = new StringBuilder();
            if (bledy.Count > 0)
            {
                txt.AppendLine("Sprawdź poprawność pól przed próbą eksportu:");
                foreach (var b in bledy)
                {
                    txt.AppendLine(b);
                }
            }
            return txt.ToString();
        }

        /// <summary>
        /// Builds one protocol request covering every list's IdDPD, with the account's pickup
        /// address and one session type for all of them. It returns the document, or error lines
        /// taken from the session and package statuses.
        /// </summary>
        public StanOdpowiedziPobraniaPliku PrzygotujManifest(List<ListDPD> listy, bool czyZagraniczne)
        {
            this._inspector.WyczyscKomunikaty();
            StanOdpowiedziPobraniaPliku response = new StanOdpowiedziPobraniaPliku();
            List<packageDSPV1> paczki = new List<packageDSPV1>();
            foreach (ListDPD l in listy)
            {
                packageDSPV1 p = new packageDSPV1();
                // IdDPD is the package id stored by ZapiszList. A list that was never registered
                // sends whatever value that property holds.
                p.packageId = l.IdDPD;
                // Without this flag the serializer would leave packageId out of the XML.
                p.packageIdSpecified = true;
                paczki.Add(p);
            }
            generateProtocolV1Request prreq = new generateProtocolV1Request();
            prreq.dpdServicesParamsV1 = new dpdServicesParamsV1();
            prreq.dpdServicesParamsV1.pickupAddress = GetAdresPodjecia();
            prreq.dpdServicesParamsV1.policy = policyDSPEnumV1.STOP_ON_FIRST_ERROR;
            prreq.dpdServicesParamsV1.policySpecified = true;
            prreq.dpdServicesParamsV1.session = new sessionDSPV1();
            prreq.dpdServicesParamsV1.session.packages = paczki.ToArray();
            prreq.dpdServicesParamsV1.session.sessionType = czyZagraniczne ? sessionTypeDSPEnumV1.INTERNATIONAL : sessionTypeDSPEnumV1.DOMESTIC;
            prreq.dpdServicesParamsV1.session.sessionTypeSpecified = true;
            prreq.outputDocFormatV1 = outputDocFormatDSPEnumV1.PDF;
            prreq.outputDocPageFormatV1 = outputDocPageFormatDSPEnumV1.A4;
            prreq.authDataV1 = _authData;
            // Serialized before the call, so the result holds the request text even if the call
            // throws.
            response.Request = Model.COMON.Serializacja.SerializeObjectToString(prreq);


            try
            {
                documentGenerationResponseV1 res = _client.generateProtocolV1(prreq.dpdServicesParamsV1, prreq.outputDocFormatV1, prreq.outputDocPageFormatV1, prreq.authDataV1);
                response.ZapiszRequestResponse(_inspector.LastRequestXml, _inspector.LastResponseXml);
                // Success here depends on the session status being OK, not on whether document
                // bytes came back.
                if (res != null && res.session != null && res.session.statusInfo.status == sessionStatusEnumV1.OK)
                {
                    response.Status = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPobraniaEtykiety.Pobrano;
                    response.Plik = new ZwroconaEtykieta();
                    // The returned documentId goes into NumerPaczki; GetDpp sends a value of this
                    // kind as documentId to fetch the protocol again.
                    response.Plik.NumerPaczki = res.documentId;
                    response.Plik.Zawartosc = res.documentData;
                }
                else
                {
                    response.Status = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPobraniaEtykiety.Blad;
                    if (res != null && 
                        res.session != null && 
                        res.session.packages != null && res.session.packages.Length > 0)
                    {
                        // The error list holds the number of package statuses, then the session
                        // status, then one "packageId: status - description" line per package.
                        response.Bledy.Add("Ilość statusów w odpowiedzi: " + res.session.packages.Length.ToString());
                        response.Bledy.Add(res.session.statusInfo.status.ToString());
                        for (int i=0;i< res.session.packages.Length;i++)
                        {
                            response.Bledy.Add(
                                    String.Format("{0}: {1} - {2}",
                                    res.session.packages[i].packageId,
                                    res.session.packages[i].statusInfo.status,
                                    res.session.packages[i].statusInfo.description)); 
                        }
                    }
                }               
            }
            catch (Exception ex)
            {
                Loger.Instance.ZalogujBlad(ex);
                response.ZapiszRequestResponse(_inspector.LastRequestXml, _inspector.LastResponseXml);
                response.Status = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPobraniaEtykiety.Blad;
                response.Bledy.Add(ex.Message);
            }
            return response;
        }
        /// <summary>
        /// Builds a new pickup address from the account's fields on each call; PrzygotujManifest
        /// and GetDpp both send it.
        /// </summary>
        pickupAddressDSPV1 GetAdresPodjecia()
        {
            return new pickupAddressDSPV1()
            {
                fid = _konto.Fid,
                name = _konto.Nazwisko,
                company = _konto.NazwaFirmy,
                address = _konto.Adres,
                city = _konto.Miasto,
                postalCode = _konto.KodPocztowy,
                phone = _konto.NumerTelefonu,
                email = _konto.Email
            };
        }
       /// <summary>
       /// Formats a V1 generation response as text: a status line, then one line per package, then
       /// one line per invalid field under each package.
       /// </summary>
       string  ShowError(packagesGenerationResponseV1 pgres)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(String.Format("Dla listu wykryto status: {0}", pgres.status));
            if(pgres.packages != null && pgres.packages.Length > 0)
            {
                foreach (var p in pgres.packages)
                {
                    sb.AppendLine(String.Format("Paczka {0}, status: {1}", p.packageId, p.status));
                    if(p.invalidFields != null && (p.invalidFields.Length > 0))
                    {
                        foreach(invalidFieldPGRV1 inv in p.invalidFields)
                        {
                            sb.AppendLine("Pole " + inv.fieldName + ", Opis: " + inv.info);
                        }
                    }
                }
            }
            return sb.ToString();
        }
        /// <summary>
        /// Requests labels for the given lists in one session. The format argument picks the page
        /// and output format, and the result is tagged as ZPL or PDF.
        /// </summary>
        public StanOdpowiedziPobraniaPliku GetEtykiety(List<ListDPD> lPacs, bool czyMiedzynarodowe, FormatWydrukuDpd format)
        {
            this._inspector.WyczyscKomunikaty();
            StanOdpowiedziPobraniaPliku response = new StanOdpowiedziPobraniaPliku();
            // The array has one entry per list, in the same order as lPacs.
            packageDSPV1[] paczki = new packageDSPV1[lPacs.Count];
            for(int i=0;i< lPacs.Count;i++)
            {
                packageDSPV1 p = new packageDSPV1();
                p.packageId = lPacs[i].IdDPD;
                p.packageIdSpecified = true;
                paczki[i] = p;
            }
            generateSpedLabelsV1Request request = new generateSpedLabelsV1Request();
            request.authDataV1 = _authData;
            request.dpdServicesParamsV1 = new dpdServicesParamsV1();
            request.dpdServicesParamsV1.policy = policyDSPEnumV1.STOP_ON_FIRST_ERROR;
            request.dpdServicesParamsV1.policySpecified = true;
            request.dpdServicesParamsV1.session = new sessionDSPV1();
            request.dpdServicesParamsV1.session.packages = paczki;
            request.dpdServicesParamsV1.session.sessionType = czyMiedzynarodowe ? sessionTypeDSPEnumV1.INTERNATIONAL : sessionTypeDSPEnumV1.DOMESTIC;
            request.dpdServicesParamsV1.session.sessionTypeSpecified = true;
           
            // Zpl alone yields ZPL, and Rodzaj below follows the same rule. Any other
            // format value leaves both output fields at their enum defaults.
            if(format == FormatWydrukuDpd.Etykieta)
            {
                // Etykieta and A4 both produce PDF and differ only in page format: label-printer
                // page or A4 page.
                request.outputDocPageFormatV1 = outputDocPageFormatDSPEnumV1.LBL_PRINTER;
                request.outputDocFormatV1 = outputDocFormatDSPEnumV1.PDF;
            }
            else if (format == FormatWydrukuDpd.A4)
            {
                request.outputDocPageFormatV1 = outputDocPageFormatDSPEnumV1.A4;
                request.outputDocFormatV1 = outputDocFormatDSPEnumV1.PDF;
            }
            else if(format == FormatWydrukuDpd.Zpl)
            {
                request.outputDocPageFormatV1 = outputDocPageFormatDSPEnumV1.LBL_PRINTER;
                request.outputDocFormatV1 = outputDocFormatDSPEnumV1.ZPL;
            }
            try
            {
                documentGenerationResponseV1 res = _client.generateSpedLabelsV1(request.dpdServicesParamsV1, request.outputDocFormatV1, request.outputDocPageFormatV1, request.authDataV1);
                // Unlike the other calls, this passes Endpoint so the address is stored along with
                // the XML.
                response.ZapiszRequestResponse(_inspector.LastRequestXml, _inspector.LastResponseXml, Endpoint);
                // Success is judged only by non-empty document data; the session status is not
                // checked on this path.
                if (res.documentData != null && res.documentData.Length > 0)
                {
                    response.Status = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPobraniaEtykiety.Pobrano;
                    response.Plik = new ZwroconaEtykieta();
                    response.Plik.Zawartosc = res.documentData;
                    response.Plik.NumerPaczki = res.documentId;
                    response.Plik.Rodzaj = format == FormatWydrukuDpd.Zpl ? ModelSTD.PRZEWOZNIK.COMMON.ENUMS.RodzajPlikuEtykiety.Zpl : ModelSTD.PRZEWOZNIK.COMMON.ENUMS.RodzajPlikuEtykiety.Pdf;
                }
                else
                {
                    response.Status = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPobraniaEtykiety.Blad;
                    response.Bledy.Add("DPD nie zwróciło etykiet");
                    // Each package's status and description become one error line, after the
                    // generic "no labels returned" line.
                    for (int i = 0; i < res.session.packages.Length; i++)
                    {
                        response.Bledy.Add(
                                String.Format("{0}: {1} - {2}",
                                res.session.packages[i].packageId,
                                res.session.packages[i].statusInfo.status,
                                res.session.packages[i].statusInfo.description));
                    }
                }
            }
            catch(Exception ex)
            {
                Loger.Instance.ZalogujBlad(ex);
                // Recorded in the catch as well, so a failed call still shows whatever the
                // inspector captured.
                response.ZapiszRequestResponse(_inspector.LastRequestXml, _inspector.LastResponseXml, Endpoint);
                response.Status = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPobraniaEtykiety.Blad;
                response.Bledy.Add(ex.Message);
            }
            return response;
        }
        /// <summary>
        /// Fetches an existing protocol again by its document id, sending a session with a type but
        /// no packages. Unlike the other methods, it returns the raw bytes and throws on any
        /// failure instead of returning a status object.
        /// </summary>
        public byte[] GetDpp(string number, bool czyZagraniczny)
        {
            this._inspector.WyczyscKomunikaty();
            byte[] converted = null;
            generateProtocolV1Request request = new generateProtocolV1Request();
            request.authDataV1 = _authData;
            request.dpdServicesParamsV1 = new dpdServicesParamsV1();
            request.dpdServicesParamsV1.pickupAddress = GetAdresPodjecia();
            request.dpdServicesParamsV1.policy = policyDSPEnumV1.STOP_ON_FIRST_ERROR;
            request.dpdServicesParamsV1.policySpecified = true;
            // The document id alone identifies which protocol to return.
            request.dpdServicesParamsV1.documentId = number;
            request.dpdServicesParamsV1.session = new sessionDSPV1();
            request.dpdServicesParamsV1.session.sessionType = czyZagraniczny ? sessionTypeDSPEnumV1.INTERNATIONAL : sessionTypeDSPEnumV1.DOMESTIC;
            request.dpdServicesParamsV1.session.sessionTypeSpecified = true;

            request.outputDocFormatV1 = outputDocFormatDSPEnumV1.PDF;
            request.outputDocPageFormatV1 = outputDocPageFormatDSPEnumV1.A4;
            try
            {
                documentGenerationResponseV1 response = _client.generateProtocolV1(request.dpdServicesParamsV1, request.outputDocFormatV1, request.outputDocPageFormatV1, request.authDataV1);
                if(response != null && 
                    response.documentData != null && response.documentData.Length > 0)
                {
                    converted = response.documentData;
                }
                else
                {
                    StringBuilder sb = new StringBuilder();
                    sb.AppendLine("Podczas pobiernaia manifestu z serwisu DPD wystąpiły nieoczekiwane błędy");
                    sb.AppendLine("----------- Żądanie ---------- - ");
                    sb.AppendLine(Model.COMON.Serializacja.SerializeObjectToString<generateProtocolV1Request>(request));
                    sb.AppendLine("----------- Odpowiedź ---------- - ");
                    sb.AppendLine(Model.COMON.Serializacja.SerializeObjectToString<documentGenerationResponseV1>(response));                    
                    // This throw is caught by the catch below and wrapped again. The outer message
                    // repeats the heading and the request, and its InnerException holds this
                    // message with the response dump.
                    throw new Exception(sb.ToString());
                }
            }
            catch(Exception ex)
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("Podczas pobiernaia manifestu z serwisu DPD wystąpiły nieoczekiwane błędy");
                sb.AppendLine(ex.Message);
                sb.AppendLine("----------- Żądanie ---------- - ");
                sb.AppendLine(Model.COMON.Serializacja.SerializeObjectToString<generateProtocolV1Request>(request));              
                throw new Exception(sb.ToString(), ex);
            }
            // Reached only when bytes were returned, so a successful call never yields null.
            return converted;
        }
    }
}
