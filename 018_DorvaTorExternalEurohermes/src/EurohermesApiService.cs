/*
 * Wraps the carrier's REST API for logging in, creating a shipment, cancelling it, downloading its
 * PDF label and listing sender addresses. Every public operation except Zaloguj forces TLS and
 * calls SprawdzCzyZalogowany, which logs in again when no token is held or it has expired.
 * Requests then go through _komunikacja, a client rebuilt with the new token on each login.
 * Replies are JSON deserialised into the MODEL classes. ZapiszList and PobierzEtykiete report
 * failures as errors in a result object, while Zaloguj, UsunList and GetAdresy throw
 * KomunikatZOpisemException. ZapiszList may call UsunList itself to withdraw a shipment whose
 * address the server flags as bad.
 */
using DorvaTor.External.Eurohermes.MODEL;
using DorvaTor.External.InPost.ShipX.MODEL;
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.EUROHERMES;
using DorvaTor.Model.UTILS;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.ModelSTD.WYJATKI;
using System;
using System.Collections.Generic;
using DorvaTor.External.Eurohermes.KONWERTERY;
namespace DorvaTor.External.Eurohermes
{
	public class EurohermesApiService
	{
		public static string Endpoint = "https://api.dodajpaczke.eu/v1";

		/// <summary>
		/// Source of the login credentials: Login and Haslo are sent on every login.
		/// </summary>
		private KontoEurohermes _konto;
		/// <summary>
		/// Null until the first successful login; its expiry timestamp decides in
		/// SprawdzCzyZalogowany when to log in again.
		/// </summary>
		private AuthData _auth;
		/// <summary>
		/// Replaced after each login so it carries the current token; operations reach it only
		/// after SprawdzCzyZalogowany.
		/// </summary>
		private KomunikacjaEurohermes _komunikacja;
		
		
		public EurohermesApiService(KontoEurohermes konto)
		{
			_konto = konto;
			// _auth is still null at construction, so this client starts with an empty token until
			// Zaloguj replaces it.
			_komunikacja = new KomunikacjaEurohermes(_auth?.accessToken ?? string.Empty);
		}


		/// <summary>
		/// Returns true or throws, never false. An unparseable reply, and a reply without a
		/// non-blank access token, both end in KomunikatZOpisemException carrying the raw JSON.
		/// </summary>
		public bool Zaloguj()
		{
			string endpoint = EurohermesApiService.Endpoint + "/users/authentication";

			UstawwProtokol.WszystkieTls();

			bool bladKomuniacji;
			// The static call sends the credentials without needing a token.
			string json = KomunikacjaEurohermes.Autoryzuj(endpoint, _konto.Login, _konto.Haslo, out bladKomuniacji);

			AuthenticationResponse autorizacja;
			try
			{
				autorizacja = Serializacja.DeSerializeObjectFromJsonString<AuthenticationResponse>(json);
			}
			catch (Exception ex)
			{
				throw new KomunikatZOpisemException("Nie można zalogować się do API Eurohermes - niezrozumiała odpowiedź", string.Empty, json, ex);
			}

			// Success needs no transport error, a data block and a non-blank token. Otherwise the
			// server's error code and message, where present, go into the exception text.
			if (bladKomuniacji == false && autorizacja != null && autorizacja.data != null && string.IsNullOrWhiteSpace(autorizacja.data.accessToken) == false)
			{
				_auth = autorizacja.data;
				_komunikacja = new KomunikacjaEurohermes(_auth?.accessToken ?? string.Empty);
				return true;
			}
			else
				throw new KomunikatZOpisemException("Nie można zalogować się do API Eurohermes:" + Environment.NewLine
					+ (autorizacja?.error?.code ?? string.Empty) + " - " + (autorizacja?.error?.message ?? string.Empty)
					, string.Empty, json, null);
		}

		private void SprawdzCzyZalogowany()
		{
			// Logs in when nothing is held yet, or when the expiry from the last login is at or
			// before the current local time; a failure propagates from Zaloguj.
			if (_auth == null || _auth.GetExpriationDate() <= DateTime.Now)
				Zaloguj();
		}

