/*
 * Wraps a SOAP client for the Raben TMS integration service and exposes three operations for one
 * account: submitting a consignment, fetching its label document and reading its transport
 * statuses. The constructor picks the endpoint from the account's certificate flag and builds a
 * client with a custom binding, username credentials and a message inspector. Before each service
 * call the inspector's captured messages are cleared and the protocol is set, so the request and
 * response XML saved afterward belong to that call. ZapiszList and PobierzWydruk turn every
 * outcome, including exceptions, into a status object with an error list, while PobierzStatus logs
 * and rethrows. PobierzOstatniStatus builds on PobierzStatus, and StatusyRaben maps status codes
 * to Polish descriptions used when the service sends none.
 */
using DorvaTor.External.Raben.Raben.KONWERTERY;
using DorvaTor.External.Raben.Raben.TmsApi;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.RABEN;
using DorvaTor.ModelSTD.PRZEWOZNIK.RABEN.ENUMS;
using DorvaTor.ModelSTD.WYJATKI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Security;
using System.Text;

namespace DorvaTor.External.Raben.Raben
{
  /// <summary>
  /// Klasa do komunikacji z API Raben
  /// </summary>
  public class RabenApiService
  {
    /// <summary>
    /// Account settings read by the constructor for the endpoint and credentials, and by the
    /// operations for validation, request headers and the payer identifier.
    /// </summary>
    private readonly KontoRaben _konto;
    /// <summary>
    /// Created once in the constructor and reused by every operation of this instance.
    /// </summary>
    private tmsIntegrationServiceClient _client;
    /// <summary>
    /// Holds the last request and response XML seen by the client; each operation clears it first,
    /// so its contents reflect whichever call ran last.
    /// </summary>
    private InspectorBehavior _inspector;
    /// <summary>
    /// Set once by GetEnpoint and stored with every saved request/response pair, so a result
    /// records which address it talked to.
    /// </summary>
    private string _endpoint;

    /// <summary>
    /// Order matters here: _endpoint must be set before UtworzKlienta, which reads it to build the
    /// EndpointAddress. If certificate mode is on and the certificate file or password cannot be
    /// loaded, the constructor throws.
    /// </summary>
    public RabenApiService(KontoRaben konto)
    {
      _konto = konto;
      _endpoint = GetEnpoint(_konto);
      UtworzKlienta();
    }

    /// <summary>
    /// Builds the client with username-over-transport security, SOAP 1.1 with UTF-8 text encoding
    /// and HTTPS, no security timestamp and unsecured responses accepted. The received message size
    /// is raised to Int32.MaxValue so large responses, such as label attachments, are not rejected
    /// by the default limit.
    /// </summary>
    private void UtworzKlienta()
    {
      var endpoint = new EndpointAddress(_endpoint);
      var securityElement = SecurityBindingElement.CreateUserNameOverTransportBindingElement();
      securityElement.AllowInsecureTransport = true;
      securityElement.IncludeTimestamp = false;
      securityElement.EnableUnsecuredResponse = true;
      securityElement.MessageSecurityVersion = MessageSecurityVersion.WSSecurity11WSTrust13WSSecureConversation13WSSecurityPolicy12;
      var encoding = new TextMessageEncodingBindingElement(MessageVersion.Soap11, Encoding.UTF8);
      var transport = new HttpsTransportBindingElement();
      transport.MaxReceivedMessageSize = Int32.MaxValue;
      // Elements go in the order security, encoding, transport, with the transport element last as
      // CustomBinding expects.
      var binding = new CustomBinding(securityElement, encoding, transport);
      _client = new tmsIntegrationServiceClient(binding, endpoint);
      // In certificate mode the certificate is loaded from the configured path and password; the
      // username and password below are set in both modes.
      if (_konto.UzywajCertyfikatu)
      {
        _client.ClientCredentials.ClientCertificate.Certificate = new System.Security.Cryptography.X509Certificates.X509Certificate2(_konto.SciezkaCertyfikatu, _konto.HasloCertyfikatu);
      }
      _client.ClientCredentials.UserName.UserName = _konto.Login;
      _client.ClientCredentials.UserName.Password = _konto.Haslo;
      // Registering the inspector as an endpoint behavior lets it see every message this client
      // sends and receives, which the operations read after each call.
      _inspector = new InspectorBehavior();
      _client.Endpoint.Behaviors.Add(_inspector);
      if (_konto.UzywajCertyfikatu)
      {
        // Added only in certificate mode, after the inspector.
        _client.Endpoint.Behaviors.Add(new SendClientCertificateBehavior());
      }
    }

