/*
 * A view model lets a user pick a carrier account, list its shipping records from local history,
 * and act on them through that account's API. Account settings and the stored packaging dictionary
 * are read from the current profile. Selecting an account builds the export and API service
 * objects, which stay null until then. Manifest preparation, cancellation, dictionary download and
 * label printing all go through the API service. Changes to the stored closure state or to the
 * list rows are made only after the remote call succeeds.
 */
using DorvaTor.External.Schenker;
using DorvaTor.Model.COMON;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.Model.UZYTKOWNICY;
using DorvaTor.Model.WYDRUKI;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.OPAKOWANIA.INTERFEJSY;
using DorvaTor.ModelSTD.OPAKOWANIA.RODZAJ;
using DorvaTor.ModelSTD.POWIADOMIENIA;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.SCHENKER;
using DorvaTor.ModelSTD.PRZEWOZNIK.SCHENKER.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BLEDY;
using DorvaTor.View.PRZEWOZNIK.COMON;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace DorvaTor.View.PRZEWOZNIK.SCHENKER.VIEWMODEL
{
	public class ListySchenkerViewModel : ModulKurieraViewModelBase
	{
		#region Pola prywatne
		/// <summary>
		/// Also handed to the base constructor, twice, as two of its dependencies.
		/// </summary>
		private readonly Historia _historia;
		#endregion
		/// <summary>
		/// Account set for the current profile; reloaded by OdswiezKonta after the accounts window
		/// closes.
		/// </summary>
		private KontaSchenker _ustawienia;
		/// <summary>
		/// Print settings read from file; reloaded only when the print settings window reports a
		/// save.
		/// </summary>
		private UstawieniaWydrukuSchenker _ustWydruku;
		/// <summary>
		/// Export and API services bound to one account: rebuilt each time WybranoKontoExecute
		/// runs, and set to null when no account is selected.
		/// </summary>
		private SchenkerEksportService _usluga;
		private SchenkerApiService _uslugaApi;
		private readonly IWyborOpakowan _wyborOpakowan;
		private readonly IBazaUstawienPlikowych _bazaUstawienPlikowych;
		private readonly IHistoriaSchenker _historiaCore;
		/// <summary>
		/// Handed to the API service only when WybranoKontoExecute builds it, so a newly downloaded
		/// dictionary reaches that service only after the method runs again.
		/// </summary>
		private ZapisaneOpakowaniaSchenker _zapisaneOpakowania;
		private readonly MapowanieRodzajuOpakowaniaService _mapowaniaRodzajuPaczek;
		public ListySchenkerViewModel(
			Historia historia,
			FiltryAplikacji filtry,
			IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow,
			IMessageBoxService messageService,
			IWindowService windowService,
			IZapisywanieDanychListu zapisywarkaDanychListu,
			IPowiadomieniaService powiadomienia,
			IHistoriaSlownikKrajow slownikKrajow,
			IWyborOpakowan wyborOpakowan,
			IBazaUstawien bazaUstawien,
			IBazaUstawienPlikowych bazaUstawienPlikowych,
			IHistoriaSchenker historiaCore,
			MapowanieRodzajuOpakowaniaService mapowaniaRodzajuPaczek)
			: base(messageService, windowService, historia, wyszukiwarkaKontrahentow, zapisywarkaDanychListu, powiadomienia, historia, slownikKrajow)
		{
			// Must exist before WybranoKontoExecute runs below, because that method clears it.
			WyswietloneListy = new ObservableCollection<WyswietlanyListSchenker>();
			_historia = historia;
			_wyborOpakowan = wyborOpakowan;
			_bazaUstawienPlikowych = bazaUstawienPlikowych;
			_historiaCore = historiaCore;
			_mapowaniaRodzajuPaczek = mapowaniaRodzajuPaczek;
			Filtry = filtry;
			_ustawienia = PobierzKonta();
			DostepneKonta = new ObservableCollection<KontoSchenker>(_ustawienia.Konta);
			// Null when no account is marked as default; the services are then left unbuilt.
			WybraneKonto = DostepneKonta.FirstOrDefault(x => x.CzyDomyslne);
			_zapisaneOpakowania = bazaUstawien.PobierzUstawienieAktualnegoProfilu<ZapisaneOpakowaniaSchenker>(RodzajUstawienia.SchenkerOpakowania);

			// Depends on _zapisaneOpakowania being loaded above, since building the API service
			// reads its Opakowania.
			if (WybraneKonto != null && CanWybranoKontoExecute()) WybranoKontoExecute();
			FiltrPobierania = new ObservableCollection<string> { Wszystkie, BezManifestu };
			_ustWydruku = _bazaUstawienPlikowych.ZPliku<UstawieniaWydrukuSchenker>(UstawieniaWydrukuSchenker.NAZWA_PLIKU);
			// Default range is the last 30 days up to today; the stored filter choice is applied
			// afterwards and runs last.
			DataOd = DateTime.Today.AddDays(-30);
			DataDo = DateTime.Today;
			PrzypiszWszystkieFiltryDat();
			ZmienUstawienieDatyExecute(Filtry.SchenkerWybranyFiltrDaty);

		}

		private bool _czySrodowiskoTestowe;
		public bool CzySrodowiskoTestowe
		{
			get => _czySrodowiskoTestowe;
			set
			{
				if (_czySrodowiskoTestowe == value) return;
				_czySrodowiskoTestowe = value;
				OnPropertyChanged(nameof(CzySrodowiskoTestowe));
			}
		}

		private ObservableCollection<KontoSchenker> _dostepneKonta;
		public ObservableCollection<KontoSchenker> DostepneKonta
		{
			get => _dostepneKonta;
			set
			{
				if (Equals(_dostepneKonta, value)) return;
				_dostepneKonta = value;
				OnPropertyChanged(nameof(OtowrzUstawieniaDostepu));
				OnPropertyChanged(nameof(DostepneKonta));
			}
		}

		private KontoSchenker _wybraneKonto;
		public KontoSchenker WybraneKonto
		{
			get => _wybraneKonto;
			set
			{
				if (Equals(_wybraneKonto, value)) return;
				_wybraneKonto = value;

				// Command getters return a new RelayCommand each time, so raising their names
				// makes bound controls fetch a command whose can-execute sees the new account.
				OnPropertyChanged(nameof(WybranoKonto));
				OnPropertyChanged(nameof(OtowrzUstawieniaDostepu));
				OnPropertyChanged(nameof(PobierzListy));
				OnPropertyChanged(nameof(PrzygotujListReczny));
				OnPropertyChanged(nameof(WybraneKonto));
			}
		}

		private ObservableCollection<WyswietlanyListSchenker> _wyswietloneListy;
		public ObservableCollection<WyswietlanyListSchenker> WyswietloneListy
		{
			get => _wyswietloneListy;
			// Replaced only by PobierzListyExecute; the notifications refresh the commands that
			// read the collection.
			private set
			{
				if (Equals(_wyswietloneListy, value)) return;
				_wyswietloneListy = value;
				OnPropertyChanged(nameof(WybranoKonto));
				OnPropertyChanged(nameof(PobierzListy));
				OnPropertyChanged(nameof(WydrukujListy));
				OnPropertyChanged(nameof(PrzygotujManifest));
				OnPropertyChanged(nameof(AnulujList));
				OnPropertyChanged(nameof(WyswietloneListy));
			}
		}

		private WyswietlanyListSchenker _wybranyList;
		public WyswietlanyListSchenker WybranyList
		{
			get => _wybranyList;
			set
			{
				if (Equals(_wybranyList, value)) return;
				_wybranyList = value;
				// Refreshes the commands whose can-execute checks WybranyList.
				OnPropertyChanged(nameof(WydrukujEtykieteDoZaznaczonegoListu));
				OnPropertyChanged(nameof(WydrukujPonownieManifest));
				OnPropertyChanged(nameof(AnulujList));
				OnPropertyChanged(nameof(WybranyList));
			}
		}
		public ICommand WybranoKonto
		{
			get
			{
				return new RelayCommand(WybranoKontoExecute, CanWybranoKontoExecute);
			}
		}
		public bool CanWybranoKontoExecute()
		{
			return WybraneKonto != null;
		}
		public void WybranoKontoExecute()
		{
			// Rows from the previous account are cleared before its services are replaced.
			WyswietloneListy.Clear();
			if (WybraneKonto == null)
			{
				_usluga = null;
				_uslugaApi = null;
				return;
			}
			_usluga = new SchenkerEksportService(WybraneKonto, ZapisywarkaDanychListu, _wyborOpakowan, BazaUstawien, _bazaUstawienPlikowych, MessageService, WindowService, _historia, SlownikPaczek, WyszukiwarkaKontrahentow, SlownikKrajow, _mapowaniaRodzajuPaczek);
			_uslugaApi = new SchenkerApiService(WybraneKonto, _zapisaneOpakowania.Opakowania);
		}

		public ICommand OtworzUstawieniaWydruku
		{
			get
			{
				return new RelayCommand(OtworzUstawieniaWydrukuExecute, () => true);
			}
		}
		public void OtworzUstawieniaWydrukuExecute()
		{
			KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.SchenkerUstawieniaWydruku);
			UstawieniaWydrukuSchenkerViewModel vm = new UstawieniaWydrukuSchenkerViewModel(_bazaUstawienPlikowych);
			WindowService.ShowWindow(vm, $"Schenker - wydruki");
			// If the window closes without a save, the settings already in memory are kept.
			if (vm.CzyZapisany) _ustWydruku = _bazaUstawienPlikowych.ZPliku<UstawieniaWydrukuSchenker>(UstawieniaWydrukuSchenker.NAZWA_PLIKU);

		}
		public ICommand OtowrzUstawieniaDostepu
		{
			get
			{
				return new RelayCommand(OtowrzUstawieniaDostepuExecute, () => true);
			}
		}
		public void OtowrzUstawieniaDostepuExecute()
		{
			KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.SchenkerUstawieniaWydruku);
			KontaSchenkerViewModel vm = new KontaSchenkerViewModel(BazaUstawien, MessageService);
			WindowService.ShowWindow(vm, $"Schenker - konta");
			// Runs however the window was closed, so edits and deletions made there are always
			// picked up.
			OdswiezKonta();
		}

		public ICommand PobierzListy
		{
			get => new RelayCommand(PobierzListyExecute, CanPobierzListyExecute);
		}

		private bool CanPobierzListyExecute()
		{
			// Needs a working history connection and a selected account; a null history counts as
			// no connection.
			return (_historia?.CzyPolaczeniePrawidlowe ?? false) && WybraneKonto != null;
		}
		private void PobierzListyExecute()
		{
			WyswietloneListy.Clear();
			// The first argument is true when the chosen download filter equals BezManifestu.
			var listy = _historiaCore.GetListySchenker(Filtry.SchenkerWybranyFiltrPobierania == BezManifestu, DataOd, DataDo, WybraneKonto.Id);
			// On an empty result the cleared collection stays in place; otherwise a new collection
			// replaces it through the private setter.
			if (listy.Any()) WyswietloneListy = listy.ToObservableCollection();
		}
		public ICommand WydrukujListy
		{
			get
			{
				return new RelayCommand(WydrukujListyExecute, () => true);
			}
		}
		private void WydrukujListyExecute()
		{
			var zaznaczone = WyswietloneListy.Where(x => x.Zaznaczony).ToList();
			if (!zaznaczone.Any())
			{
				MessageService.Show("Nie zaznaczono żadnych pozycji do wydruku", "Drukowanie LP", MessageBoxButton.OK, MessageBoxImage.Hand);
				return;
			}
			// Each selected row prints on its own, so a failure is logged and shown and the loop
			// moves to the next row.
			foreach (WyswietlanyListSchenker list in zaznaczone)
			{
				try
				{
					DrukujPojedynczaEtykiete(list);
				}
				catch (Exception ex)
				{
					Loger.Instance.ZalogujBlad(ex);
					WyswietlenieBleduService.Wyswietl(ex);
				}
			}

		}

		public ICommand WydrukujEtykieteDoZaznaczonegoListu
		{
			get => new RelayCommand(WydrukujEtykieteDoZaznaczonegoListuExecute, CanWydrukujEtykieteDoZaznaczonegoListuExecute);
		}

		private bool CanWydrukujEtykieteDoZaznaczonegoListuExecute()
		{
			return WybranyList != null;
		}

		private void WydrukujEtykieteDoZaznaczonegoListuExecute()
		{
			DrukujPojedynczaEtykiete(WybranyList);
		}

		public ICommand PrzygotujManifest
		{
			get
			{
				return new RelayCommand(PrzygotujManifestExecute, () => true);
			}
		}
		public void PrzygotujManifestExecute()
		{
			var listy = WyswietloneListy.Where(lp => lp.Zaznaczony).ToList();
			// A non-blank NumerZamkniecia marks a row that already has a manifest. For example,
			// with 3 rows selected and 1 of them closed, the question shows (1); Yes sends all 3,
			// and any other answer sends none.
			var istniejaceZamkniecia = listy.Where(z => !string.IsNullOrWhiteSpace(z.NumerZamkniecia)).ToList();
			if (istniejaceZamkniecia.Any())
			{
				if (MessageService.ShowQuestion($"Zaznaczono pozycje ({istniejaceZamkniecia.Count}) do których był już generowany manifest. Kontynuować?", "Manifest")
				== MessageBoxResult.Yes) PrzygotujWydrukDpp(listy);
				return;
			}
			PrzygotujWydrukDpp(listy);
		}

		private void PrzygotujWydrukDpp(List<WyswietlanyListSchenker> listy)
		{
			// Rows of these two product types are dropped. For example, with 5 selected of which 2
			// are SYSTEM, 3 rows go on; if all are dropped, the empty-list message ends the call.
			var zdnowe = listy.Where(x => x.TypProduktu == TypProduktuSchenker.SYSTEM || x.TypProduktu == TypProduktuSchenker.PREMIUMSYSTEM).ToList();
			if (zdnowe.Any())
			{
				zdnowe.ForEach(x => listy.Remove(x));
				MessageService.ShowInformation($"Zaznaczono ({zdnowe.Count}) listów SYSTEM / SYSTEM PREMIUM, usunięto te pozycje z listy przesyłek do załączenia na dokumencie ZDN", "Wydruk ZDN");
			}
			if (!listy.Any())
			{
				MessageService.ShowInformation("Brak listów do przygotowania manifestu.", "Manifest");
				return;
			}
			// Taken once before the API call, so the database and every row get the same closure
			// time.
			var dataZamkniecia = DateTime.Now;
			List<string> numeryListow = listy.Select(x => x.NumerListu).ToList();
			var wynik = _uslugaApi.PrzygotujManifest(numeryListow);
			// On rejection nothing is printed or saved, and the comment and error lines from the
			// response are joined into one message.
			if (!wynik.CzySukces)
			{
				WyswietlenieBleduService.Wyswietl(new KomunikatZOpisemException("System DB Schenker odrzucił przygotowanie manifestu." + Environment.NewLine +
									"Komentarz: " + wynik.Komentarz + Environment.NewLine +
									Laczenie.ZlaczStringi(wynik.Bledy, Environment.NewLine), wynik));
				return;
			}
			// Invariant culture keeps the stored closure number independent of the user's regional
			// settings.
			string numerZamkniecia = wynik.NumerZdn.ToString(CultureInfo.InvariantCulture);

			// The document is printed before the closure is saved. A print that fails still lets
			// the records be marked as closed, and the reprint command can
			// fetch it again later.
			try
			{
				DrukujManifest(numerZamkniecia);
			}
			catch (Exception ex)
			{
				Loger.Instance.ZalogujBlad(ex);
				WyswietlenieBleduService.Wyswietl(ex);
			}

			List<int> idRekordow = listy.Select(x => x.ID).ToList();
			// The history records are updated first; the rows in memory are then updated to match
			// without a reload.
			_historia.SetStatusZamkniecia(idRekordow, dataZamkniecia, numerZamkniecia);
			foreach (WyswietlanyListSchenker list in listy) list.SetZamkniecie(numerZamkniecia, dataZamkniecia);
			Powiadomienia.DodajNowePrzygotowanieManifestu(idRekordow, AdminPrefs.Instance.GetIdZalogowanego());
		}
		public ICommand WydrukujPonownieManifest
		{
			get
			{
				// Only rows with a closure number can be reprinted.
				return new RelayCommand(WydrukujPonownieManifestExecute, () => WybranyList != null && !string.IsNullOrEmpty(WybranyList.NumerZamkniecia));
			}
		}

		private void WydrukujPonownieManifestExecute()
		{
			DrukujManifest(WybranyList.NumerZamkniecia);
		}

		public ICommand AnulujList
		{
			get
			{
				return new RelayCommand(AnulujListExecute, () => WybranyList != null);
			}
		}

		public void AnulujListExecute()
		{
			KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.SchenkerUsuniecieListu);

			// Any answer other than Yes ends the call with no remote request.
			if (MessageService.ShowQuestion("Czy zgłosić usunięcie listu?", "Usuwanie") != MessageBoxResult.Yes) return;
			try
			{
				var wynik = _uslugaApi.AnulujList(WybranyList.NumerListu);

				if (!wynik.CzySukces)
				{
					WyswietlenieBleduService.Wyswietl(new KomunikatZOpisemException("Serwer DB Schenker odrzucił anulowanie listu", wynik));
					return;
				}
				// The local record is deleted only after the API confirms the cancellation, so a
				// rejected request leaves history and the list untouched.
				_historia.UsunList(WybranyList.ID, AdminPrefs.Instance.GetIdZalogowanego());
				WyswietloneListy.Remove(WybranyList);
			}
			catch (Exception ex)
			{
				Loger.Instance.ZalogujBlad(ex);
				WyswietlenieBleduService.Wyswietl(ex);

			}
		}
		public ICommand PobierzSlownikOpakowan
		{
			get
			{
				return new RelayCommand(PobierzSlownikOpakowanExecute, () => true);
			}
		}

		public void PobierzSlownikOpakowanExecute()
		{
			KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.SchenkerPobranieSlownikaOpakowan);
			try
			{
				var list = _uslugaApi.GetOpakowania();
				// A null or empty reply leaves both the stored settings and the field unchanged.
				if (list == null || !list.Any())
				{
					MessageService.ShowError("Nie udało się pobrać słownika opakowań z serwera  DB Schenker", "Opakowania");
					return;

				}

				var zapisane = new ZapisaneOpakowaniaSchenker();
				zapisane.Opakowania = list;

				// Saved to the profile first; the field is replaced only if saving did not throw.
				BazaUstawien.AktualizujUstawieniaAktualnegoProfilu(RodzajUstawienia.SchenkerOpakowania, SerializacjaXml.SerializeObjectToString(zapisane));
				_zapisaneOpakowania = zapisane;

				MessageService.ShowInformation($"Zakończono pobieranie opakowań. Pobrano: {list.Count}", "Opakowania");
			}
			catch (Exception ex)
			{
				Loger.Instance.ZalogujBlad(ex);
				WyswietlenieBleduService.Wyswietl(ex);
			}
		}
		public ICommand PrzygotujListReczny
		{
			get => new RelayCommand(PrzygotujListRecznyExecute, () => WybraneKonto != null);
		}
		public void PrzygotujListRecznyExecute()
		{
			KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.SchenkerDodanieRecznego);

			ListSchenker list = new ListSchenker();

			list.ZapiszDaneRecznego(WybraneKonto);
			list.MetodaEksportu = MetodaEksportuEnum.SchenkerSystem;
			list.TypProduktu = TypyProduktowSchenkerHelper.Get(list.MetodaEksportu).FirstOrDefault();
			// Relative to midnight today: pickup is tomorrow 08:00–15:00, and delivery runs from
			// 08:00 three days ahead to 15:00 four days ahead.
			list.OdbiorOd = DateTime.Today.AddDays(1).AddHours(8);
			list.OdbiorDo = DateTime.Today.AddDays(1).AddHours(15);
			list.DoreczenieOd = list.OdbiorOd.AddDays(2);
			list.DoreczenieDo = list.OdbiorDo.AddDays(3);
			list.Nadawca = WybraneKonto.DaneNadawcy.KlonujSerializujac();
			// Uses the account's separate payer data when InnyPlatnik is set, otherwise the sender
			// data.
			list.Platnik = (WybraneKonto.InnyPlatnik ? WybraneKonto.DanePlatnika : WybraneKonto.DaneNadawcy).KlonujSerializujac();
			_usluga.ZapiszList(list, list.MetodaEksportu, true);
		}

		private void OdswiezKonta()
		{
			// The Id is remembered because the reload creates new account objects. If that Id is
			// no longer present, the selection becomes null.
			string idWybranegoKonta = WybraneKonto?.Id ?? string.Empty;
			_ustawienia = PobierzKonta();
			DostepneKonta = new ObservableCollection<KontoSchenker>(_ustawienia.Konta);
			// The setter only raises notifications; the services are rebuilt only when
			// WybranoKontoExecute runs.
			if (!string.IsNullOrWhiteSpace(idWybranegoKonta)) WybraneKonto = DostepneKonta.FirstOrDefault(x => x.Id == idWybranegoKonta);
		}
		private KontaSchenker PobierzKonta()
		{
			return BazaUstawien.PobierzUstawienieAktualnegoProfilu<KontaSchenker>(RodzajUstawienia.SchenkerKonta);
		}

		private void DrukujManifest(string numer)
		{
			var odp = _uslugaApi.PobierzManifest(numer);
			// Any status other than Pobrano shows an error and nothing is printed.
			if (odp.Status != StatusPobraniaEtykiety.Pobrano)
			{
				WyswietlenieBleduService.Wyswietl(new KomunikatZOpisemException("Nie udało się pobrać dokumentu z manifestem z serwera DB Schenker", odp));
				return;
			}

			// The printer choice and the send-to-printer flag come from the print settings held in
			// _ustWydruku.
			WydrukiServiceFactory.GetDlaPP2(AdminPrefs.Instance).Wydrukuj(odp.Plik, _ustWydruku.WysylajDppDoDrukarki, _ustWydruku.NazwaDrukarkiDpp);

		}
		private void DrukujPojedynczaEtykiete(WyswietlanyListSchenker list)
		{
			// A new printing service is built for each label, with the current print settings and
			// API service.
			DrukowanieSchenkerService drukowanieSchenkerService = new DrukowanieSchenkerService(_ustWydruku, ZapisywarkaDanychListu, _uslugaApi);

			drukowanieSchenkerService.DrukujPoPobraniu = true;
			drukowanieSchenkerService.DrukujDoListu(list.ID, list.NumerListu, list.TypProduktu);
		}
	}
}