		/// <summary>
		/// Builds the request from list, posts it synchronously and fills a StanPrzygotowaniaListu.
		/// On success it also writes the server's id, return id, address flag and sender back into
		/// list. Deserialisation is not caught here, so an unparseable reply propagates as an
		/// exception.
		/// </summary>
		public StanPrzygotowaniaListu ZapiszList(ListEurohermes list)
		{
			UstawwProtokol.WszystkieTls();
			SprawdzCzyZalogowany();

			StanPrzygotowaniaListu wynik = new StanPrzygotowaniaListu();
			string endpoint = EurohermesApiService.Endpoint + "/shipments?sync=true";
			string zawartoscZapytania = Serializacja.SerializeObjectToJsonString(ListEurohermesKonwerter.Konwertuj(list));
			bool bladKomunikacji;
			string odpowiedzSerwera = _komunikacja.POST(endpoint, zawartoscZapytania, out bladKomunikacji);
			// Request and raw reply are recorded before parsing, so every returned result carries
			// them.
			wynik.ZapiszRequestResponse(zawartoscZapytania, odpowiedzSerwera);

			AddShipmentResponse przetworzonaOdpowiedz = Serializacja.DeSerializeObjectFromJsonString<AddShipmentResponse>(odpowiedzSerwera);
			// Success requires exactly one shipment with a non-blank tracking number. A reply with
			// two shipments, for example, falls to the error branch even without a transport
			// error.
			if (bladKomunikacji == false
				&& przetworzonaOdpowiedz != null && przetworzonaOdpowiedz.data != null
				&& przetworzonaOdpowiedz.data.shipments != null && przetworzonaOdpowiedz.data.shipments.Length == 1
				&& przetworzonaOdpowiedz.data.shipments[0].shipment != null
				&& string.IsNullOrWhiteSpace(przetworzonaOdpowiedz.data.shipments[0].shipment.trackingNumber) == false)
			{
				// Short-circuiting means UsunList runs only when the flag is "1" and the list asks
				// to reject bad addresses. If cancelling returns false, the shipment is still
				// reported as prepared; if it throws, the exception leaves this method.
				ShipmentResponse przesylka = przetworzonaOdpowiedz.data.shipments[0].shipment;
				// Skoro wszystko jest ok to sprawdzam czy adres nie jest nieprawidłowy
				// Skoro Eurohermes odrzucił adres jako nieprawidłowy to muszę odwołać cały list
				if (przesylka.isIncorrectAddress == "1" && list.OdrzucajNieprawidloweAdresy == true
					&& UsunList(przesylka.id))
				{
					wynik.Status = StatusPrzygotowaniaListu.BladLogikiBiznesowej;
					wynik.Bledy.Add("Adres oznaczony jako nieprawidłowy przez Eurohermes");
				}
				else
				{
					// Valrelio nie oznaczony jako nieprawidłowy to mogę się pobawić ciąg dalszy
					wynik.Status = StatusPrzygotowaniaListu.PrzygotowanoList;
					wynik.NumerListu = przesylka.trackingNumber;
					wynik.IdListuOperator = przesylka.id.ToString();
					list.IdEurohermes = przesylka.id;
					list.RetoureIdc = przesylka.retoureIdc;
					list.CzyAdresNieprawidlowy = przesylka.isIncorrectAddress;
					// The sender comes from the reply, not from the request, so list holds what
					// the server returned.
					list.Nadawca = NadawcaEurohermesKonwerter.Konwertuj(przetworzonaOdpowiedz.data.shipments[0].shipment.shipper);
				}
			}
			else if (przetworzonaOdpowiedz != null)
			{
				// Reached when the reply parsed but is incomplete or reports an error. Error text
				// is collected in this order: the top-level error, then the first shipment's HTTP
				// status, status code and message, then the detailed descriptions from its
				// errorResponse.
				wynik.Status = StatusPrzygotowaniaListu.BladLogikiBiznesowej;
				if (przetworzonaOdpowiedz.error != null)
					wynik.Bledy.Add(przetworzonaOdpowiedz.error.code + " - " + przetworzonaOdpowiedz.error.message);
				if (przetworzonaOdpowiedz.data != null
					&& przetworzonaOdpowiedz.data.shipments != null && przetworzonaOdpowiedz.data.shipments.Length > 0)
				{
					ShipmentData wiadomoscZwrotna = przetworzonaOdpowiedz.data.shipments[0];
					wynik.Bledy.Add(string.Format("http: {0}, status: {1}, message: {2}", wiadomoscZwrotna.httpStatusCode, wiadomoscZwrotna.statusCode, wiadomoscZwrotna.errorMessage));
					if (wiadomoscZwrotna.errorResponse?.data != null)
					{
						List<string> bledy = BledyEurohermes.GetOpisy(wiadomoscZwrotna.errorResponse.data);
						if (bledy != null && bledy.Count > 0)
							wynik.Bledy.AddRange(bledy);
					}
				}
			}
			else
			{
				// A null deserialisation result lands here.
				wynik.Status = StatusPrzygotowaniaListu.BladLogikiBiznesowej;
				wynik.Bledy.Add("Serwer Eurohermes zwrócił pustą odpowiedź.");
			}
			return wynik;
		}