    /// <summary>
    /// Chooses between two fixed service addresses: the first when the account does not use a
    /// certificate, the second when it does.
    /// </summary>
    private string GetEnpoint(KontoRaben konto)
    {
      if (!konto.UzywajCertyfikatu)
        return "https://osb.raben-group.com/CDM/tmsIntegrationService";
      return "https://osbc.raben-group.com/CDM/tmsIntegrationService";
    }

    /// <summary>
    /// Submits a consignment and returns its preparation state. Local validation runs first; any
    /// error returns BladLogikiBiznesowej without contacting the service. On an accepted response
    /// the consignment number, planned delivery window, correlation id, payer and missing short
    /// names are written back into the list object, so the caller's list is changed as well as the
    /// returned result.
    /// </summary>
    public StanPrzygotowaniaListu ZapiszList(ListRaben list)
    {
      // Clears messages from any previous call, so a failure before the service call does not save
      // stale XML from an earlier operation.
      _inspector.WyczyscKomunikaty();
      UstawwProtokol.Tls12();
      var result = new StanPrzygotowaniaListu();
      // Sprawdz returns error messages; any entry stops the submission before a reference is
      // generated or the service is called.
      var bledyWalidacji = WalidacjeListuRabenApi.Sprawdz(list, _konto);
      if (bledyWalidacji.Any())
      {
        result.Status = StatusPrzygotowaniaListu.BladLogikiBiznesowej;
        result.Bledy.AddRange(bledyWalidacji);
        return result;
      }

      try
      {
        // A fresh GUID per submission; it goes into the request and, on success, is stored on the
        // list as IdentyfikatorKomunikatu.
        var correlationID = Guid.NewGuid().ToString();
        // A reference is generated only when the caller left it blank or whitespace; since it is
        // written into list here, it remains set even if the call later fails.
        if (String.IsNullOrWhiteSpace(list.ReferencjaPrzesylkii))
          list.ReferencjaPrzesylkii = RabenHelpers.GenerujNumerReferencyjny(list);
        var zapytanie = new importTransportInstructionRequest();
        zapytanie.transportInstruction = ListRabenKonwerter.UtworzRequest(list, _konto, correlationID);
        zapytanie.StandardBusinessDocumentHeader = ListRabenKonwerter.UtworzHeaderListu(list, _konto);

        // Synchronous call; transport, security and SOAP failures surface as exceptions handled by
        // the catch blocks below.
        var odpowiedz = _client.importTransportInstruction(zapytanie);
        // The XML is saved as soon as the call returns and before the response is interpreted, so
        // every branch below keeps it.
        result.ZapiszRequestResponse(_inspector.LastRequestXml, _inspector.LastResponseXml, _endpoint);
        if (odpowiedz != null && odpowiedz.transportInstructionResponse != null && odpowiedz.transportInstructionResponse.Length > 0)
        {
          // Item2 is the response type this code treats as accepted; any other value goes to the
          // rejection branch, which reports the shipment notes.
          if (odpowiedz.transportInstructionResponse[0].responseType == TransportInstructionResponseTypeCode.Item2)
          {
            // Only the first response and its first shipment are read; an empty shipment array or
            // a missing plannedDelivery throws here and ends in the generic catch as
            // BladKomunikacyjny.
            var instruction = odpowiedz.transportInstructionResponse[0].transportInstructionShipment[0];
            // The consignment number is the additional identification with type code dosvlg; an
            // accepted response without it becomes PrzygotowanoListBladPobrania.
            var idlisty = instruction.additionalShipmentIdentification.FirstOrDefault(x => x.additionalShipmentIdentificationTypeCode == "dosvlg");
            if (idlisty == null)
            {
              result.Status = StatusPrzygotowaniaListu.PrzygotowanoListBladPobrania;
              result.Bledy.Add("Nie ma w odpoweidzi API sekcji z numerem listu: dosvlg");
              return result;
            }
            result.NumerListu = idlisty.Value;
            result.Status = StatusPrzygotowaniaListu.PrzygotowanoList;
            // The accepted shipment's planned delivery period is copied onto the list as its
            // computed delivery start and end.
            list.ObliczonaDataDoreczeniaStart = instruction.plannedDelivery.logisticEventPeriod.beginDate;
            list.ObliczonaDataDoreczeniaKoniec = instruction.plannedDelivery.logisticEventPeriod.endDate;
            list.IdentyfikatorKomunikatu = correlationID;
            list.IdentyfikatorPlatnika = _konto.IdentyfikatorPlatnika;
            // Short names the caller left blank are filled from the first additional party
            // identification that the converter put into the request, for the receiver here and
            // the ship-to party below; parties that CzyPusty reports as empty are skipped.
            if (!list.Odbiorca.CzyPusty() && String.IsNullOrWhiteSpace(list.Odbiorca.NazwaSkrocona))
              list.Odbiorca.NazwaSkrocona = zapytanie.transportInstruction[0].transportInstructionShipment[0].receiver.additionalPartyIdentification[0].Value;
            if (!list.AdresRozladunku.CzyPusty() && String.IsNullOrWhiteSpace(list.AdresRozladunku.NazwaSkrocona))
              list.AdresRozladunku.NazwaSkrocona = zapytanie.transportInstruction[0].transportInstructionShipment[0].shipTo.additionalPartyIdentification[0].Value;
            // IdListuOperator receives the same value as NumerListu.
            result.IdListuOperator = idlisty.Value;

            // Notes on an accepted shipment are still appended to Bledy as "code: text" lines, so
            // a PrzygotowanoList result may carry a non-empty error list.
            var notes = odpowiedz.transportInstructionResponse[0].transportInstructionShipment[0].note;
            if (notes != null && notes.Length >0)
              foreach (var note in notes)
                result.Bledy.Add(note.noteTypeCode + ": " + note.Value);
            return result;
          }
          else
          {
            result.Status = StatusPrzygotowaniaListu.BladLogikiBiznesowej;
            // When the rejection carries no shipment or no notes, a fixed message is added
            // instead, so Bledy is never empty in this branch.
            if (odpowiedz.transportInstructionResponse[0].transportInstructionShipment == null || odpowiedz.transportInstructionResponse[0].transportInstructionShipment.Length == 0 || odpowiedz.transportInstructionResponse[0].transportInstructionShipment[0].note == null)
              result.Bledy.Add("PP: W odpowiedzi serwera brakuje danych o weryfikacji");
            else
            {
              foreach (var note in odpowiedz.transportInstructionResponse[0].transportInstructionShipment[0].note)
                result.Bledy.Add(note.noteTypeCode + ": " + note.Value);
            }
            return result;
          }
        }
        else
        {
          // A null response or an empty response array counts as prepared-but-not-retrieved, not
          // as a business error.
          result.Status = StatusPrzygotowaniaListu.PrzygotowanoListBladPobrania;
          result.Bledy.Add("API nie zwróciło numeru listu");
          return result;
        }
      }
      catch (ProtocolException ex)
      {
        // All four catch blocks do the same thing: log, save whatever XML the inspector captured,
        // add the message and any inner message, and return BladKomunikacyjny. The last one
        // catches any other exception, including null or index errors from reading the response
        // above.
        Loger.Instance.ZalogujBlad(ex);
        result.ZapiszRequestResponse(_inspector.LastRequestXml, _inspector.LastResponseXml, _endpoint);
        result.Bledy.Add(ex.Message);
        if (ex.InnerException != null)
          result.Bledy.Add(ex.InnerException.Message);
        result.Status = StatusPrzygotowaniaListu.BladKomunikacyjny;
        return result;
      }
      catch (FaultException ex)
      {
        Loger.Instance.ZalogujBlad(ex);
        result.ZapiszRequestResponse(_inspector.LastRequestXml, _inspector.LastResponseXml, _endpoint);
        result.Bledy.Add(ex.Message);
        if (ex.InnerException != null)
          result.Bledy.Add(ex.InnerException.Message);
        result.Status = StatusPrzygotowaniaListu.BladKomunikacyjny;
        return result;
      }
      catch (MessageSecurityException ex)
      {
        Loger.Instance.ZalogujBlad(ex);
        result.ZapiszRequestResponse(_inspector.LastRequestXml, _inspector.LastResponseXml, _endpoint);
        result.Bledy.Add(ex.Message);
        if (ex.InnerException != null)
          result.Bledy.Add(ex.InnerException.Message);
        result.Status = StatusPrzygotowaniaListu.BladKomunikacyjny;
        return result;
      }
      catch (Exception ex)
      {
        Loger.Instance.ZalogujBlad(ex);
        result.ZapiszRequestResponse(_inspector.LastRequestXml, _inspector.LastResponseXml, _endpoint);
        result.Bledy.Add(ex.Message);
        if (ex.InnerException != null)
          result.Bledy.Add(ex.InnerException.Message);
        result.Status = StatusPrzygotowaniaListu.BladKomunikacyjny;
        return result;
      }
    }

