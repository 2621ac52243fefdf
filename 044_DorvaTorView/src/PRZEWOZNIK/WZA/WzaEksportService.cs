/*
 * Submits a shipment list to the Allegro shipping API, lets the user correct or decide what to do
 * when it fails, then records it in the local history and fetches and prints its label. The public
 * wrapper builds the list from an exportable source and passes it to the main ZapiszList.
 * ZapiszList submits the list, polls its status and loops over a form and action dialogs until the
 * list gets a number, is cancelled, or is saved without one. WykonajKrok carries out each chosen
 * action. The list and one StanPrzygotowaniaListu are shared through this flow: the state collects
 * errors and request/response logs and ends up holding the list's ids.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using DorvaTor.View.PRZEWOZNIK.WZA.VIEWMODEL;

using DorvaTor.View.COMMON.BLEDY;

using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.COMMON;

using DorvaTor.ModelSTD.OPAKOWANIA.INTERFEJSY;
using DorvaTor.ModelSTD.OPAKOWANIA.RODZAJ;

using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA.INTERFEJSY;

using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;

using DorvaTor.ModelSTD.WYJATKI;

using DorvaTor.Model.ALLEGRO.OPERACJE;

using DorvaTor.Model.COMON;
using DorvaTor.Model.HISTORIA;

using DorvaTor.Model.INTERFEJSY;

using DorvaTor.Model.PRZEWOZNIK.COMMON;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.Model.PRZEWOZNIK.INTERFEJSY;
using DorvaTor.Model.SLOWNIKI;

using DorvaTor.External.Allegro;

using DorvaTor.Model.WYDRUKI;
using DorvaTor.ModelSTD.COMMON.ENUMS;

namespace DorvaTor.View.PRZEWOZNIK.WZA
{
	public class WzaEksportService
	{
		private readonly Historia _historia;
		/// <summary>
		/// Built in the constructor from the same Historia; it supplies the account that
		/// WzaApiFactory uses to create the API client.
		/// </summary>
		private readonly HistoriaAllegro _historiaAllegro;
		/// <summary>
		/// Used only for lists that already have a database ID, to delete them or update their
		/// creation state and parcel data.
		/// </summary>
		private readonly IHistoriaWza _historiaCore;

		/// <summary>
		/// Supplies the label format and whether, and on which printer, a fetched label is printed.
		/// </summary>
		private readonly UstawieniaWydrukuWza _ustWydruku;

		private readonly IWindowService _windowService;
		private readonly IMessageBoxService _messageService;
		private readonly IBazaUstawienPlikowych _bazaUstawienPlikowych;
		private readonly IWyszukiwarkaKontrahentowWZrodlach _wyszukiwarkaKontrahentow;
		private readonly IZapisywanieDanychListu _zapisywarka;
		private readonly IWyborOpakowan _wyborOpakowan;
		private readonly IBazaUstawien _bazaUstawien;
		private readonly MapowanieRodzajuOpakowaniaService _mapowanieRodzajuPaczek;

		public WzaEksportService(Historia historia, UstawieniaWydrukuWza ustWydruku,
			IWindowService windowService, IMessageBoxService messageService, IBazaUstawienPlikowych bazaUstawienPlikowych,
			IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow, IZapisywanieDanychListu zapisywarka,
			IWyborOpakowan wyborOpakowan, IBazaUstawien bazaUstawien, IHistoriaWza historiaCore,
			MapowanieRodzajuOpakowaniaService mapowanieRodzajuPaczek)
		{
			_historia = historia;

			_ustWydruku = ustWydruku;

			_windowService = windowService;
			_messageService = messageService;
			_bazaUstawienPlikowych = bazaUstawienPlikowych;
			_wyszukiwarkaKontrahentow =  wyszukiwarkaKontrahentow;
			_historiaAllegro = new HistoriaAllegro(historia);
			_zapisywarka = zapisywarka;
			_wyborOpakowan = wyborOpakowan;
			_bazaUstawien = bazaUstawien;
			_historiaCore = historiaCore;
			_mapowanieRodzajuPaczek = mapowanieRodzajuPaczek;
		}

		#region Użyteczne metody

		/// <summary>
		/// Returns true when the main flow ends with PrzygotowanoList or
		/// ZarejestrowanoListBrakNumeru. In that case it stamps the number, operator id and history
		/// id onto the list and hands its history record back to the source object. A list saved
		/// without a number therefore also counts as success.
		/// </summary>
		public bool ZapiszList(IEksportowalny doEksportu, bool czyEdycja, KontoWza wybraneKonto, MetodaEksportuEnum metoda)
		{
			var list = (ListWza)doEksportu.GetList(metoda, wybraneKonto, _bazaUstawienPlikowych);
			list.ZapiszDaneZrodla(doEksportu.GetDaneObiektuEksportowalnego(), wybraneKonto);
			var stan = ZapiszList(list, czyEdycja, doEksportu.CzyDokumentZbiorczy(), wybraneKonto);
			if (stan?.Status == StatusPrzygotowaniaListu.PrzygotowanoList || stan?.Status == StatusPrzygotowaniaListu.ZarejestrowanoListBrakNumeru)
			{
				var slownikKrajow = IHistoriaSlownikKrajowFactory.GetSlownikDoWstawieniaNadania(_historia);
				list.SetNadanie(stan.NumerListu, DateTime.Now);
				list.IdAllegro = stan.IdListuOperator;
				list.ID = stan.IdListuHistoria;
				doEksportu.SetNadanie(list.GetRekordHistorii(slownikKrajow));
				return true;
			}
			return false;
		}


		/// <summary>
		/// Wybiera metodę Allegro do utworzenia nowego listu i w przypadku niepowodzenia pyta użytkownika co zrobić z listem
		/// </summary>
		/// <returns>Stan przygotowania listu</returns>
		public StanPrzygotowaniaListu ZapiszList(ListWza list, bool czyEdycja, bool czyDoZbioruDokumentow, KontoWza wybraneKonto)
		{
			StanPrzygotowaniaListu stan = null;
			double szerokosc = 0;
			// The WzaAllegro method gets every service of the account, and other methods get only
			// the contracts AllegroHelpers matches to that method. The form offers these choices.
			var uslugiDostawDlaMetody = list.MetodaEksportu == MetodaEksportuEnum.WzaAllegro ? wybraneKonto.DostepneUslugi : AllegroHelpers.GetUmowyDlaMetody(list.MetodaEksportu, wybraneKonto.DostepneUslugi);
			// The client is chosen per account: the Allegro account taken from history and the
			// account's new-API flag.
			IWzaApi api = WzaApiFactory.Get(_historiaAllegro.PobierzKonto(wybraneKonto.IdKontaAllegro), _historiaAllegro, wybraneKonto.CzyNoweAPI);
			var zasilenieFormularza = new ZasilenieFomularzaListu
			{
				Stan = stan,
				SlownikPaczek = _historia,
				WyszukiwarkaKontrahentow = _wyszukiwarkaKontrahentow
			};
			// In edit mode the user sees the form before anything is sent. Skipping it returns
			// AnulowanePrzezUzytkownika and makes no API call.
			if (czyEdycja)
			{
				var vm = new FormularzListuWzaViewModel(list, false, string.Empty, _historia, null, _windowService, _messageService,
					_wyszukiwarkaKontrahentow, _wyborOpakowan, AdminPrefs.Instance.FunkcjeWWersjach, _bazaUstawien,
					uslugiDostawDlaMetody, _mapowanieRodzajuPaczek, wybraneKonto.CzyNoweAPI);
				var nazwaFormularza = NazwaFormularza.Get(list.MetodaEksportu, wybraneKonto);
				// The width starts at 0, so the first form opens 880 wide. Later forms reuse the
				// width ShowWindowResize returns, so a resized window keeps its size across
				// retries.
				if (szerokosc == 0)
				{
					szerokosc = 880;
				}
				szerokosc = _windowService.ShowWindowResize(vm, nazwaFormularza, szerokosc);
				if (vm.CzyPominiety)
				{
					return new StanPrzygotowaniaListu { Status = StatusPrzygotowaniaListu.AnulowanePrzezUzytkownika };
				}
			}

			// Submits using the account's wait time, retry count and phone-cleanup flag, then
			// checks the result by the list's Guid. The check's request/response and operator id
			// are copied onto stan, so its log covers this stage too.
			stan = api.ZapiszListZOczekiwaniem(list, wybraneKonto.CzasOczekiwania, wybraneKonto.LiczbaProb, wybraneKonto.CzyOczyszczacNumerTelefonu);
			var stanWzy = api.SprawdzCzyJestJuzList(list.Guid);           	// informacja o zapisie szczegółów odpowiedzi jest przechowywana w stanie  w zależności od etapu !!!
			stan.ZapiszRequestResponse(stanWzy.Request, stanWzy.Response);           	// informacja o zapisie szczegółów odpowiedzi jest przechowywana w stanie  w zależności od etapu !!!
			stan.IdListuOperator = stanWzy.IdListuAllegro;
			list.ZaktualizujStan(stanWzy);

			// A list still being created gets one extra wait. This is the account's wait time,
			// shortened to the server's SprobujZa hint when that hint is positive and smaller. For
			// example, CzasOczekiwania 10 with SprobujZa 3 sleeps 3000 ms, while SprobujZa 0 or 15
			// sleeps 10000 ms. Thread.Sleep blocks the calling thread for that time.
			if (list.StatusAllegro == StatusListuWza.Tworzony)
			{
				var czasOczekiwania = wybraneKonto.CzasOczekiwania;
				var sprobujZa = stanWzy.SprobujZa;
				if (sprobujZa > 0 && sprobujZa < czasOczekiwania)
				{
					czasOczekiwania = sprobujZa;        			// czekaj co najwyżej zadaną liczbę sekund, a valrelio Wysyłam z Allegro mówi, że ma za wcześnie, to czekaj tyle ile mówi
				}
				System.Threading.Thread.Sleep(czasOczekiwania * 1000);              // dostposobienie do tego co tam mogą zdążyć zrobić od zapytania do odpowiedzi
				var stanPoOczekiwaniu = api.SprawdzCzyJestJuzList(list.Guid);			// informacja o zapisie szczegółów odpowiedzi jest przechowywana w stanie  w zależności od etapu !!!
				stan.ZapiszRequestResponse(stanPoOczekiwaniu.Request, stanPoOczekiwaniu.Response);         	// informacja o zapisie szczegółów odpowiedzi jest przechowywana w stanie  w zależności od etapu !!!
				stan.IdListuOperator = stanPoOczekiwaniu.IdListuAllegro;
				list.ZaktualizujStan(stanPoOczekiwaniu);
			}

			// Parcel numbers are stored, and the list counts as prepared, only when the parcel
			// details themselves report Utworzony.
			if (list.StatusAllegro == StatusListuWza.Utworzony)
			{
				var stanAllegro = api.PobierzSzczegolyPaczki(list.IdAllegro);
				stan.ZapiszRequestResponse(stanAllegro.Request, stanAllegro.Response);           	// informacja o zapisie szczegółów odpowiedzi jest przechowywana w stanie  w zależności od etapu !!!
				if (stanAllegro.Status == StatusListuWAllegroWza.Utworzony)
				{
					list.ZapiszNumeryPaczek(stanAllegro.Paczki);
					stan.Status = StatusPrzygotowaniaListu.PrzygotowanoList;
					stan.NumerListu = list.NumerListu;
				}
			}

			bool czyDalejNadawacList = stan.Status == StatusPrzygotowaniaListu.PrzygotowanoList;
			var czyPrzerywacPrzetwarzanie = false;

			// Each pass works in order. If the previous pass flagged a correctable error, it shows
			// the form with the errors and resubmits. A ZarejestrowanoListBrakNumeru state then
			// asks the user for an action, and another correctable error flags the form for the
			// next pass. Any other state ends the loop.
			while (!czyDalejNadawacList)
			{
				if (czyPrzerywacPrzetwarzanie)
				{
					var bledy = stan.Bledy.ZlaczStringi(Environment.NewLine);
					// Nie prawidłowe dane. Można coś zmodyfikować i spróbować zarejestrować przesyłkę ponownie.
					var vm = new FormularzListuWzaViewModel(list, false, bledy, _historia, stan, _windowService, _messageService,
						_wyszukiwarkaKontrahentow, _wyborOpakowan, AdminPrefs.Instance.FunkcjeWWersjach, _bazaUstawien,
						uslugiDostawDlaMetody, _mapowanieRodzajuPaczek, wybraneKonto.CzyNoweAPI);
					var nazwaFormularza = NazwaFormularza.Get(list.MetodaEksportu, wybraneKonto);
					if (szerokosc == 0)
					{
						szerokosc = 880;
					}
					szerokosc = _windowService.ShowWindowResize(vm, nazwaFormularza, szerokosc);
					if (vm.CzyPominiety)
					{
						return new StanPrzygotowaniaListu { Status = StatusPrzygotowaniaListu.AnulowanePrzezUzytkownika };
					}
					czyPrzerywacPrzetwarzanie = false;
					// Resubmitting replaces stan with a new object, so earlier errors and logs are
					// not carried over. No status poll follows here; the checks further down in
					// the loop handle the new state.
					stan = api.ZapiszListZOczekiwaniem(list, wybraneKonto.CzasOczekiwania, wybraneKonto.LiczbaProb, wybraneKonto.CzyOczyszczacNumerTelefonu);
					czyDalejNadawacList = stan.Status == StatusPrzygotowaniaListu.PrzygotowanoList;
				}
				if (stan?.Status == StatusPrzygotowaniaListu.ZarejestrowanoListBrakNumeru)
				{
					var mozliweKroki = WybierzMozliweKroki(list);

					// The dialog shows a status summary followed by the errors and preselects the
					// first available step. Errors are cleared afterwards so the next dialog shows
					// only new ones.
					var wybranaAkcja = (BrakListuCoDalejWza)_messageService.ShowWlasny(GetStatusListu(list) + Environment.NewLine + string.Concat(stan.Bledy.ZlaczStringi(Environment.NewLine)), "Przygotowanie listu", stan.GetStanKomunikacji(), mozliweKroki, mozliweKroki.FirstOrDefault());
					stan.Bledy.Clear();
					WykonajKrok(list, wybranaAkcja, ref stan, api, ref czyDalejNadawacList, ref czyPrzerywacPrzetwarzanie);
				}
				else if (stan?.CzyBladDoPoprawy() == true)
				{
					czyPrzerywacPrzetwarzanie = true;
				}
				else
				{
					czyDalejNadawacList = true;
				}
			}
			// teraz zapisać i wydrukować
			if (stan?.Status == StatusPrzygotowaniaListu.PrzygotowanoList)  //	z  Allegro przyszła odpowiedź z IdListuAllegro i numerem listu lub paczek>, 
			{
				// The list is inserted only if it has no ID yet. This must happen before
				// DrukujEtykiete, which stores the label under list.ID.
				if (list.ID == 0)
				{
					ZapiszListWBazie(list, stan);
				}

				DrukujEtykiete(list, stan, api);
			}

			return stan;
		}

		/// <summary>
		/// Both flags are reset first and then set per action. czyKoniecEksportu ends the caller's
		/// loop, and czyWyswietlicOknoEdycji makes the next pass show the form and resubmit. They
		/// map to the caller's czyDalejNadawacList and czyPrzerywacPrzetwarzanie.
		/// </summary>
		private void WykonajKrok(ListWza list, BrakListuCoDalejWza wybranaAkcja, ref StanPrzygotowaniaListu stan, IWzaApi api, ref bool czyKoniecEksportu, ref bool czyWyswietlicOknoEdycji)
		{
			czyKoniecEksportu = false;
			czyWyswietlicOknoEdycji = false;
			switch (wybranaAkcja)
			{
				case BrakListuCoDalejWza.Anuluj:
					czyKoniecEksportu = true;
					stan.Status = StatusPrzygotowaniaListu.AnulowanePrzezUzytkownika;
					break;

				// A Blad status turns into a business-logic error. It removes any saved database
				// record and resets the list for resubmission through the form. Utworzony keeps
				// the no-number state but stores the operator id, so the next dialog offers
				// PobierzDanePaczki.
				case BrakListuCoDalejWza.SprawdzStatus:
					var stanListuWAllegro = api.SprawdzCzyJestJuzList(list.Guid);           	// informacja o zapisie szczegółów odpowiedzi jest przechowywana w stanie  w zależności od etapu !!!
					stan.ZapiszRequestResponse(stanListuWAllegro.Request, stanListuWAllegro.Response);           	// informacja o zapisie szczegółów odpowiedzi jest przechowywana w stanie  w zależności od etapu !!!
					if (stanListuWAllegro.Status == StatusListuWza.Blad)
					{
						stan.Status = StatusPrzygotowaniaListu.BladLogikiBiznesowej;
						stan.Bledy.Add($"API odrzuciło przygotowanie etykiety.");
						if (stanListuWAllegro.Bledy?.Any() == true)
						{
							stan.Bledy.AddRange(stanListuWAllegro.Bledy);
						}
						if (list.ID > 0)
						{
							_zapisywarka.ZapiszKomunikaty(list.ID, stanListuWAllegro.GetStanKomunikacji());
							_historiaCore.UsunList(list.ID, AdminPrefs.Instance.GetIdZalogowanego());
						}
						list.ResetujDoPonownegoNadania();
						czyKoniecEksportu = false;
						czyWyswietlicOknoEdycji = true;
					}
					else if (stanListuWAllegro.Status == StatusListuWza.Utworzony)
					{
						stan.Status = StatusPrzygotowaniaListu.ZarejestrowanoListBrakNumeru;
						stan.IdListuOperator = stanListuWAllegro.IdListuAllegro;
						list.ZaktualizujStan(stanListuWAllegro);
						if (list.ID > 0)
						{
							_historiaCore.ZapiszStanTworzeniaListuWza(list.ID, list.StatusAllegro, list.IdAllegro, AdminPrefs.Instance.GetIdZalogowanego());
							_zapisywarka.ZapiszKomunikaty(list.ID, stanListuWAllegro.GetStanKomunikacji());
						}
					}
					else if (stanListuWAllegro.Status == StatusListuWza.Tworzony)
					{
						stan.Bledy.Add($"List nie został jeszcze przygotowany. Sugerowany czas do ponownej weryfikacji: {stanListuWAllegro.SprobujZa} s");
						stan.Status = StatusPrzygotowaniaListu.ZarejestrowanoListBrakNumeru;
					}
					else
					{
						// The status is left as it was, so with ZarejestrowanoListBrakNumeru the
						// dialog appears again with this message.
						stan.Bledy.Add($"Nieznany status tworzenia listu: {stanListuWAllegro.Status}");
					}
					break;

				case BrakListuCoDalejWza.PobierzDanePaczki:
					// Without an operator id there is nothing to query. The error is shown in the
					// next dialog and the status stays as it was.
					if (string.IsNullOrEmpty(list.IdAllegro))
					{
						stan.Bledy.Add("Brak ID z serwisu Allegro - nie można pobrać szczegółów paczki");
						break;
					}
					var stanAllegro = api.PobierzSzczegolyPaczki(list.IdAllegro);
					stan.ZapiszRequestResponse(stanAllegro.Request, stanAllegro.Response);           	// informacja o zapisie szczegółów odpowiedzi jest przechowywana w stanie  w zależności od etapu !!!
					// On errors the no-number state is kept so the user is asked again. On success
					// the list becomes prepared and the loop ends, after which ZapiszList saves it
					// and prints the label.
					if (stanAllegro.Bledy?.Any() == true)
					{
						stan.Bledy.AddRange(stanAllegro.Bledy);
						stan.Status = StatusPrzygotowaniaListu.ZarejestrowanoListBrakNumeru;
					}
					else
					{
						list.ZapiszNumeryPaczek(stanAllegro.Paczki);
						stan.NumerListu = list.NumerListu;
						stan.Status = StatusPrzygotowaniaListu.PrzygotowanoList;
						if (list.ID > 0)
						{
							_zapisywarka.ZapiszKomunikaty(list.ID, stanAllegro.GetStanKomunikacji());
							_historiaCore.ZapiszSzczegolyPaczkiWza(list.ID, stanAllegro.Paczki, AdminPrefs.Instance.GetIdZalogowanego());
						}
						czyKoniecEksportu = true;
					}
					break;

				// Saves the list without a number and ends the loop. ZapiszList then skips saving
				// and printing because the status is not PrzygotowanoList, but the public wrapper
				// still returns true.
				case BrakListuCoDalejWza.ZapiszPrzerwij:
					stan.Status = StatusPrzygotowaniaListu.ZarejestrowanoListBrakNumeru;
					if (list.ID == 0)
					{
						ZapiszListWBazie(list, stan);
					}

					czyKoniecEksportu = true;
					break;

				case BrakListuCoDalejWza.UsunList:
					// The cancellation gets its own new UUID, kept in GuidAnulowania. The list is
					// marked Anulowanie whether or not the request was accepted. Either way the
					// status stays no-number, so the user is asked again.
					var guid = AllegroHelpers.GenerujUuid();
					var stanAnulowania = api.AnulujList(list.IdAllegro, guid);
					list.GuidAnulowania = guid;
					list.StatusAllegro = StatusListuWza.Anulowanie;
					if (stanAnulowania.CzyPrzyjete)
					{
						stan.Bledy.Add("Zgłoszono anulowanie listu o id " + list.IdAllegro);
						stan.Status = StatusPrzygotowaniaListu.ZarejestrowanoListBrakNumeru;
					}
					else
					{
						stan.Status = StatusPrzygotowaniaListu.ZarejestrowanoListBrakNumeru;
						stan.Bledy.Add("Nie udało się zgłosić usunięcia listu o identyfikatorze: " + stan.IdListuOperator);
						stan.Bledy.AddRange(stanAnulowania.Bledy);
					}
					break;

				// The list is reset and the form flag set, so the next pass opens the editor and
				// submits the list as a new one.
				case BrakListuCoDalejWza.UtworzKolejny:
					// wszystko zostaje, przy okazji czyszczę identyfikatory zwrócone przez Allegro
					stan.IdListuOperator = string.Empty;
					stan.NumerListu = string.Empty;
					list.ResetujDoPonownegoNadania();
					czyWyswietlicOknoEdycji = true;
					break;
			}
		}


		/// <summary>
		/// SprawdzStatus is offered only when there is no operator id, and PobierzDanePaczki only
		/// when the id is not blank. A whitespace-only id therefore gets neither. Anuluj and
		/// UtworzKolejny are always offered. ZapiszPrzerwij is offered only when the list has no
		/// additional linked source records, null or empty.
		/// </summary>
		private List<Enum> WybierzMozliweKroki(ListWza list)
		{
			var opcje = new List<Enum>();
			if (string.IsNullOrEmpty(list.IdAllegro))
			{
				opcje.Add(BrakListuCoDalejWza.SprawdzStatus);
			}

			if (!string.IsNullOrWhiteSpace(list.IdAllegro))
			{
				opcje.Add(BrakListuCoDalejWza.PobierzDanePaczki);
			}

			opcje.Add(BrakListuCoDalejWza.Anuluj);
			opcje.Add(BrakListuCoDalejWza.UtworzKolejny);

			if (list.DodatkowoPowiazaneRekordyZrodla?.Any() != true)
			{
				opcje.Add(BrakListuCoDalejWza.ZapiszPrzerwij);
			}

			return opcje;
		}


		/// <summary>
		/// Describes the furthest stage reached: a list number, else an operator id with its
		/// status, else not yet saved. A line with the database ID is added when ID is above 0.
		/// </summary>
		private string GetStatusListu(ListWza list)
		{
			string info = string.Empty;
			if (!string.IsNullOrEmpty(list.NumerListu))
			{
				info = "List został zapisany w serwisie Allegro (" + list.IdAllegro + ") i ma przydzielony numer listu '" + list.NumerListu + "'";
			}
			else if (!string.IsNullOrEmpty(list.IdAllegro))
			{
				info = $"List został zarejestrowany w serwisie Allegro ({list.IdAllegro}) ze statusem '{list.StatusAllegro}'";
			}
			else
			{
				info = $"List jeszcze nie został zapisany w serwisie Allegro ({list.StatusAllegro})";
			}
			if (list.ID > 0)
			{
				info += Environment.NewLine + $"List zapisany w bazie ProstejPaczki ({list.ID})";
			}

			return info;
		}

		/// <summary>
		/// The label is fetched in the configured format. A Blad result shows an error dialog, and
		/// any other status apart from Pobrano does nothing.
		/// </summary>
		private void DrukujEtykiete(ListWza list, StanPrzygotowaniaListu stan, IWzaApi api)
		{
			var etykieta = api.PobierzEtykiete(list.IdAllegro, _ustWydruku.FormatEtykiety);
			if (etykieta.Status == StatusPobraniaEtykiety.Blad)
			{
				WyswietlenieBleduService.Wyswietl(new KomunikatZOpisemException($"Podczas pobierania etykiety do listu Wysyłam z Allegro wystąpiły błędy:{Environment.NewLine}{etykieta.Bledy.ZlaczStringi(Environment.NewLine)}", etykieta));
			}

			if (etykieta.Status == StatusPobraniaEtykiety.Pobrano)
			{
				// The label file is stored under list.ID before any printing. Printing also uses
				// the admin settings for saving a copy and for the print program.
				_zapisywarka.ZapiszEtykiete(list.ID, etykieta.Plik);

				if (_ustWydruku.DrukujEtykietePrzyEksporcie)
				{
					Drukowanie.WydrukujEtykietePdf(etykieta.Plik.Zawartosc, list.NumerListu, _ustWydruku.WysylajEtykieteDoDrukarki, _ustWydruku.NazwaDrukarkiEtykiet, AdminPrefs.Instance.SciezkaZapisuKopiiEtykiety, AdminPrefs.Instance.SposobZapisuKopiiEtykiety, AdminPrefs.Instance.ProgramDoWydruku);
				}
			}
		}

		/// <summary>
		/// Copies the number and operator id from stan onto the list, with the current time as the
		/// dispatch date, and inserts the list into history. The new ID is written back to both
		/// list and stan, so the public wrapper can read IdListuHistoria. The communication log is
		/// then saved under that ID.
		/// </summary>
		private void ZapiszListWBazie(ListWza list, StanPrzygotowaniaListu stan)
		{
			list.SetNadanie(stan.NumerListu, DateTime.Now);
			list.IdAllegro = stan.IdListuOperator;
			list.ID = _historia.DodajList(list);
			stan.IdListuHistoria = list.ID;
			_zapisywarka.ZapiszKomunikaty(list.ID, stan.GetStanKomunikacji());
		}
		#endregion
	}
}