		/// <summary>
		/// Cancels a shipment by its server id with a PATCH. Returns true when the reply has a data
		/// block whose message is not an empty string, and false when it has neither data nor an
		/// error. Any exception inside the try, including the one raised here for an error reply,
		/// is logged and rethrown wrapped with the endpoint and the raw reply.
		/// </summary>
		public bool UsunList(long idEurohermes)
		{
			UstawwProtokol.WszystkieTls();
			SprawdzCzyZalogowany();

			string endpoint = EurohermesApiService.Endpoint + string.Format("/shipments/{0}/?operation=cancel", idEurohermes);

			bool bladKomunikacji;
			// The endpoint is logged before the call and again with the reply after it, so a call
			// that fails still leaves the first entry.
			Loger.Instance.ZalogujKomunikat(endpoint, string.Empty);
			string odpowiedz = _komunikacja.PATCH(endpoint, out bladKomunikacji);
			Loger.Instance.ZalogujKomunikat(endpoint, odpowiedz);

			CancelShipmentResponse wiadomoscZwrotna = null;

			try
			{
				wiadomoscZwrotna = Serializacja.DeSerializeObjectFromJsonString<CancelShipmentResponse>(odpowiedz);
				if (wiadomoscZwrotna?.data != null && wiadomoscZwrotna.data.message != "")
				{
					// anulowałem
					return true;
				}
				else
				{
					// zwróciło mi coś dziwnego
					if (wiadomoscZwrotna?.error != null)
						throw new KomunikatZOpisemException(string.Format("Przy anulowaniu etykiety o id {0} wystąpiły błędy",idEurohermes) + Environment.NewLine +
						wiadomoscZwrotna.error.code + " - " + wiadomoscZwrotna.error.message,endpoint,odpowiedz,null);
				}
			}
			catch (Exception ex)
			{
				Loger.Instance.ZalogujBlad(ex);
				throw new KomunikatZOpisemException(string.Format("Przy anulowaniu etykiety o id {0} wystąpiły błędy", idEurohermes) + Environment.NewLine +
					ex.Message, endpoint, odpowiedz, ex);
			}
			return false;
		}
		/// <summary>
		/// Downloads a label and returns it as PDF bytes in StanOdpowiedziPobraniaPliku.
		/// Deserialisation failures are recorded in the result instead of thrown.
		/// </summary>
		public StanOdpowiedziPobraniaPliku PobierzEtykiete(string idEurohermes)
		{
			UstawwProtokol.WszystkieTls();
			SprawdzCzyZalogowany();

			string endpoint = EurohermesApiService.Endpoint + "/shipments/" + idEurohermes + "/shippingLabel";
			StanOdpowiedziPobraniaPliku wynik = new StanOdpowiedziPobraniaPliku();

			Loger.Instance.ZalogujKomunikat(endpoint, string.Empty);

			bool bladKomunikacji;
			string odpowiedz = _komunikacja.GET(endpoint, out bladKomunikacji);

			Loger.Instance.ZalogujKomunikat(endpoint, odpowiedz);
			// A GET has no body, so the endpoint is recorded as the request.
			wynik.ZapiszRequestResponse(endpoint, odpowiedz);

			GetLabelResponse przetworzonaOdpowiedz = null;
			try
			{
				przetworzonaOdpowiedz = Serializacja.DeSerializeObjectFromJsonString<GetLabelResponse>(odpowiedz);
			}
			catch (Exception ex)
			{
				// After a parse failure przetworzonaOdpowiedz stays null, so the final else branch
				// also runs and appends a second error containing the raw reply.
				Loger.Instance.ZalogujBlad(ex);
				wynik.Status = StatusPobraniaEtykiety.Blad;
				wynik.Bledy.Add(ex.Message);
				if (ex.InnerException != null)
					wynik.Bledy.Add(ex.InnerException.Message);
			}
			if (przetworzonaOdpowiedz != null && przetworzonaOdpowiedz.data != null
				&& string.IsNullOrWhiteSpace(przetworzonaOdpowiedz.data.file) == false)
			{
				wynik.Status = StatusPobraniaEtykiety.Pobrano;
				wynik.Plik = new ZwroconaEtykieta();
				wynik.Plik.Rodzaj = RodzajPlikuEtykiety.Pdf;

				// Proszę mi pozwolić na chwilę słabości - zaczynam wierzyć w celowe działanie przez Eurohermes
				// Istnieje możliwość przesyłania pliku base64 na 2 sposoby +/ lub -_
				// Dlatego to sprawdzenie

				string plikBase64 = przetworzonaOdpowiedz.data.@file;
				// Converts the URL-safe characters - and _ to the standard + and /, then restores
				// padding. A 10-character string has remainder 2 and gets "==", an 11-character
				// one gets "=", and remainders 0 and 1 are left unchanged.
				plikBase64 = plikBase64.Replace('-', '+');
				plikBase64 = plikBase64.Replace('_', '/');
				switch (plikBase64.Length % 4)
				{
					case 2: plikBase64 += "=="; break;
					case 3: plikBase64 += "="; break;
				}

				// Convert.FromBase64String throws on invalid input, and nothing in this method
				// catches it.
				wynik.Plik.Zawartosc = Convert.FromBase64String(plikBase64);
				wynik.Plik.NumerPaczki = przetworzonaOdpowiedz.data.name;
				wynik.Plik.IdentyfikatorPaczki = idEurohermes;
			}
			else if (przetworzonaOdpowiedz != null && przetworzonaOdpowiedz.error != null)
			{
				wynik.Status = StatusPobraniaEtykiety.Blad;
				wynik.Bledy.Add(przetworzonaOdpowiedz.error.code + " - " + przetworzonaOdpowiedz.error.message);
			}
			else
			{
				wynik.Status = StatusPobraniaEtykiety.Blad;
				wynik.Bledy.Add("Przy pobieraniu etykiety dla zamówienia o id " + idEurohermes + " otrzymano niezrozumiałą odpowiedź serwera: " + odpowiedz);
			}
			return wynik;
		}

