/*
 * Wraps the Apaczka SOAP order service for one account: the constructor builds an HTTPS client
 * with a message inspector attached and a reusable authorization block. PrzygotujList converts a
 * ListApaczka into a placeOrder request and maps the order number, id and net price back into the
 * result and onto the input. The label, collective label and manifest methods each clear the
 * inspector, send order ids, and return either a PDF or the service's messages. They log the
 * captured request with the password and API key masked. The inspector is shared per instance, so
 * its captured XML belongs to whichever call ran last.
 */
using DorvaTor.External.Apaczka.API;
using DorvaTor.External.Apaczka.KONWETERY;
using DorvaTor.Model.APACZKA;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace DorvaTor.External.Apaczka
{
	public class ApaczkaApiService
	{
		/// <summary>
		/// Read when an instance is constructed and used as the log tag, so changing it affects
		/// only later instances' address.
		/// </summary>
		public static string Endpoint = "https://www.apaczka.pl/webservice/order";

		private KontoApaczka _konto;
		private Order1Client _usluga;
		private InspectorBehavior _inspector;
		private Authorization _autoryzacja;

		public ApaczkaApiService(KontoApaczka konto)
		{
			_konto = konto;

			BasicHttpBinding binding = new BasicHttpBinding(BasicHttpSecurityMode.Transport);
			// Raised from the WCF default of 65536 bytes so large PDF responses are not rejected.
			binding.MaxReceivedMessageSize = int.MaxValue;

			var adres = new EndpointAddress(Endpoint);

			_usluga = new Order1Client(binding, adres);
			_inspector = new InspectorBehavior();
			_usluga.Endpoint.Behaviors.Add(_inspector);

			// Built once from the account and reused by the label, manifest, country and
			// validation requests; placeOrder instead gets its authorization through the
			// converter.
			_autoryzacja = new Authorization
			{
				apiKey = _konto.KluczApi,
				password = _konto.Haslo,
				login = _konto.Login
			};
		}

		public StanPrzygotowaniaListu PrzygotujList(ListApaczka listApaczka)
		{
			// Clears the previously captured XML so that only this call's exchange is stored in
			// the result.
			_inspector.WyczyscKomunikaty();

			StanPrzygotowaniaListu wynik = new StanPrzygotowaniaListu();
			PlaceOrderRequest parametry = ListApaczkaKonweter.Konwertuj(listApaczka, _konto);
			// Records the request as JSON before the call, so the result carries the parameters
			// even before any XML is captured.
			wynik.Request = Serializacja.SerializeObjectToJsonString(parametry);

			try
			{
				PlaceOrderResponse odpowiedz = _usluga.placeOrder(parametry);
				wynik.ZapiszRequestResponse(_inspector.LastRequestXml, _inspector.LastResponseXml);

				// Success is decided only by a non-blank order number; a response with result
				// messages and no number goes to the else branch.
				if (!string.IsNullOrWhiteSpace(odpowiedz?.order?.orderNumber))
				{
					wynik.Status = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPrzygotowaniaListu.PrzygotowanoList;
					wynik.NumerListu = odpowiedz.order.orderNumber;
					wynik.IdListuOperator = odpowiedz.order.id.ToString();
					// netAmount is divided by 100, so 1250 becomes 12.50; a null, zero or negative
					// amount stores 0.
					listApaczka.CenaNetto = (decimal)(odpowiedz.order.netAmount ?? 0) > 0 ? (decimal)odpowiedz.order.netAmount.Value / 100 : 0;
				}
				else
				{
					wynik.Status = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPrzygotowaniaListu.BladLogikiBiznesowej;

					if (odpowiedz.result != null && odpowiedz.result.messages != null)
					{
						foreach (var m in odpowiedz.result.messages)
						{
							wynik.Bledy.Add($"{m.description} ({m.code})");
						}
					}
				}
			}
			catch (FaultException fex)
			{
				wynik.Status = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPrzygotowaniaListu.BladLogikiBiznesowej;
				wynik.ZapiszRequestResponse(_inspector.LastRequestXml, _inspector.LastResponseXml);

				// Formats as "message (code name)"; a fault without a code yields "message ()".
				wynik.Bledy.Add(fex.Message + " (" + fex.Code?.Name + ")");
				if (fex.InnerException != null)
					wynik.Bledy.Add(fex.InnerException.Message);

			}
			catch (Exception ex)
			{
				// Any other failure, including transport errors, is marked as a general error and
				// logged with the exception.
				wynik.Status = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPrzygotowaniaListu.Blad;
				wynik.ZapiszRequestResponse(_inspector.LastRequestXml, _inspector.LastResponseXml);

				Loger.Instance.ZalogujBlad(ex);

				wynik.Bledy.Add(ex.Message);
				if (ex.InnerException != null)
					wynik.Bledy.Add(ex.InnerException.Message);
			}

			return wynik;
		}

		/// <summary>
		/// Drukuje etykietę zamówienia Apczka.
		/// Dostarcza wygenerowaną etykietę w formacie PDF.
		/// </summary>
		public StanOdpowiedziPobraniaPliku DrukujEtykiete(long identyfikatorApaczka)
		{
			_inspector.WyczyscKomunikaty();

			StanOdpowiedziPobraniaPliku wynik = new StanOdpowiedziPobraniaPliku();

			WaybillRequest request = new WaybillRequest();
			request.authorization = _autoryzacja;
			request.orderId = identyfikatorApaczka;
			// Replaced below by the captured XML in both the success and fault paths.
			wynik.Request = Serializacja.SerializeObjectToJsonString(request);

			try
			{
				var response = _usluga.getWaybillDocument(request);
				wynik.Request = _inspector.LastRequestXml;
				wynik.Response = _inspector.LastResponseXml;
				// Only the request is masked, since it carries the authorization block; the
				// response is logged as received.
				Loger.Instance.ZalogujKomunikat(Endpoint, UkryjDaneLogowania(wynik.Request));
				Loger.Instance.ZalogujKomunikat(Endpoint, wynik.Response);


				// A null or zero-length document counts as failure, even if the service returned
				// no messages.
				if (response.waybillDocument != null && response.waybillDocument.Length > 0)
				{
					wynik.Status = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPobraniaEtykiety.Pobrano;
					wynik.Plik = new ZwroconaEtykieta();
					wynik.Plik.Zawartosc = response.waybillDocument;
					wynik.Plik.Rodzaj = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.RodzajPlikuEtykiety.Pdf;
					// The Apaczka order id doubles as the parcel number for a single label.
					wynik.Plik.NumerPaczki = identyfikatorApaczka.ToString();
				}
				else
				{
					wynik.Status = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPobraniaEtykiety.Blad;

					if (response.result?.messages != null && response.result.messages.Count > 0)
					{
						foreach (var m in response.result.messages)
						{
							wynik.Bledy.Add($"{m.description} ({m.code})");
						}
					}
				}
			}
			catch (FaultException fex)
			{
				wynik.Request = _inspector.LastRequestXml;
				wynik.Response = _inspector.LastResponseXml;
				Loger.Instance.ZalogujKomunikat(Endpoint, UkryjDaneLogowania(wynik.Request));
				Loger.Instance.ZalogujKomunikat(Endpoint, wynik.Response);

				Loger.Instance.ZalogujBlad(fex);

				wynik.Bledy.Add(fex.Message + " (" + fex.Code?.Name + ")");
				if (fex.InnerException != null)
					wynik.Bledy.Add(fex.InnerException.Message);

			}

			return wynik;
		}

		/// <summary>
		/// Drukuje etykietę zbiorczą zamówienia Apczka.
		/// Dostarcza wygenerowaną etykietę w formacie PDF.
		/// </summary>
		public StanOdpowiedziPobraniaPliku DrukujEtykieteZbiorczo(List<long> identyfikatoryApaczka)
		{
			_inspector.WyczyscKomunikaty();

			StanOdpowiedziPobraniaPliku wynik = new StanOdpowiedziPobraniaPliku();

			CollectiveWaybillRequest request = new CollectiveWaybillRequest();
			request.authorization = _autoryzacja;
			request.orderIds = new ArrayOfLong();
			// A null list throws here, before the try block; an empty list sends a request with no
			// ids.
			foreach (var item in identyfikatoryApaczka)
			{
				request.orderIds.Add(item);
			}
			wynik.Request = Serializacja.SerializeObjectToJsonString(request);

			try
			{
				var response = _usluga.getCollectiveWaybillDocument(request);
				wynik.Request = _inspector.LastRequestXml;
				wynik.Response = _inspector.LastResponseXml;
				Loger.Instance.ZalogujKomunikat(Endpoint, UkryjDaneLogowania(wynik.Request));
				Loger.Instance.ZalogujKomunikat(Endpoint, wynik.Response);


				if (response.waybillDocument != null && response.waybillDocument.Length > 0)
				{
					wynik.Status = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPobraniaEtykiety.Pobrano;
					wynik.Plik = new ZwroconaEtykieta();
					wynik.Plik.Zawartosc = response.waybillDocument;
					wynik.Plik.Rodzaj = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.RodzajPlikuEtykiety.Pdf;
					// One PDF covers every requested order, so no single parcel number applies.
					wynik.Plik.NumerPaczki = string.Empty;
				}
				else
				{
					wynik.Status = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPobraniaEtykiety.Blad;

					if (response.result?.messages != null && response.result.messages.Count > 0)
					{
						foreach (var m in response.result.messages)
						{
							wynik.Bledy.Add($"{m.description} ({m.code})");
						}
					}
				}
			}
			catch (FaultException fex)
			{
				wynik.Request = _inspector.LastRequestXml;
				wynik.Response = _inspector.LastResponseXml;
				Loger.Instance.ZalogujKomunikat(Endpoint, UkryjDaneLogowania(wynik.Request));
				Loger.Instance.ZalogujKomunikat(Endpoint, wynik.Response);

				Loger.Instance.ZalogujBlad(fex);

				wynik.Bledy.Add(fex.Message + " (" + fex.Code?.Name + ")");
				if (fex.InnerException != null)
					wynik.Bledy.Add(fex.InnerException.Message);
			}

			return wynik;
		}

		/// <summary>
		/// Dokument zdawczy
		/// </summary>
		public StanOdpowiedziPobraniaPliku DrukujManifest(List<long> identyfikatoryApaczka)
		{
			_inspector.WyczyscKomunikaty();

			StanOdpowiedziPobraniaPliku wynik = new StanOdpowiedziPobraniaPliku();

			// Same flow as the collective label but asks for the hand-over document, returned in
			// turnInCopyDocument.
			CollectiveTurnInCopyRequest request = new CollectiveTurnInCopyRequest();
			request.authorization = _autoryzacja;
			request.orderIds = new ArrayOfLong();
			foreach (var item in identyfikatoryApaczka)
			{
				request.orderIds.Add(item);
			}
			wynik.Request = Serializacja.SerializeObjectToJsonString(request);

			try
			{
				var response = _usluga.getCollectiveTurnInCopyDocument(request);
				wynik.Request = _inspector.LastRequestXml;
				wynik.Response = _inspector.LastResponseXml;
				Loger.Instance.ZalogujKomunikat(Endpoint, UkryjDaneLogowania(wynik.Request));
				Loger.Instance.ZalogujKomunikat(Endpoint, wynik.Response);

				if (response.turnInCopyDocument != null && response.turnInCopyDocument.Length > 0)
				{
					wynik.Status = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPobraniaEtykiety.Pobrano;
					wynik.Plik = new ZwroconaEtykieta();
					wynik.Plik.Zawartosc = response.turnInCopyDocument;
					wynik.Plik.Rodzaj = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.RodzajPlikuEtykiety.Pdf;
					wynik.Plik.NumerPaczki = string.Empty;
				}
				else
				{
					wynik.Status = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPobraniaEtykiety.Blad;

					if (response.result?.messages != null && response.result.messages.Count > 0)
					{
						foreach (var m in response.result.messages)
						{
							wynik.Bledy.Add($"{m.description} ({m.code})");
						}
					}
				}
			}
			catch (FaultException fex)
			{
				wynik.Request = _inspector.LastRequestXml;
				wynik.Response = _inspector.LastResponseXml;
				Loger.Instance.ZalogujKomunikat(Endpoint, UkryjDaneLogowania(wynik.Request));
				Loger.Instance.ZalogujKomunikat(Endpoint, wynik.Response);

				Loger.Instance.ZalogujBlad(fex);

				wynik.Bledy.Add(fex.Message + " (" + fex.Code?.Name + ")");
				if (fex.InnerException != null)
					wynik.Bledy.Add(fex.InnerException.Message);
			}

			return wynik;
		}

		/// <summary>
		/// Queries the service live with no exception handling; a country without an id gets 0.
		/// </summary>
		public List<KrajApaczka> GetKraje()
		{
			List<KrajApaczka> wynik = new List<KrajApaczka>();

			CountryRequest request = new CountryRequest();
			request.authorization = _autoryzacja;
			var response = _usluga.getCountries(request);
			if (response?.countries != null)
			{
				foreach (var item in response.countries)
				{
					KrajApaczka krajApaczka = new KrajApaczka
					{
						Id = item.id ?? 0,
						Nazwa = item.name,
						Kod = item.code
					};
					wynik.Add(krajApaczka);
				}
			}

			return wynik;
		}

		public bool WalidujDaneLogowania()
		{
			ValidateAuthDataResponse response = _usluga.validateAuthData(_autoryzacja);
			// A null response or null isValid both report the credentials as invalid.
			return response?.isValid ?? false;
		}

		/// <summary>
		/// Replaces every occurrence of the password and API key with "***", e.g. "key=abc" with
		/// key "abc" becomes "key=***"; the login stays visible.
		/// </summary>
		private string UkryjDaneLogowania(string tekst)
		{
			if (string.IsNullOrEmpty(tekst))
				return tekst;
			// Empty values are skipped because string.Replace throws on an empty search string.
			if (!string.IsNullOrEmpty(_konto.Haslo))
				tekst = tekst.Replace(_konto.Haslo, "***");
			if (!string.IsNullOrEmpty(_konto.KluczApi))
				tekst = tekst.Replace(_konto.KluczApi, "***");
			return tekst;
		}
	}
}