    /// <summary>
    /// Fetches the label document for a consignment number in the requested format. The response is
    /// checked in order: missing response, ERROR document status, missing attachment, each
    /// returning Blad with one message. Otherwise the attachment is returned as a file labelled
    /// with the consignment number and typed as Pdf, whichever format was passed.
    /// </summary>
    public StanOdpowiedziPobraniaPliku PobierzWydruk(string numerListu, FormatEtykietyRaben format)
    {
      _inspector.WyczyscKomunikaty();
      UstawwProtokol.Tls12();
      var result = new StanOdpowiedziPobraniaPliku();
      try
      {
        var zapytanie = new getTransportDocumentRequest();
        zapytanie.StandardBusinessDocumentHeader = ListRabenKonwerter.UtworzHeaderWydruk(_konto);
        zapytanie.transportDocumentRequest = ListRabenKonwerter.UtworzRequestWydruk(numerListu, _konto.IdentyfikatorPlatnika, format);

        var odpowiedz = _client.getTransportDocument(zapytanie);

        result.ZapiszRequestResponse(_inspector.LastRequestXml, _inspector.LastResponseXml, _endpoint);

        // A response without transportDocumentResponse is treated the same as no response at all.
        if (odpowiedz == null || odpowiedz.transportDocumentResponse == null)
        {
          result.Status = StatusPobraniaEtykiety.Blad;
          result.Bledy.Add("Brak danych w odpowiedzi");
          return result;
        }

        // The status is compared case-sensitively with ERROR; any other status, or none, leaves
        // the attachment check to decide.
        if (odpowiedz.transportDocumentResponse.documentStatus != null && odpowiedz.transportDocumentResponse.documentStatus.transportDocumentStatus == "ERROR")
        {
          result.Status = StatusPobraniaEtykiety.Blad;
          result.Bledy.Add(odpowiedz.transportDocumentResponse.documentStatus.transportDocumentConditionCode + ": " + odpowiedz.transportDocumentResponse.documentStatus.transportDocumentDescription);
          return result;
        }

        if(odpowiedz.transportDocumentResponse.transportDocumentObjectAttachment == null)
        {
          result.Status = StatusPobraniaEtykiety.Blad;
          result.Bledy.Add("Brak danych etykiety w odpowiedzi z API");
          return result;
        }

        result.Plik = new ZwroconaEtykieta();
        result.Plik.NumerPaczki = numerListu;
        result.Plik.Rodzaj = RodzajPlikuEtykiety.Pdf;
        // Zawartosc receives the attachment exactly as returned by the service.
        result.Plik.Zawartosc = odpowiedz.transportDocumentResponse.transportDocumentObjectAttachment;
        result.Status = StatusPobraniaEtykiety.Pobrano;
        return result;
      }
      catch (Exception ex)
      {
        Loger.Instance.ZalogujBlad(ex);
        // The catch builds a new state object instead of reusing result, so anything the try block
        // had filled in is dropped, while the XML captured so far is still saved.
        var stan = new StanOdpowiedziPobraniaPliku();
        stan.ZapiszRequestResponse(_inspector.LastRequestXml, _inspector.LastResponseXml, _endpoint);
        stan.Status = StatusPobraniaEtykiety.Blad;
        stan.Bledy.Add(ex.Message);
        if (ex.InnerException != null)
          stan.Bledy.Add(ex.InnerException.Message);
        return stan;
      }
    }    

