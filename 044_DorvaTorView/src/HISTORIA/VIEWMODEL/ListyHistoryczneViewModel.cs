/*
 * Backs the history panel that lists shipped parcel records. It loads rows from the Historia store
 * into RekordyHistoryczne, either by export-date range and search text or by one PMS number, and
 * lets the user act on the selected row or on the multi-selection. Most actions read
 * WybranyRekordHistorii, open a dialog or window, and write back through _historia. Every command
 * property builds a new RelayCommand on each read, so setters raise change notifications under
 * command names; this makes the view fetch the command again and re-query CanExecute. Status
 * writes end in PowiadomieniePoNadaniuStausuDoListu, which updates the grid row and adds a
 * notification.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Media;
using System.Text;
using System.Windows;
using System.Windows.Input;
using DevExpress.Xpf.Core;
using DevExpress.Xpf.Grid;
using DorvaTor.Model.Baza;
using DorvaTor.Model.COMON;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.HISTORIA.ENUMS;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.UZYTKOWNICY;
using DorvaTor.Model.ZLECENIA;
using DorvaTor.Model.ZLECENIA.MODEL;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.HISTORIA;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.POWIADOMIENIA;
using DorvaTor.ModelSTD.POWIADOMIENIA.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.SLOWNIKI;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.View.COMMON.BLEDY;
using DorvaTor.View.COMMON.OKNA;
using DorvaTor.View.HISTORIA.VIEW;
using DorvaTor.View.POBRANIA.VIEW;
using DorvaTor.View.POBRANIA.VIEWMODEL;
using DorvaTor.View.PRZEWOZNIK.STATUSY;
using DorvaTor.View.PRZEWOZNIK.STATUSY.VIEW;
using DorvaTor.View.PRZEWOZNIK.STATUSY.VIEWMODEL;
using DorvaTor.View.STATUS;
using DorvaTor.View.UWAGA;

#endregion Using Directives

namespace DorvaTor.View.HISTORIA.VIEWMODEL
{
	public class ListyHistoryczneViewModel : PanelBaseViewModel
	{
		/// <summary>
		/// Data source for every query and write in this panel; it is also passed twice to
		/// AktualizacjaStatusow and HistoriaZlecenia, filling two of their constructor parameters.
		/// </summary>
		private Historia                                 _historia;

		private BazaDanychPP                             _bazaDanychPp;

		private IMessageBoxService                       _messageService;

		private IWindowService                           _windowService;

		/// <summary>
		/// Created in the full constructor and handed only to ZapisaneEtykietyViewModel, so saved
		/// labels can be written to a file.
		/// </summary>
		private ISaveFileDialog                          _oknoZapisywania;

		/// <summary>
		/// Used only by PowiadomieniePoNadaniuStausuDoListu after a status has been saved.
		/// </summary>
		private IPowiadomieniaService                    _powiadomienia;

		private FiltryAplikacji                          filtryAplikacjiValue;

		private ObservableCollection<DaneListuDoWyswietlenia> rekordyHistorycznValue;

		private ObservableCollection<DaneListuDoWyswietlenia> wybraneRekordyHistoryczneValue;

		private DaneListuDoWyswietlenia wybranyRekordHistoriiValue;

		private string szukanaWartoscValue;

		private DateTime dataDoValue;

		private DateTime dataOdValue;

		private string wpisanyNumerPmsValue;

		private string numerListuDoStatusuValue;

		private WartoscSlownika statusDoNadaniaValue;

		private ObservableCollection<WartoscSlownika> dostepneStatusyListuValue;

		private ObservableCollection<string> dostepneRodzajeAktualizacjiStatusowValue;

		/// <summary>
		/// Holds the description text produced by GetOpis, not the enum value;
		/// AktualizujStatusyExecute converts it back with GetWartosc.
		/// </summary>
		private string wybranyRodzajAktualizacjiStatusowValue;

		/// <summary>
		/// Sets only the defaults from Inicjalizacja and leaves all service fields null.
		/// </summary>
		public ListyHistoryczneViewModel()
		{
			Inicjalizacja();
		}

		public ListyHistoryczneViewModel(Historia historia, FiltryAplikacji fitlry, IMessageBoxService messageService, IWindowService windowService, IPowiadomieniaService powiadomienia, BazaDanychPP bazaDanychPp)
		{
			// Runs first so the date range and the empty collections exist before the injected
			// services and dictionaries are assigned.
			Inicjalizacja();
			_historia = historia;
			FiltryAplikacji = fitlry;
			_messageService = messageService;
			_windowService = windowService;
			_oknoZapisywania = new OknoZapisuPliku();
			_powiadomienia = powiadomienia;
			_bazaDanychPp = bazaDanychPp;

			// Keeps only active dictionary entries of the list-status dictionary. The result
			// replaces the empty collection from Inicjalizacja and is the choice list for the
			// manual status dialog.
			List<WartoscSlownika> dostepneStausy =
				_historia.WartosciSlownikowe.Where(x => x.Audyt.CzyAktywny && x.IdSlownika == (int) DorvaTor.ModelSTD.SLOWNIKI.ENUMS.SlownikDefionowany.RodzajStatusuListu).ToList();
			DostepneStatusyListu = new ObservableCollection<WartoscSlownika>(dostepneStausy);

			// The combo shows one description string per ZakresAktualizacjiStatusowEnum value, and
			// the default selection is the description of Wszystko, so an update over all pending
			// parcels is what runs unless the user changes it.
			DostepneRodzajeAktualizacjiStatusow = EnumExtension.GetObservableCollection<ZakresAktualizacjiStatusowEnum>().Select(x => x.GetOpis()).ToList().ToObservableCollection();
			WybranyRodzajAktualizacjiStatusow = ZakresAktualizacjiStatusowEnum.Wszystko.GetOpis();

			// Created here and not in Inicjalizacja, so only the full constructor gives the
			// multi-selection a collection to fill.
			WybraneRekordyHistoryczne = new ObservableCollection<DaneListuDoWyswietlenia>();
		}

		/// <summary>
		/// Default search window is the last 30 days: DataOd is today minus 30 days and DataDo is
		/// today, both at midnight because DateTime.Today has no time part.
		/// </summary>
		private void Inicjalizacja()
		{
			DostepneStatusyListu = new ObservableCollection<WartoscSlownika>();
			DataOd = DateTime.Today.AddDays(-30);
			DataDo = DateTime.Today;
			RekordyHistoryczne = new ObservableCollection<DaneListuDoWyswietlenia>();
		}

		/// <summary>
		///     Opcje ustawione na górze okna aplikacji
		/// </summary>
		public FiltryAplikacji FiltryAplikacji
		{
			get => filtryAplikacjiValue;
			set
			{
				// Every setter in this class returns early when the value is unchanged, so no
				// change notification is raised and no command is re-read.
				if (Equals(filtryAplikacjiValue, value)) {
					return;
				}

				filtryAplikacjiValue = value;
				OnPropertyChanged(nameof(FiltryAplikacji));
			}
		}

		public ObservableCollection<DaneListuDoWyswietlenia> RekordyHistoryczne
		{
			get => rekordyHistorycznValue;
			set
			{
				// The grid rebinds only when a whole new collection is assigned; the load commands
				// never edit the existing collection in place.
				if (Equals(rekordyHistorycznValue, value)) {
					return;
				}

				rekordyHistorycznValue = value;
				OnPropertyChanged(nameof(RekordyHistoryczne));
			}
		}

		public ObservableCollection<DaneListuDoWyswietlenia> WybraneRekordyHistoryczne
		{
			get => wybraneRekordyHistoryczneValue;
			set
			{
				if (Equals(wybraneRekordyHistoryczneValue, value)) {
					return;
				}

				wybraneRekordyHistoryczneValue = value;
				// Raising AktualizujStatusy makes the view fetch a new command, because the
				// Zaznaczone scope of that command reads this collection.
				OnPropertyChanged(nameof(AktualizujStatusy));
				OnPropertyChanged(nameof(WybraneRekordyHistoryczne));
			}
		}

		public DaneListuDoWyswietlenia WybranyRekordHistorii
		{
			get => wybranyRekordHistoriiValue;
			set
			{
				if (Equals(wybranyRekordHistoriiValue, value)) {
					return;
				}

				wybranyRekordHistoriiValue = value;
				// These ten notifications cover every command whose CanExecute reads the selected
				// row. They refresh button states when the selection moves or clears.
				OnPropertyChanged(nameof(SprawdzStatusLogistyczny));
				OnPropertyChanged(nameof(UsunList));
				OnPropertyChanged(nameof(DodajStatus));
				OnPropertyChanged(nameof(WyswietlPowiazaneDokumenty));
				OnPropertyChanged(nameof(WyswietlZapisaneKomunikaty));
				OnPropertyChanged(nameof(WyswietlZapisaneEtykiety));
				OnPropertyChanged(nameof(WyswietlZapisanePodpaczki));
				OnPropertyChanged(nameof(IdzDoStronyTrackinguKuriera));
				OnPropertyChanged(nameof(DodajUwageDoZlecenia));
				OnPropertyChanged(nameof(RozliczPobranieDlaWybranegoListu));
				OnPropertyChanged(nameof(WybranyRekordHistorii));
			}
		}

		public string SzukanaWartosc
		{
			get => szukanaWartoscValue;
			set
			{
				// Ordinal comparison, so a change that only alters letter case still counts as new
				// text.
				if (string.Equals(szukanaWartoscValue, value, StringComparison.Ordinal)) {
					return;
				}

				szukanaWartoscValue = value;
				OnPropertyChanged(nameof(PobierzListyHistoryczne));
				OnPropertyChanged(nameof(SzukanaWartosc));
			}
		}

		public DateTime DataDo
		{
			get => dataDoValue;
			set
			{
				if (DateTime.Equals(dataDoValue, value)) {
					return;
				}

				dataDoValue = value;
				// The date range feeds both the range load and the ZZakresu scope of the status
				// update, so both commands are refreshed.
				OnPropertyChanged(nameof(PobierzListyHistoryczne));
				OnPropertyChanged(nameof(AktualizujStatusy));
				OnPropertyChanged(nameof(DataDo));
			}
		}

		public DateTime DataOd
		{
			get => dataOdValue;
			set
			{
				if (DateTime.Equals(dataOdValue, value)) {
					return;
				}

				dataOdValue = value;
				OnPropertyChanged(nameof(PobierzListyHistoryczne));
				OnPropertyChanged(nameof(AktualizujStatusy));
				OnPropertyChanged(nameof(DataOd));
			}
		}

		public string WpisanyNumerPms
		{
			get => wpisanyNumerPmsValue;
			set
			{
				if (string.Equals(wpisanyNumerPmsValue, value, StringComparison.Ordinal)) {
					return;
				}

				wpisanyNumerPmsValue = value;
				// Refreshes the PMS lookup command, whose CanExecute requires non-blank text.
				OnPropertyChanged(nameof(PobierzListuDoNumeruPms));
				OnPropertyChanged(nameof(WpisanyNumerPms));
			}
		}

		public string NumerListuDoStatusu
		{
			get => numerListuDoStatusuValue;
			set
			{
				if (string.Equals(numerListuDoStatusuValue, value, StringComparison.Ordinal)) {
					return;
				}

				numerListuDoStatusuValue = value;
				// The scan command is refreshed when the scanned number changes. Clearing it after
				// a successful scan also passes through here.
				OnPropertyChanged(nameof(DodajStatusPoSkanie));
				OnPropertyChanged(nameof(NumerListuDoStatusu));
			}
		}

		public WartoscSlownika StatusDoNadania
		{
			get => statusDoNadaniaValue;
			set
			{
				if (Equals(statusDoNadaniaValue, value)) {
					return;
				}

				statusDoNadaniaValue = value;
				OnPropertyChanged(nameof(DodajStatusPoSkanie));
				OnPropertyChanged(nameof(StatusDoNadania));
			}
		}

		public ObservableCollection<WartoscSlownika> DostepneStatusyListu
		{
			get => dostepneStatusyListuValue;
			set
			{
				if (Equals(dostepneStatusyListuValue, value)) {
					return;
				}

				dostepneStatusyListuValue = value;
				// The manual status dialog receives this list, so the command that opens it is
				// refreshed when the list is replaced.
				OnPropertyChanged(nameof(DodajStatus));
				OnPropertyChanged(nameof(DostepneStatusyListu));
			}
		}

		public ObservableCollection<string> DostepneRodzajeAktualizacjiStatusow
		{
			get => dostepneRodzajeAktualizacjiStatusowValue;
			set
			{
				if (Equals(dostepneRodzajeAktualizacjiStatusowValue, value)) {
					return;
				}

				dostepneRodzajeAktualizacjiStatusowValue = value;
				OnPropertyChanged(nameof(DostepneRodzajeAktualizacjiStatusow));
			}
		}

		public string WybranyRodzajAktualizacjiStatusow
		{
			get => wybranyRodzajAktualizacjiStatusowValue;
			set
			{
				if (string.Equals(wybranyRodzajAktualizacjiStatusowValue, value, StringComparison.Ordinal)) {
					return;
				}

				wybranyRodzajAktualizacjiStatusowValue = value;
				OnPropertyChanged(nameof(AktualizujStatusy));
				OnPropertyChanged(nameof(WybranyRodzajAktualizacjiStatusow));
			}
		}

		// ------------------------------------------------------
		#region Command definitions

		/// <summary>
		///     Odpalenie pobierania listów do tabeli
		/// </summary>
		public ICommand PobierzListyHistoryczne => new RelayCommand(PobierzListyHistoryczneExecute, CanPobierzListyHistoryczneExecute);

		/// <summary>
		/// The range load is always enabled; empty search text and any dates are passed through
		/// unchanged to the query.
		/// </summary>
		public bool CanPobierzListyHistoryczneExecute()
		{
			return true;
		}

		public void PobierzListyHistoryczneExecute()
		{
			// The flag and filter arguments are passed as they are. The search goes by export date
			// between DataOd and DataDo, with SzukanaWartosc as the text filter.
			List<DaneListuDoWyswietlenia> daneListuDoWyswietlenia = _historia.GetDaneListow(string.Empty, SzukanaWartosc, true, true, true, true, true, true, true, true, true, DataOd, DataDo, string.Empty, RodzajWyszukiwanejDaty.Eksportu);

			// Replaces the grid contents with a new collection; an empty result clears the grid.
			RekordyHistoryczne = daneListuDoWyswietlenia.ToObservableCollection();
		}

		/// <summary>
		///     Odpalenie Pobierania historii dla jednego listu o podanym numerze PMS
		/// </summary>
		public ICommand PobierzListuDoNumeruPms => new RelayCommand(PobierzListuDoNumeruPmsExecute, CanPobierzListuDoNumeruPmsExecute);

		public bool CanPobierzListuDoNumeruPmsExecute()
		{
			return !string.IsNullOrWhiteSpace(WpisanyNumerPms);
		}

		public void PobierzListuDoNumeruPmsExecute()
		{
			// Repeats the CanExecute test, so a direct call with a blank number leaves the grid as
			// it is.
			if (!string.IsNullOrWhiteSpace(WpisanyNumerPms)) {
				// Shows only the records returned for this PMS number, replacing any earlier range
				// result.
				List<DaneListuDoWyswietlenia> listy = _historia.GetDaneListowDlaPms(WpisanyNumerPms);

				RekordyHistoryczne = listy.ToObservableCollection();
			}
		}

		/// <summary>
		///     Nakazanie aktualizacji statusów listów przy pomocy kurierów
		/// </summary>
		public ICommand AktualizujStatusy => new RelayCommand(AktualizujStatusyExecute, CanAktualizujStatusyExecute);

		public bool CanAktualizujStatusyExecute()
		{
			return true;
		}

		public void AktualizujStatusyExecute()
		{
			// The product-edition flag is checked before anything else; without it the method
			// stops after the message and reads no data.
			if (!AdminPrefs.Instance.FunkcjeWWersjach.HistoriaAktualizacjaStatusow) {
				_messageService.Show("Funkcja nie jest dostępna w tej wersji produktu", "Wersja", MessageBoxButton.OK, MessageBoxImage.Hand);
				return;
			}

			// Turns the combo text back into the enum. A value that matches none of the three
			// branches leaves the list empty, and the method ends at the no-parcels message.
			ZakresAktualizacjiStatusowEnum   wybranyZakresAktualizacji = WybranyRodzajAktualizacjiStatusow.GetWartosc<ZakresAktualizacjiStatusowEnum>();
			List<DaneListuDoWyswietlenia> rekordyHistoryczne = new List<DaneListuDoWyswietlenia>();
			if (wybranyZakresAktualizacji == ZakresAktualizacjiStatusowEnum.Wszystko) {
				rekordyHistoryczne = _historia.GetPrzesylkiDoAktualizacjiStatusu();
			}
			// To samo valrelio zakres wszystkie z tym ogranicznikiem daty
			else if (wybranyZakresAktualizacji == ZakresAktualizacjiStatusowEnum.ZZakresu) {
				// Runs the same export-date query as the range load, but without search text, and
				// keeps only rows that have a status that is not a closing one. Rows with a null
				// status are left out.
				rekordyHistoryczne = _historia
									 .GetDaneListow(string.Empty, string.Empty, true, true, true, true, true, true, true, true, true, DataOd, DataDo, string.Empty, RodzajWyszukiwanejDaty.Eksportu)
									 .Where(x => x.Status != null && !x.Status.CzyKonczacy)
									 .ToList();
			}
			else if (wybranyZakresAktualizacji == ZakresAktualizacjiStatusowEnum.Zaznaczone) {
				// Copies the selection into a new list, so later changes to the grid selection do
				// not change the list given to the update window.
				rekordyHistoryczne = WybraneRekordyHistoryczne.ToList();
			}
			
			if (rekordyHistoryczne.Any()) {
				// The update window gets the chosen records and is shown modeless with Show, so
				// this panel stays usable while it runs.
				AktualizacjaStatusowVIEW oknoAktualizacji = new AktualizacjaStatusowVIEW(new AktualizacjaStatusowViewModel(_historia, _bazaDanychPp, rekordyHistoryczne));
				oknoAktualizacji.Show();
			}
			else {
				_messageService.Show("Brak przesyłek do aktualizacji statusów", "Aktualizacja", MessageBoxButton.OK, MessageBoxImage.Hand);
			}
		}

		/// <summary>
		///     Wyszukanie nowego statusu w systemie wysyłek
		/// </summary>
		public ICommand SprawdzStatusLogistyczny => new RelayCommand(SprawdzStatusLogistycznyExecute, CanSprawdzStatusLogistycznyExecute);

		public bool CanSprawdzStatusLogistycznyExecute()
		{
			// Enabled only with a selected row. The same rule applies to most single-row commands
			// below.
			return WybranyRekordHistorii != null;
		}

		public void SprawdzStatusLogistycznyExecute()
		{
			// _historia fills two constructor parameters. A null result from
			// PobierzStatusOdOperatora is treated as a failed lookup.
			AktualizacjaStatusow        aktualizacja = new AktualizacjaStatusow(_historia, _historia, _bazaDanychPp);
			RekordStatusu rekordStatusu = aktualizacja.PobierzStatusOdOperatora(WybranyRekordHistorii);

			if (rekordStatusu != null) {
				// The status is written to the database before the row object is changed, so the
				// grid shows a value only after it has been stored.
				_historia.SetStatus(WybranyRekordHistorii.ID, rekordStatusu.SymbolStatusu, rekordStatusu.DataAktualizacji, rekordStatusu.OpisStatusu, rekordStatusu.CzyKonczacy);
				// Status zapisany w bazie

				WybranyRekordHistorii.Status = rekordStatusu; // Zapis do obiektu do wyświetlenia w guridzie
				// Uses DXMessageBox directly rather than _messageService. GetInformacja supplies
				// the text shown after the fixed prefix.
				DXMessageBox.Show("Aktualny status logistyczny: " + rekordStatusu.GetInformacja(), "Statusu", MessageBoxButton.OK, MessageBoxImage.Information);
			}
			else {
				DXMessageBox.Show("Nie udało się pobrać statusu", "Statusu", MessageBoxButton.OK, MessageBoxImage.Error);
			}
		}

		/// <summary>
		///     Skasowanie listu z bazy danych - ustawienie aktywnosci na false
		/// </summary>
		public ICommand UsunList => new RelayCommand(UsunListExecute, CanUsunListExecute);

		public bool CanUsunListExecute()
		{
			return WybranyRekordHistorii != null;
		}

		public void UsunListExecute()
		{
			// The permission check runs before the confirmation box appears.
			KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.HistoriaUsuwanieListu);
			MessageBoxResult wybranaAkcja = DXMessageBox.Show("Czy na pewno usunąć list?", "Usuwanie rekordu historii", MessageBoxButton.YesNo, MessageBoxImage.Question);
			if (wybranaAkcja == MessageBoxResult.Yes) {
				// The record is removed by ID with the logged-in user's ID. The row stays in
				// RekordyHistoryczne until the next load replaces the collection.
				_historia.UsunList(WybranyRekordHistorii.ID, AdminPrefs.Instance.GetIdZalogowanego());
			}
		}

		/// <summary>
		///     Nałożenie statusu na przesyłkę nadaną w systemie
		/// </summary>
		public ICommand DodajStatus => new RelayCommand(DodajStatusExecute, CanDodajStatusExecute);

		/// <summary>
		///     Można dodac status tylko dla jednego listu w historii
		/// </summary>
		public bool CanDodajStatusExecute()
		{
			return WybranyRekordHistorii != null;
		}

		public void DodajStatusExecute()
		{
			// Requires the status-adding permission before any object is built or any dialog is
			// shown.
			KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.HistoriaDodanieStatusu);
			// Tworzymy nowy obiekt statusu - to jets pusty status ustawiany za każdym razeme gdy uzytkownik kliknie poeratora
			StatusWewnetrzny statusWewnetrzny = new StatusWewnetrzny {
				Audyt = new DaneAudytowe(AdminPrefs.Instance.GetIdZalogowanego()),
				DataStanu = DateTime.Now,
				ID = 0,
				IdObiektu = WybranyRekordHistorii.ID,
				RodzajObiektu = RodzajObiektu.List
			};

			// zmienna przerwaia
			bool przerwij = false;
			// Ustawiona na true oznacza albo kliknięcie anuluj albo kliknięcie zamknij przez x
			do {
				// The dialog gets this same status instance and the active list statuses. The save
				// branch stores statusWewnetrzny as it stands once the dialog closes.
				StatusViewModel statusViewModel = new StatusViewModel(statusWewnetrzny, false, DostepneStatusyListu);
				StatusView      statusView      = new StatusView(statusViewModel);
				statusView.ShowDialog();

				if (statusViewModel.CzyZapisane) {
					// The ID returned by the store is written back into the object before the
					// notification step reads it.
					statusWewnetrzny.ID = _historia.DodajStatus(statusWewnetrzny);
					PowiadomieniePoNadaniuStausuDoListu(WybranyRekordHistorii, statusWewnetrzny, _historia);
					przerwij = true;
				}
				else {
					przerwij = true;
				}
			} while (!przerwij);
		}

		/// <summary>
		///     Nałożenie statusu po skanie przesyłki - może zostać uruchomiona w specjalnym momencie
		/// </summary>
		public ICommand DodajStatusPoSkanie => new RelayCommand(DodajStatusPoSkanieExecute, CanDodajStatusPoSkanieExecute);

		public bool CanDodajStatusPoSkanieExecute()
		{
			// Needs only a chosen status. An empty scanned number is still passed to the lookup
			// and normally produces the no-match branch.
			return StatusDoNadania != null;
		}

		public void DodajStatusPoSkanieExecute()
		{
			KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.HistoriaDodanieStatusu);
			// The number can match zero, one or several records; only exactly one match leads to a
			// status being added.
			List<DaneListuDoWyswietlenia> rekodryHistorii = _historia.GetDaneListow(NumerListuDoStatusu);

			if (rekodryHistorii.Count == 1) {
				// Unlike the manual path, the status kind comes from StatusDoNadania with no
				// dialog. StatusDoNadania is not cleared afterwards, so consecutive scans keep
				// adding the same status.
				StatusWewnetrzny statusWewnetrzny = new StatusWewnetrzny {
					ID = 0,
					Audyt = new DaneAudytowe(AdminPrefs.Instance.GetIdZalogowanego()),
					RodzajObiektu = RodzajObiektu.List,
					IdObiektu = rekodryHistorii[0].ID,
					DataStanu = DateTime.Now,
					Komentarz = "Nadano z historii",
					Rodzaj = StatusDoNadania
				};
				statusWewnetrzny.ID = _historia.DodajStatus(statusWewnetrzny);
				PowiadomieniePoNadaniuStausuDoListu(rekodryHistorii[0], statusWewnetrzny, _historia);

				// Clearing the field makes the scan input ready for the next parcel.
				NumerListuDoStatusu = string.Empty;

				// Reloads the record by ID so the grid shows it with the newly added status, alone
				// in a new collection.
				DaneListuDoWyswietlenia rekordWyszukany = _historia.GetDaneListow(rekodryHistorii[0].ID);
				RekordyHistoryczne = new ObservableCollection<DaneListuDoWyswietlenia>(new[] {rekordWyszukany});
				SystemSounds.Beep.Play();
			}
			else {
				if (rekodryHistorii.Count == 0) {
					// No match: the grid is cleared and the Hand system sound plays, so the
					// operator hears the failure without a dialog.
					RekordyHistoryczne = new ObservableCollection<DaneListuDoWyswietlenia>();
					SystemSounds.Hand.Play();
				}
				else {
					// Several matches: nothing is saved, and all candidates are shown so the
					// operator can pick the right one by hand.
					DXMessageBox.Show("Znaleziono więcej niż jeden list o podanym numerze", "Nadawanie statusu", MessageBoxButton.OK, MessageBoxImage.Information);
					RekordyHistoryczne = rekodryHistorii.ToObservableCollection();
					SystemSounds.Asterisk.Play();
				}
			}
		}

		/// <summary>
		///     Otworzenie okna powiazanych dokumentów z danym listem
		/// </summary>
		public ICommand WyswietlPowiazaneDokumenty => new RelayCommand(WyswietlPowiazaneDokumentyExecute, CanWyswietlPowiazaneDokumentyExecute);

		public bool CanWyswietlPowiazaneDokumentyExecute()
		{
			return WybranyRekordHistorii != null;
		}

		public void WyswietlPowiazaneDokumentyExecute()
		{
			// Loads the state entries for the selected record's ID and shows them in a modal
			// window.
			StanyListuView panel = new StanyListuView(_historia.GetStanyListu(WybranyRekordHistorii.ID));
			panel.ShowDialog();
		}

		/// <summary>
		///     Okno z zapisanymi komunikatami list sysytemu
		/// </summary>
		public ICommand WyswietlZapisaneKomunikaty => new RelayCommand(WyswietlZapisaneKomunikatyExecute, CanWyswietlZapisaneKomunikatyExecute);

		public bool CanWyswietlZapisaneKomunikatyExecute()
		{
			return WybranyRekordHistorii != null;
		}

		public void WyswietlZapisaneKomunikatyExecute()
		{
			// Sprawdzenie uprawnien
			KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.PowiadomieniaPodglad);
			List<ZapisanyKomunikatListu> komunikaty = _historia.PobierzKomunikatyListu(WybranyRekordHistorii.ID);

			if (komunikaty.Any()) {
				StringBuilder tekst = new StringBuilder();
				foreach (ZapisanyKomunikatListu item in komunikaty) {
					// Each message becomes one block: a header line with its Id and insertion
					// date, the content, then AppendLine(Environment.NewLine), which adds two line
					// breaks and leaves a blank gap. Two messages give two such blocks.
					tekst.AppendLine($"Komunikat: ({item.Id}) z dnia {item.DataWstawienia.ToString()}");
					tekst.AppendLine(item.Zawartosc);
					tekst.AppendLine(Environment.NewLine);
				}

				InformacjaTekstowaDlg.Pokaz("Zapisane komunikaty", "Poniżej znadziejsz zapisane komunikaty do listu " + WybranyRekordHistorii.NumerListu, tekst.ToString());
			}
			else {
				// With no saved messages, no text window opens, only this information box.
				_messageService.Show("Nie ma zapisanych komunikatów do tego listu.", "Zapisane komunikaty", MessageBoxButton.OK, MessageBoxImage.Information);
			}
		}

		/// <summary>
		///     Okienko zapisanych etykiet dla wybranego listu
		/// </summary>
		public ICommand WyswietlZapisaneEtykiety => new RelayCommand(WyswietlZapisaneEtykietyExecute, CanWyswietlZapisaneEtykietyExecute);

		public bool CanWyswietlZapisaneEtykietyExecute()
		{
			return WybranyRekordHistorii != null;
		}

		public void WyswietlZapisaneEtykietyExecute()
		{
			// Sprawdzenie uprawnien
			KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.HistoriaPodlagZapisanychEtykiet);
			List<ZapisanaEtykieta> etykiety = _historia.PobierzEtykietyDlaListu(WybranyRekordHistorii.ID);

			if (etykiety.Any()) {
				// The view model receives the labels, the store, the save-file dialog and the
				// message service. The window is opened through _windowService.
				ZapisaneEtykietyViewModel viewModel = new ZapisaneEtykietyViewModel(etykiety, _historia, _oknoZapisywania, _messageService);
				_windowService.ShowWindow(viewModel, "Zapisane etykiety");
			}
			else {
				_messageService.Show("Nie ma zapisanych etykiet do listu: " + WybranyRekordHistorii.NumerListu, "Zapisane etykiety", MessageBoxButton.OK, MessageBoxImage.Information);
			}
		}

		/// <summary>
		///     Okno z zapisanymi podpaczkami dla listu - to drugi rodzaju etykiety jednak zapisane inaczej w  bazie i inne ikony
		///     na wierzchu
		///     Nie mozna zapisac nadruk bezposrednio do pliku - jest wysylany bezposrednio do drukarki i nie ma innej opcji
		/// </summary>
		public ICommand WyswietlZapisanePodpaczki => new RelayCommand(WyswietlZapisanePodpaczkiExecute, CanWyswietlZapisanePodpaczkiExecute);

		public bool CanWyswietlZapisanePodpaczkiExecute()
		{
			return WybranyRekordHistorii != null;
		}

		public void WyswietlZapisanePodpaczkiExecute()
		{
			// Sprawdzenie uprawnien
			KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.HistoriaPodlagZapisanychEtykiet);

			List<PodpaczkaHistorii> podpaczki = _historia.PobierzPodpaczkiDlaListu(WybranyRekordHistorii.ID);

			if (podpaczki.Any()) {
				// Unlike the label window, this view model gets only the list, with no store or
				// file dialog.
				ZapisanePodpaczkiViewModel podpaczkiViewModel = new ZapisanePodpaczkiViewModel(podpaczki);
				_windowService.ShowWindow(podpaczkiViewModel, "Zapisane podpaczki");
			}
			else {
				_messageService.Show("Nie ma zapisanych podpaczek do listu: " + WybranyRekordHistorii.NumerListu, "Zapisane podpaczki", MessageBoxButton.OK, MessageBoxImage.Information);
			}
		}

		/// <summary>
		///     Wywolanie wyszukania w sieci
		/// </summary>
		public ICommand IdzDoStronyTrackinguKuriera => new RelayCommand(IdzDoStronyTrackinguKurieraExecute, CanIdzDoStronyTrackinguKurieraExecute);

		public bool CanIdzDoStronyTrackinguKurieraExecute()
		{
			// The null-conditional makes a missing selection and a blank list number both disable
			// the command.
			return !string.IsNullOrWhiteSpace(WybranyRekordHistorii?.NumerListu);
		}

		public void IdzDoStronyTrackinguKurieraExecute()
		{
			// The address is built from the list number and the export method. A blank result
			// means no address could be built for that combination.
			string adres = Tracking.GetLinkDoStronyWWW(WybranyRekordHistorii.NumerListu, WybranyRekordHistorii.MetodaEksportu);

			if (string.IsNullOrWhiteSpace(adres)) {
				DXMessageBox.Show("Nie udało się przekierować na stronę kuriera.", "Śledzenie listu na stronie kuriera", MessageBoxButton.OK, MessageBoxImage.Information);
			}
			else {
				// The address goes straight to Process.Start, which hands it to the operating
				// system to open.
				System.Diagnostics.Process.Start(adres);
			}
		}

		/// <summary>
		///     Dodaje nowe powiadomienie do obiektu przesyłka
		/// </summary>
		/// <param name="przetwarzanyRekord"></param>
		/// <param name="nadanyStatus"></param>
		/// <param name="historia"></param>
		private void PowiadomieniePoNadaniuStausuDoListu(DaneListuDoWyswietlenia przetwarzanyRekord, StatusWewnetrzny nadanyStatus, Historia historia)
		{
			// The shortened status goes onto the display row first, so the grid shows it even if
			// the notification step fails.
			przetwarzanyRekord.StatusWewnetrzny = nadanyStatus.GetSkrocony();

			// The notification service takes a full history record, so it is reloaded by ID rather
			// than built from the display row.
			RekordHistorii przesylkaDoPowiadomien = historia.GetRekordHistoryczny(przetwarzanyRekord.ID);

			try {
				_powiadomienia.DodajNoweDlaListu(AkcjaWywolaniaPowiadomienia.NadanieStatusuListowi, przesylkaDoPowiadomien, AdminPrefs.Instance.GetIdZalogowanego());
			}
			catch (Exception e) {
				Loger.Instance.ZalogujBlad(e);
				BladVievModel modelBledu = new BladVievModel(e, $"Przy dodawaniu powiadomienia dla listu {przetwarzanyRekord.NumerListu} - {nadanyStatus.Rodzaj} wystąpił błąd");
				new BladViev(modelBledu).ShowDialog();
			}
		}

		/// <summary>
		///     Uwaga dodana do zlecenia PMS
		/// </summary>
		public ICommand DodajUwageDoZlecenia =>
			new RelayCommand(DodajUwageDoZleceniaExecute, CanDodajUwageDoZleceniaExecute);

		public bool CanDodajUwageDoZleceniaExecute()
		{
			// Enabled only for rows whose Pms value is Zrodlo.Zlecenie, because the note is
			// attached to that order rather than to the history record.
			return WybranyRekordHistorii != null && WybranyRekordHistorii.Pms == Zrodlo.Zlecenie;
		}

		public void DodajUwageDoZleceniaExecute()
		{
			KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.HistoriaDodanieUwagiDoZlecenia);

			Uwaga nowaUwaga = new Uwaga {
				Audyt = new DaneAudytowe(AdminPrefs.Instance.GetIdZalogowanego()),
				RodzajObiektu = RodzajObiektu.Zlecenie, // Uwaga przypisana do zlecenia w pms a nie do tego rekordu historii
				IdObiektu = Convert.ToInt64(WybranyRekordHistorii.IdPms), // Id zlecenia w PMS - poionieważ rekord jest pobrany z PMS
				ID = 0,
				Tresc = "Dotyczy " + WybranyRekordHistorii.NumerListu
			};

			// Rodzaje uwag dostępnych w  aplikacji
			List<WartoscSlownika> wartoscSlownikowes = _historia.WartosciSlownikowe.Where(x => x.IdSlownika == (int) DorvaTor.ModelSTD.SLOWNIKI.ENUMS.SlownikDefionowany.RodzajUwagi).ToList();

			// zmienna przerwania
			bool przerwij = false;
			// Ustawiona na true oznacza albo kliknięcie anuluj albo kliknięcie zamknij przez x
			do {
				// Each pass builds a new dialog around the same note, so text entered before a
				// failed save is still there when the dialog reopens.
				UwagaViewModel uwagaView = new UwagaViewModel(nowaUwaga, false, new ObservableCollection<WartoscSlownika>(wartoscSlownikowes));
				UwagaView      view      = new UwagaView(uwagaView);
				view.ShowDialog();

				if (uwagaView.CzyZapisane) {
					HistoriaZlecenia historiaZlecenia = new HistoriaZlecenia(_historia, _historia);
					nowaUwaga.ID = historiaZlecenia.DodajUwage(nowaUwaga);
					// A saved note with an ID of 0 or less counts as a failed write, and the loop
					// shows the dialog again; cancelling or closing ends the loop.
					if (nowaUwaga.ID > 0) {
						przerwij = true;
					}
					else {
						przerwij = false;
					}
				}
				else {
					przerwij = true;
				}
			} while (!przerwij);
		}
		
		#endregion Command definitions

		public ICommand RozliczPobranieDlaWybranegoListu
		{
			get { return new RelayCommand(RozliczPobranieDlaWybranegoListuExecute, CanRozliczPobranieDlaWybranegoListuExecute); }

		}

		public bool CanRozliczPobranieDlaWybranegoListuExecute()
		{
			// Enabled only when a row is selected and its cash-on-delivery amount is above zero.
			return WybranyRekordHistorii != null && WybranyRekordHistorii.KwotaPobrania > 0;
		}

		public void RozliczPobranieDlaWybranegoListuExecute()
		{
			// The settlement dialog gets the record ID, not the row object, and opens modally.
			PobranieReczneViewModel viewModel = new PobranieReczneViewModel(_historia, WybranyRekordHistorii.ID, _messageService);
			PobranieReczneView dlg = new PobranieReczneView(viewModel);
			dlg.ShowDialog();
		}
	}
}