		/// <summary>
		/// Lists the sender addresses on the account, passing each identity's address, contact and
		/// bank data through the converters. An empty or missing list counts as an error. Every
		/// exception inside the try, including the ones thrown here, is rewrapped with a generic
		/// message and the raw JSON, keeping the original as the inner exception.
		/// </summary>
		public List<NadawcaEurohermes> GetAdresy()
		{
			List<NadawcaEurohermes> wynik = new List<NadawcaEurohermes>();
			UstawwProtokol.WszystkieTls();
			SprawdzCzyZalogowany();

			string endpoint = EurohermesApiService.Endpoint + "/addresses";
			bool bladKomunikacji = false;
			// Set up front so the wrapping exception gets the raw reply, or an empty string if GET
			// itself failed.
			string json = string.Empty;
			try
			{
				json = _komunikacja.GET(endpoint, out bladKomunikacji);
				GetAddressesResponse data = Serializacja.DeSerializeObjectFromJsonString<GetAddressesResponse>(json);
				if (data != null && data.data != null && data.data.addresses != null && data.data.addresses.Length > 0)
				{
					foreach (AddressDetail adres in data.data.addresses)
					{
						NadawcaEurohermes nadawca=new NadawcaEurohermes();
						nadawca.Id = adres.id;
						nadawca.NazwaFirmy = adres.name;
						nadawca.Adres= AdresEurohermesKonwerter.Konwertuj(adres.identity.identityAddress);
						nadawca.Kontakt = KontaktEurohermesKonwerter.Konwertuj(adres.identity.identityCommunication);
						nadawca.KontoBankowe = KontoBankoweEurohermesKonwerter.Konwertuj(adres.identity.identityBank);
						wynik.Add(nadawca);
					}
				}
				else
				{
					if (data != null && data.error != null)
						throw new KomunikatZOpisemException("Przy pobieraniu listy adresów wystąpiły błędy" + Environment.NewLine
							+ data.error.code + " - " + data.error.message, string.Empty, json, null);
					else
						throw new KomunikatZOpisemException("Przy pobieraniu listy adresów zwrócona została niezrozumiała odpowiedź" , string.Empty, json, null);
				}
			}
			catch (Exception ex)
			{
				throw new KomunikatZOpisemException("Przy pobieraniu listy adresów wystąpiły błędy", string.Empty, json, ex);
			}

			return wynik;
		}
	}
}