    /// <summary>
    /// Returns the transport statuses of the first shipment in the first notification, or an empty
    /// list when that shipment has no status array. Unlike the other operations, failures are not
    /// folded into a result: any exception is logged and rethrown as KomunikatZOpisemException
    /// carrying the captured request and response XML.
    /// </summary>
    public List<TransportStatusType> PobierzStatus(string numerListu)
    {
      _inspector.WyczyscKomunikaty();
      // Sets the protocol before the call, as ZapiszList and PobierzWydruk do.
      UstawwProtokol.Tls12();
      try
      {
        var zapytanie = new transportStatusRequestRequest();
        zapytanie.StandardBusinessDocumentHeader = ListRabenKonwerter.UtworzHeaderStatus(_konto);
        zapytanie.transportStatusRequest = ListRabenKonwerter.UtworzRequestStatus(_konto, numerListu);

        var odpowiedz = _client.transportStatusRequest(zapytanie);
        // The ?. guards only the transportStatus array; a null or empty notification or shipment
        // array throws and reaches the catch.
        var result = odpowiedz.transportStatusNotification[0].transportStatusNotificationShipment[0].transportStatus?.ToList();

        return result?? new List<TransportStatusType>();
      }
      catch (Exception ex)
      {
        Loger.Instance.ZalogujBlad(ex);
        // The message names the consignment number, and the original exception is kept as the
        // inner exception.
        throw new KomunikatZOpisemException("Przy pobieraniu statusów do przesyłki " + numerListu + " Raben wystąpiły błedy.", _inspector.LastRequestXml, _inspector.LastResponseXml, ex);
      }
    }

    /// <summary>
    /// Picks the status with the latest transportStatusDateTime, returns null when there are none,
    /// and uses the first condition code as the symbol; exceptions from PobierzStatus propagate to
    /// the caller. Example: statuses at 10:00 with code 100099 and at 14:00 with code 200150 give
    /// symbol 200150, marked as ending.
    /// </summary>
    public RekordStatusu PobierzOstatniStatus(string numerListu)
    {
      var status = PobierzStatus(numerListu).OrderByDescending(x => x.transportStatusDateTime).FirstOrDefault();
      if (status == null)
        return null;
      var symbol = status.transportStatusConditionCode[0].Value;
      // The service's first description is preferred; StatusyRaben supplies the text only when the
      // description array is null, and an unlisted code then yields an empty description.
      return new RekordStatusu()
      {
        SymbolStatusu = symbol,
        DataStatusu = status.transportStatusDateTime,
        OpisStatusu = status.transportStatusDescription != null ? status.transportStatusDescription[0].Value : StatusyRaben.GetOpis(symbol),
        CzyKonczacy = symbol == "200150",
      };
    }


  }
  /// <summary>
  /// Static lookup from Raben status codes to Polish descriptions, used by PobierzOstatniStatus
  /// when the service returns no description.
  /// </summary>
  public static class StatusyRaben
  {
    /// <summary>
    /// Matches the code exactly and case-sensitively; many codes share one description, and null or
    /// any unlisted code falls to the default.
    /// </summary>
    public static string GetOpis(string kod)
    {
      switch (kod)
      {
        case "100093":
          return "Przesyłka nieodebrana";
        case "100099":
          return "Przesyłka w obsłudze";
        case "100120":
          return "Przesyłka w obsłudze";
        case "100121":
          return "Przesyłka w obsłudze";
        case "100122":
          return "Przesyłka nieodebrana - Błędne parametry";
        case "100123":
          return "Przesyłka nieodebrana - Towar niegotowy";
        case "100124":
          return "Przesyłka w obsłudze";
        case "100151":
          return "Przesyłka w obsłudze";
        case "100152":
          return "Przesyłka w obsłudze";
        case "100153":
          return "Przesyłka nieodebrana - Błędne parametry";
        case "100154":
          return "Przesyłka nieodebrana - Towar uszkodzony";
        case "100155":
          return "Przesyłka nieodebrana - Nadawca nieobecny";
        case "200149":
          return "Przesyłka odebrana";
        case "200171":
          return "Przesyłka nieodebrana";
        case "800093":
          return "Przesyłka nieodebrana";
        case "800099":
          return "Przesyłka niedoręczona - Odmowa przyjęcia";
        case "800120":
          return "Przesyłka w obsłudze";
        case "800121":
          return "Przesyłka w obsłudze";
        case "800122":
          return "Przesyłka nieodebrana - Błędne parametry";
        case "800123":
          return "Przesyłka nieodebrana - Towar niegotowy";
        case "800124":
          return "Przesyłka w obsłudze";
        case "800151":
          return "Przesyłka w obsłudze";
        case "800152":
          return "Przesyłka w obsłudze";
        case "800153":
          return "Przesyłka nieodebrana - Późne zlecenie";
        case "800154":
          return "Przesyłka nieodebrana - Towar uszkodzony";
        case "800155":
          return "Przesyłka nieodebrana - Nadawca nieobecny";
        case "802149":
          return "Przesyłka odebrana";
        case "802171":
          return "Przesyłka nieodebrana";
        case "802X01":
          return "Przesyłka rozładowana z odbioru";
        case "PRZ_ROZ_P":
          return "Przesyłka rozładowana z odbioru";
        case "100125":
          return "Przesyłka w obsłudze";
        case "100126":
          return "Przesyłka w obsłudze";
        case "100127":
          return "Przesyłka w obsłudze";
        case "100128":
          return "Przesyłka w obsłudze";
        case "100129":
          return "Przesyłka w obsłudze";
        case "100130":
          return "Przesyłka w obsłudze";
        case "100131":
          return "Przesyłka w obsłudze";
        case "800125":
          return "Przesyłka w obsłudze";
        case "800126":
          return "Przesyłka w obsłudze";
        case "800127":
          return "Przesyłka w obsłudze";
        case "800128":
          return "Przesyłka w obsłudze";
        case "800129":
          return "Przesyłka w obsłudze";
        case "800130":
          return "Przesyłka w obsłudze";
        case "800131":
          return "Przesyłka w obsłudze";
        case "800X03":
          return "Przesyłka rozładowana z wahadła";
        case "802X02":
          return "Przesyłka załadowana na wahadło";
        case "PRZ_ROZ_L":
          return "Przesyłka rozładowana z wahadła";
        case "PRZ_ZAL_L":
          return "Przesyłka załadowana na wahadło";
        case "100092":
          return "Przesyłka w obsłudze";
        case "100094":
          return "Przesyłka w obsłudze";
        case "100095":
          return "Odbiór własny";
        case "100096":
          return "Przesyłka w obsłudze";
        case "100097":
          return "Przesyłka w obsłudze";
        case "100098":
          return "Przesyłka niedoręczona - Odmowa przyjęcia";
        case "100132":
          return "Przesyłka w obsłudze";
        case "100133":
          return "Przesyłka w obsłudze";
        case "100134":
          return "Przesyłka w obsłudze";
        case "100135":
          return "Przesyłka niedoręczona - Błędny adres";
        case "100136":
          return "Przesyłka niedoręczona - Odbiorca niedostępny";
        case "100137":
          return "Przesyłka w obsłudze";
        case "100138":
          return "Przesyłka niedoręczona - Odmowa przyjęcia";
        case "100139":
          return "Przesyłka w obsłudze";
        case "100140":
          return "Przesyłka w obsłudze";
        case "100141":
          return "Przesyłka w obsłudze";
        case "100142":
          return "Przesyłka w obsłudze";
        case "100143":
          return "Przesyłka w obsłudze";
        case "100144":
          return "Przesyłka w obsłudze";
        case "100145":
          return "Przesyłka niedoręczona - Trudne warunki drogowe";
        case "100146":
          return "Przesyłka w obsłudze";
        case "100148":
          return "Przesyłka w obsłudze";
        case "100149":
          return "Przesyłka w obsłudze";
        case "100150":
          return "Przesyłka w obsłudze";
        case "100156":
          return "Przesyłka w obsłudze";
        case "100157":
          return "Przesyłka w obsłudze";
        case "100159":
          return "Przesyłka w obsłudze";
        case "100161":
          return "Przesyłka niedoręczona - Wymagana awizacja";
        case "100162":
          return "Przesyłka w obsłudze";
        case "100163":
          return "Przesyłka w obsłudze";
        // 200150 is also the only code PobierzOstatniStatus marks as ending through CzyKonczacy.
        case "200150":
          return "Przesyłka doręczona";
        case "200151":
          return "Przesyłka doręczona z uwagami";
        case "200152":
          return "Przesyłka doręczona z uwagami";
        case "200153":
          return "Przesyłka doręczona z uwagami";
        case "200154":
          return "Przesyłka doręczona z uwagami";
        case "200167":
          return "Przesyłka niedoręczona";
        case "200170":
          return "Przesyłka niedoręczona";
        case "800092":
          return "Przesyłka w obsłudze";
        case "800094":
          return "Przesyłka w obsłudze";
        case "800095":
          return "Odbiór własny";
        case "800096":
          return "Przesyłka w obsłudze";
        case "800097":
          return "Przesyłka w obsłudze";
        case "800098":
          return "Przesyłka niedoręczona - Odmowa przyjęcia";
        case "800132":
          return "Przesyłka w obsłudze";
        case "800133":
          return "Przesyłka w obsłudze";
        case "800134":
          return "Przesyłka w obsłudze";
        case "800135":
          return "Przesyłka niedoręczona - Błędny adres";
        case "800136":
          return "Przesyłka niedoręczona - Odbiorca niedostępny";
        case "800137":
          return "Przesyłka w obsłudze";
        case "800138":
          return "Przesyłka niedoręczona - Odmowa przyjęcia";
        case "800139":
          return "Przesyłka w obsłudze";
        case "800140":
          return "Przesyłka w obsłudze";
        case "800141":
          return "Przesyłka w obsłudze";
        case "800142":
          return "Przesyłka w obsłudze";
        case "800143":
          return "Przesyłka w obsłudze";
        case "800144":
          return "Przesyłka w obsłudze";
        case "800145":
          return "Przesyłka niedoręczona - Trudne warunki drogowe";
        case "800146":
          return "Przesyłka w obsłudze";
        case "800148":
          return "Przesyłka w obsłudze";
        case "800149":
          return "Przesyłka w obsłudze";
        case "800150":
          return "Przesyłka w obsłudze";
        case "800156":
          return "Przesyłka w obsłudze";
        case "800157":
          return "Przesyłka w obsłudze";
        case "800159":
          return "Przesyłka w obsłudze";
        case "800161":
          return "Przesyłka niedoręczona - Wymagana awizacja";
        case "800162":
          return "Przesyłka w obsłudze";
        case "800163":
          return "Przesyłka w obsłudze";
        case "800731":
          return "Przesyłka niedoręczona - Odbiorca niedostępny";
        case "900067":
          return "Dokumenty - eWZ ";
        case "900068":
          return "Potwierdzone dokumenty - eWZ";
        case "900070":
          return "Potwierdzone dokumenty - POD";
        case "900100":
          return "Potwierdzone dokumenty - POD";
        case "900110":
          return "Potwierdzone dokumenty - Inne";
        case "900120":
          return "Potwierdzone dokumenty - CMR";
        case "900130":
          return "Potwierdzone dokumenty - Inne";
        case "900140":
          return "Potwierdzone dokumenty - List przewozowy ";
        case "900150":
          return "Potwierdzone dokumenty - Inne";
        case "900160":
          return "Potwierdzone dokumenty - Inne";
        case "900170":
          return "Potwierdzone dokumenty - Inne";
        case "900200":
          return "Potwierdzone dokumenty - Inne";
        case "800D01":
          return "Przesyłka załadowana na dostawę";
        case "800DD1":
          return "Przesyłka w obsłudze";
        case "BRAK_DOKUM":
          return "Przesyłka w obsłudze";
        case "PRZ_ZAL_D":
          return "Przesyłka załadowana na dostawę";
        case "ZWROT_CALY":
          return "Zwrot towaru (całościowy)";
        case "ZWROT_CZE":
          return "Zwrot towaru (częściowy)";
        case "INWENTARYZ":
          return "Inwentaryzacja";
        case "WPROW_EDI":
          return "Przesyłka wprowadzona elektronicznie";
        case "WPROWPRZES":
          return "Przesyłka wprowadzona ręcznie";
        // An empty string, not null, signals an unknown code, so callers get a usable but blank
        // description.
        default:
          return string.Empty;
      }
    }

  }
}
