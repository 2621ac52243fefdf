/*
 * Drives a carrier-shipment screen for one account at a time. It loads saved consignment notes for
 * a date range and filter, prints labels singly or in bulk, builds handover manifests, cancels
 * notes remotely and locally, adds manual notes and orders a pickup. Remote calls go through a
 * per-account API service that is rebuilt only when the account-selection command runs. Print
 * settings are read from a serialized file at construction and again after the print-settings
 * dialog closes. Commands are created anew on each getter call, and property setters raise
 * notifications for dependent commands so bound buttons re-query can-execute.
 */
using DevExpress.Xpf.Core;
using DorvaTor.External.Geis;
using DorvaTor.Model.COMON;
using DorvaTor.Model.COMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.Model.PRZEWOZNIK.GEIS;
using DorvaTor.ModelSTD.PRZEWOZNIK.GEIS;
using DorvaTor.ModelSTD.PRZEWOZNIK.GEIS.ENUMS;
using DorvaTor.Model.UZYTKOWNICY;
using DorvaTor.Model.WYDRUKI;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.COMON.ENUMS;
using DorvaTor.ModelSTD.POWIADOMIENIA;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.View.COMMON;
using DorvaTor.View.PRZEWOZNIK.COMON;
using DorvaTor.View.PRZEWOZNIK.GEIS.VIEW;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace DorvaTor.View.PRZEWOZNIK.GEIS.VIEWMODEL
{
	/// <summary>
	/// Filtry, DataOd, DataDo, the Wszystkie/BezManifestu filter labels and the date-filter helpers
	/// are inherited members; this class adds account, list and print handling on top of them.
	/// </summary>
	public class ListyGeisViewModel : ModulKurieraViewModelBase
	{
		private Model.HISTORIA.Historia _historia;
		private KontaGeis _ustawienia;
		/// <summary>
		/// Print settings, replaced by a fresh deserialization after the print-settings dialog;
		/// label and manifest printing read them at call time.
		/// </summary>
		private UstawieniaWydrukuGeis _ustWydruku;
		/// <summary>
		/// Every remote call (labels, manifests, cancellation, pickup order) uses this instance,
		/// built for whichever account was current when WybranoKontoExecute last ran.
		/// </summary>
		private GeisApiService _usluga;
		private IWindowService _windowService;
		private IMessageBoxService _messageService;
		/// <summary>
		/// Same object as _historia, held through the package-dictionary interface so it can be
		/// handed to the note-saving service.
		/// </summary>
		private IHistoriaSlownikPaczek _slownikPaczek;
		private IWyszukiwarkaKontrahentowWZrodlach _wyszukiwarkaKontrahentow;
		private IZapisywanieDanychListu _zapisywarkaDanychListu;
		private IPowiadomieniaService _powiadomienia;

		/// <summary>
		/// Only creates empty collections; services stay null, so the can-execute checks that read
		/// _historia through null-conditional access return false.
		/// </summary>
		public ListyGeisViewModel()
		{
			Inicjalizacja();
		}

		/// <summary>
		/// Inicjalizacja runs first so the collection setters below compare against existing
		/// instances; accounts are then loaded, the default one selected and the API service built.
		/// </summary>
		public ListyGeisViewModel(Model.HISTORIA.Historia historia, FiltryAplikacji filtry, IWindowService windowService, IMessageBoxService messageService,
			IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow, IZapisywanieDanychListu zapisywarkaDanychListu, IPowiadomieniaService powiadomienia)
		{
			Inicjalizacja();

			_historia = historia;
			Filtry = filtry;
			_windowService = windowService;
			_messageService = messageService;
			_slownikPaczek = historia;
			_wyszukiwarkaKontrahentow = wyszukiwarkaKontrahentow;
			_zapisywarkaDanychListu = zapisywarkaDanychListu;
			_powiadomienia = powiadomienia;

			_ustawienia = _historia.PobierzUstawienieAktualnegoProfilu<KontaGeis>(ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia.GeisKonta);
			DostepneKonta = new ObservableCollection<KontoGeis>(_ustawienia.Konta);

			// If no account is marked default this leaves WybraneKonto null, and
			// WybranoKontoExecute then builds the service on an empty KontoGeis.
			WybraneKonto = DostepneKonta.FirstOrDefault(x => x.CzyDomyslne);
			// Called directly because assigning WybraneKonto only raises notifications; without
			// this call _usluga would stay null.
			WybranoKontoExecute();

			// The two offered choices; PobierzListyExecute compares the saved filter text against
			// these same strings.
			FiltrPobierania = new ObservableCollection<string> { Wszystkie, BezManifestu };

			// A null deserialization result falls back to default print settings, so _ustWydruku
			// is never null after this line.
			_ustWydruku = (DorvaTor.Model.COMON.Serializacja.DeSerializeObject<UstawieniaWydrukuGeis>(UstawieniaWydrukuGeis.NAZWA_PLIKU, DorvaTor.ModelSTD.COMMON.ENUMS.MiejsceZapisu.Ustawienia) ?? new UstawieniaWydrukuGeis());

			//Daty
			DataDo = DateTime.Today;
			ZmienUstawienieDatyExecute(Filtry.GeisWybranyFiltrDaty);
			PrzypiszWszystkieFiltryDat();
		}

		#region Dane główne widoku

		private bool _czySrodowiskoTestowe;

		public bool CzySrodowiskoTestowe
		{
			get { return _czySrodowiskoTestowe; }
			set
			{
				if (_czySrodowiskoTestowe == value)
					return;

				_czySrodowiskoTestowe = value;
				OnPropertyChanged(nameof(CzySrodowiskoTestowe));
			}
		}

		#endregion

		#region KONTO

		/// <summary>
		/// Public and shared by both constructors; replacing the collections, not clearing them,
		/// makes bound views receive the property change.
		/// </summary>
		public void Inicjalizacja()
		{
			DostepneKonta = new ObservableCollection<KontoGeis>();
			WyswietloneListy = new ObservableCollection<ModelSTD.PRZEWOZNIK.GEIS.ListGeis>();
		}

		private ObservableCollection<KontoGeis> _dostepneKonta;

		public ObservableCollection<KontoGeis> DostepneKonta
		{
			get { return _dostepneKonta; }
			set
			{
				// Equals on collections compares references, so a new collection with identical
				// items still notifies.
				if (Equals(_dostepneKonta, value))
					return;

				_dostepneKonta = value;
				OnPropertyChanged(nameof(OtowrzUstawieniaDostepu));
				OnPropertyChanged(nameof(OtworzKonfiguracjeDanychZamawianiaKuriera));
				OnPropertyChanged(nameof(DostepneKonta));
			}
		}

		private KontoGeis _wybraneKonto;

		/// <summary>
		/// The setter only notifies the commands whose can-execute depends on the account; it does
		/// not rebuild _usluga, which happens in WybranoKontoExecute.
		/// </summary>
		public KontoGeis WybraneKonto
		{
			get { return _wybraneKonto; }
			set
			{
				if (Equals(_wybraneKonto, value))
					return;

				_wybraneKonto = value;
				OnPropertyChanged(nameof(WybranoKonto));
				OnPropertyChanged(nameof(PobierzListy));
				OnPropertyChanged(nameof(OtowrzUstawieniaDostepu));
				OnPropertyChanged(nameof(OtworzKonfiguracjeDanychZamawianiaKuriera));
				OnPropertyChanged(nameof(DodajListRecznyParcel));
				OnPropertyChanged(nameof(DodajListRecznyCargo));
				OnPropertyChanged(nameof(ZamowKuriera));
				OnPropertyChanged(nameof(WybraneKonto));
			}
		}


		#region COMMANDS

		public ICommand WybranoKonto
		{
			get { return new RelayCommand(WybranoKontoExecute, CanWybranoKontoExecute); }
		}

		public bool CanWybranoKontoExecute()
		{
			return WybraneKonto != null;
		}

		/// <summary>
		/// Clears displayed lists so rows fetched under the previous account are not acted on
		/// through the new account's service; a null account gets an empty KontoGeis.
		/// </summary>
		public void WybranoKontoExecute()
		{
			WyswietloneListy = new ObservableCollection<ModelSTD.PRZEWOZNIK.GEIS.ListGeis>();
			_usluga = new GeisApiService(WybraneKonto ?? new KontoGeis());
		}

		#endregion

		#endregion

		#region LISTY

		private ObservableCollection<ModelSTD.PRZEWOZNIK.GEIS.ListGeis> _wyswietloneListy;

		/// <summary>
		/// Replacing the collection refreshes the print, manifest and delete commands; in-place Add
		/// or Remove, as in UsunListExecute, does not raise these notifications.
		/// </summary>
		public ObservableCollection<ModelSTD.PRZEWOZNIK.GEIS.ListGeis> WyswietloneListy
		{
			get { return _wyswietloneListy; }
			set
			{
				if (Equals(_wyswietloneListy, value))
					return;

				_wyswietloneListy = value;
				OnPropertyChanged(nameof(GenerujDokumentPrzekazaniaPaczek));
				OnPropertyChanged(nameof(WydrukujListy));
				OnPropertyChanged(nameof(WydrukujListyZbiorczo));
				OnPropertyChanged(nameof(UsunList));
				OnPropertyChanged(nameof(WyswietloneListy));
			}
		}

		private ModelSTD.PRZEWOZNIK.GEIS.ListGeis _wybranyList;

		/// <summary>
		/// The grid's current row, separate from the Zaznaczony check marks that the bulk actions
		/// read.
		/// </summary>
		public ModelSTD.PRZEWOZNIK.GEIS.ListGeis WybranyList
		{
			get { return _wybranyList; }
			set
			{
				if (Equals(_wybranyList, value))
					return;

				_wybranyList = value;
				OnPropertyChanged(nameof(WydrukujEtykieteDoZaznaczonegoListu));
				OnPropertyChanged(nameof(UsunList));
				OnPropertyChanged(nameof(WybranyList));
			}
		}
		#region COMMANDS

		public ICommand PobierzListy
		{
			get { return new RelayCommand(PobierzListyExecute, CanPobierzListyExecute); }
		}

		private bool CanPobierzListyExecute()
		{
			return (_historia?.CzyPolaczeniePrawidlowe ?? false) && WybraneKonto != null;
		}

		/// <summary>
		/// Clearing first means that if the query throws, the grid is left empty rather than
		/// showing rows from the previous query.
		/// </summary>
		private void PobierzListyExecute()
		{
			WyswietloneListy = new ObservableCollection<ModelSTD.PRZEWOZNIK.GEIS.ListGeis>();

			// Both flags come from the saved filter text: exactly one is true for either offered
			// option, and both are false for any other value.
			var pobranePozycje = _historia.GetListyGeis(
				0,
				Filtry.GeisWybranyFiltrPobierania == BezManifestu,
				Filtry.GeisWybranyFiltrPobierania == Wszystkie,
				DataOd,
				DataDo,
				WybraneKonto.Id);

			WyswietloneListy = new ObservableCollection<ModelSTD.PRZEWOZNIK.GEIS.ListGeis>(pobranePozycje);
		}

		public ICommand GenerujDokumentPrzekazaniaPaczek
		{
			get { return new RelayCommand(GenerujDokumentPrzekazaniaPaczekExecute, CanGenerujDokumentPrzekazaniaPaczekExecute); }
		}

		private bool CanGenerujDokumentPrzekazaniaPaczekExecute()
		{
			// Enabled whenever any row is displayed; whether any row is checked is only verified
			// on execute.
			return (_historia?.CzyPolaczeniePrawidlowe ?? false) && WyswietloneListy.Any();
		}

		private void GenerujDokumentPrzekazaniaPaczekExecute()
		{
			// Uses the check marks, not WybranyList, so several notes can go on one manifest.
			var zaznaczone = WyswietloneListy.Where(x => x.Zaznaczony).ToList();
			if (zaznaczone.Any())
			{
				PrzygotujManifest(zaznaczone);
			}
			else
			{
				DXMessageBox.Show("Zaznacz listy do załaczenia na manifeście.", "Przygotowanie manifestu", MessageBoxButton.OK, MessageBoxImage.Hand);
			}
		}

		/// <summary>
		/// All checked notes must share one pickup date; e.g. notes dated on two different days
		/// form 2 groups and throw before any remote call. GroupBy compares the full DateTime, so
		/// differing time parts also count as different dates.
		/// </summary>
		private void PrzygotujManifest(List<ModelSTD.PRZEWOZNIK.GEIS.ListGeis> zaznaczone)
		{
			if (zaznaczone.GroupBy(x => x.DataOdbioru).Count() > 1)
				throw new KomunikatException("Wybrane listy posiadają różne daty odbioru");

			//Listy UP
			var listyUp = zaznaczone.Where(x => x.KanalDystrybucji == KanalDystrybucjiGeis.Parcel).ToList();
			if (listyUp.Any())
			{
				DrukujManifestDlaKanalu(KanalDystrybucjiGeis.Parcel, listyUp, listyUp[0].DataOdbioru);
			}

			//Listy OD
			var listyOd = zaznaczone.Where(x => x.KanalDystrybucji == KanalDystrybucjiGeis.Cargo).ToList();
			if (listyOd.Any())
			{
				DrukujManifestDlaKanalu(KanalDystrybucjiGeis.Cargo, listyOd, listyOd[0].DataOdbioru);
			}
		}

		/// <summary>
		/// The remote manifest request runs first, so if it throws no note is marked closed in the
		/// store.
		/// </summary>
		private void DrukujManifestDlaKanalu(KanalDystrybucjiGeis kanal, List<ModelSTD.PRZEWOZNIK.GEIS.ListGeis> listy, DateTime dataOdbioru)
		{
			var numeryListow = listy.Select(x => x.NumerListu).ToList();
			var dpp = _usluga.DrukujManifest(kanal, numeryListow, dataOdbioru);

			//Domyklanie manifestu
			var czasDomkniecia = DateTime.Now;
			// Closure number at minute precision, pattern year-month-day_hour-minute; Parcel and
			// Cargo manifests printed within the same minute share a number.
			var numerDomkniecia = czasDomkniecia.ToString("yyyy-MM-dd_HH-mm");
			foreach (var list in listy)
			{
				// Updates the object before the store call, so the store receives NumerZamkniecia
				// as it stands after SetZamkniecie.
				list.SetZamkniecie(numerDomkniecia, czasDomkniecia);
				_historia.SetStatusZamkniecia(list.ID, StatusAplikacji.PP_PMA.ToString(), czasDomkniecia, list.NumerZamkniecia);
			}

			var idPaczek = listy.Select(x => x.ID).ToList();
			_powiadomienia.DodajNowePrzygotowanieManifestu(idPaczek, AdminPrefs.Instance.GetIdZalogowanego());
			// Printing comes after statuses and the notification are saved, so a print failure
			// leaves the notes closed.
			Drukowanie.WydrukujDpp(dpp, numerDomkniecia, _ustWydruku.WysylajDppDoDrukarki, _ustWydruku.NazwaDrukarkiDpp, _ustWydruku.LiczbaKopiiDpp, AdminPrefs.Instance.ProgramDoWydruku);
		}

		#endregion

		public ICommand WydrukujListy
		{
			get { return new RelayCommand(WydrukujListyExecute, () => true); }
		}

		/// <summary>
		/// Each checked note is printed on its own; a failure shows a message naming that note and
		/// the loop continues with the next one.
		/// </summary>
		private void WydrukujListyExecute()
		{
			var zaznaczone = WyswietloneListy.Where(x => x.Zaznaczony).ToList();
			if (zaznaczone.Any())
			{
				foreach (var listDoWydruku in zaznaczone)
				{
					try
					{
						DrukujPonowniePojedynczyList(listDoWydruku);
					}
					catch (Exception e)
					{
						DXMessageBox.Show($"Nie udało się wydrukować etykiety dla listu: {listDoWydruku.NumerListu}{Environment.NewLine}{e.Message}",
							"Wydruk etykiety", MessageBoxButton.OK, MessageBoxImage.Hand);
					}
				}
			}
			else
			{
				DXMessageBox.Show("Nie zaznaczono żadnych pozycji do wydruku", "Drukowanie LP", MessageBoxButton.OK, MessageBoxImage.Hand);
			}
		}

		public ICommand WydrukujListyZbiorczo
		{
			get { return new RelayCommand(WydrukujListyZbiorczoExecute, () => true); }
		}

		/// <summary>
		/// Bulk printing requests Parcel labels by sub-package numbers and Cargo labels by note
		/// numbers, and always asks for PDF whatever the configured label format is.
		/// </summary>
		private void WydrukujListyZbiorczoExecute()
		{
			var zaznaczone = WyswietloneListy.Where(x => x.Zaznaczony).ToList();
			if (zaznaczone.Any())
			{
				//UP
				var listyUp = zaznaczone.Where(x => x.KanalDystrybucji == KanalDystrybucjiGeis.Parcel).ToList();
				if (listyUp.Any())
				{
					var numeryPodpaczek = GetNumeryPodpaczekDlaListow(listyUp);
					var stan = _usluga.DrukujEtykiete(KanalDystrybucjiGeis.Parcel, numeryPodpaczek, FormatEtykietyGeis.Pdf, _ustWydruku.RozdzielczoscEtykiety, _ustWydruku.PozycjaEtykiety);
					if (stan.Status == StatusPobraniaEtykiety.Pobrano)
					{
						// Each file gets a random 32-hex-digit name and is passed false and an
						// empty printer name rather than the label-printer settings.
						foreach (var etykieta in stan.Pliki)
							Drukowanie.WydrukujEtykietePdf(etykieta.Zawartosc, $"geis_zbiorczy_{Guid.NewGuid().ToString("N").Replace("-", "")}", false, string.Empty, AdminPrefs.Instance.SciezkaZapisuKopiiEtykiety, AdminPrefs.Instance.SposobZapisuKopiiEtykiety, AdminPrefs.Instance.ProgramDoWydruku);
					}
					else
					{
						// A Parcel failure only shows the errors; the Cargo block below still
						// runs.
						_messageService.Show("Przy wydruku etykiet wystąpiły błędy:" + Environment.NewLine + stan.Bledy.ZlaczStringi(Environment.NewLine), "Wydruk etykiet", MessageBoxButton.OK, MessageBoxImage.Hand);
					}
				}

				//OD
				var listyOd = zaznaczone.Where(x => x.KanalDystrybucji == KanalDystrybucjiGeis.Cargo).ToList();
				if (listyOd.Any())
				{
					var numeryListow = listyOd.Select(x => x.NumerListu).ToList();
					var stan = _usluga.DrukujEtykiete(KanalDystrybucjiGeis.Cargo, numeryListow, FormatEtykietyGeis.Pdf, _ustWydruku.RozdzielczoscEtykiety, _ustWydruku.PozycjaEtykiety);
					if (stan.Status == StatusPobraniaEtykiety.Pobrano)
					{
						foreach (var etykieta in stan.Pliki)
							Drukowanie.WydrukujEtykietePdf(etykieta.Zawartosc, $"geis_zbiorczy_{Guid.NewGuid().ToString("N").Replace("-", "")}", false, string.Empty, AdminPrefs.Instance.SciezkaZapisuKopiiEtykiety, AdminPrefs.Instance.SposobZapisuKopiiEtykiety, AdminPrefs.Instance.ProgramDoWydruku);
					}
					else
					{
						_messageService.Show("Przy wydruku etykiet wystąpiły błędy:" + Environment.NewLine + stan.Bledy.ZlaczStringi(Environment.NewLine), "Wydruk etykiet", MessageBoxButton.OK, MessageBoxImage.Hand);
					}
				}
			}
			else
			{
				_messageService.Show("Nie zaznaczono żadnych pozycji do wydruku", "Drukowanie LP", MessageBoxButton.OK, MessageBoxImage.Hand);
			}
		}

		/// <summary>
		/// Flattens sub-package numbers in note order; e.g. notes with 2 and 3 sub-packages yield 5
		/// numbers, and a note with no sub-packages adds none.
		/// </summary>
		private List<string> GetNumeryPodpaczekDlaListow(List<ModelSTD.PRZEWOZNIK.GEIS.ListGeis> listyPaczkowe)
		{
			var result = new List<string>();

			foreach (var list in listyPaczkowe)
			{
				var numeryPodpaczek = list.Podpaczki.Select(x => x.NumerPodpaczki).ToList();
				result.AddRange(numeryPodpaczek);
			}

			return result;
		}

		public ICommand WydrukujEtykieteDoZaznaczonegoListu
		{
			get { return new RelayCommand(WydrukujEtykieteDoZaznaczonegoListuExecute, CanWydrukujEtykieteDoZaznaczonegoListuExecute); }
		}

		private bool CanWydrukujEtykieteDoZaznaczonegoListuExecute()
		{
			return WybranyList != null;
		}

		/// <summary>
		/// Unlike the bulk command, exceptions from the single-note print are not caught here.
		/// </summary>
		private void WydrukujEtykieteDoZaznaczonegoListuExecute()
		{
			DrukujPonowniePojedynczyList(WybranyList);
		}

		public ICommand OtworzUstawieniaWydruku
		{
			get { return new RelayCommand(OtworzUstawieniaWydrukuExecute, CanOtworzUstawieniaWydrukuExecute); }
		}

		public bool CanOtworzUstawieniaWydrukuExecute()
		{
			return true;
		}

		/// <summary>
		/// Permission is checked before the dialog opens; settings are re-read afterwards because
		/// the dialog persists them to the settings file.
		/// </summary>
		public void OtworzUstawieniaWydrukuExecute()
		{
			KontrolaUprawnieniaUzytkownika.Kontroluj(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.GeisUstawieniaWydruku);
			new UstawieniaWydrukuGeisView().ShowDialog();
			_ustWydruku = (DorvaTor.Model.COMON.Serializacja.DeSerializeObject<UstawieniaWydrukuGeis>(UstawieniaWydrukuGeis.NAZWA_PLIKU, DorvaTor.ModelSTD.COMMON.ENUMS.MiejsceZapisu.Ustawienia) ?? new UstawieniaWydrukuGeis());
		}

		public ICommand OtowrzUstawieniaDostepu
		{
			get { return new RelayCommand(OtowrzUstawieniaDostepuExecute, CanOtowrzUstawieniaDostepuExecute); }
		}

		public bool CanOtowrzUstawieniaDostepuExecute()
		{
			return true;
		}

		/// <summary>
		/// After the account dialog, accounts are reloaded so edits made there show in the
		/// selector.
		/// </summary>
		public void OtowrzUstawieniaDostepuExecute()
		{
			KontrolaUprawnieniaUzytkownika.Kontroluj(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.GeisUstawieniaKonta);
			new KontaGeisView(_historia).ShowDialog();

			OdsiezKonta();
		}
		
		/// <summary>
		/// Remembers the current account id, reloads accounts and reselects by id; a removed
		/// account yields null, and with no prior selection the old WybraneKonto reference is kept.
		/// Reselection does not rebuild _usluga.
		/// </summary>
		private void OdsiezKonta()
		{
			var idAktualnegoKonta = WybraneKonto?.Id ?? string.Empty;

			_ustawienia = _historia.PobierzUstawienieAktualnegoProfilu<KontaGeis>(ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia.GeisKonta);
			DostepneKonta = _ustawienia.Konta.ToObservableCollection();

			if (!string.IsNullOrWhiteSpace(idAktualnegoKonta))
			{
				// The reloaded account is a different object, so the setter notifies even when the
				// id is unchanged.
				WybraneKonto = DostepneKonta.FirstOrDefault(x => x.Id == idAktualnegoKonta);
			}
		}

		public ICommand OtworzKonfiguracjeDanychZamawianiaKuriera
		{
			get { return new RelayCommand(OtworzKonfiguracjeDanychZamawianiaKurieraExecute, CanOtworzKonfiguracjeDanychZamawianiaKurieraExecute); }
		}

		public bool CanOtworzKonfiguracjeDanychZamawianiaKurieraExecute()
		{
			return WybraneKonto != null;
		}

		/// <summary>
		/// Accounts are reloaded only when the dialog's view model reports that it saved.
		/// </summary>
		public void OtworzKonfiguracjeDanychZamawianiaKurieraExecute()
		{
			var danezamawianiaKurieraViewModel = new DaneZamawianiaKurieraViewModel(WybraneKonto, _historia);
			_windowService.ShowWindow(danezamawianiaKurieraViewModel, "GEIS -> DANE ZAMAWIANIA KURIERA");

			if (danezamawianiaKurieraViewModel.CzyZapisany)
				OdsiezKonta();
		}
		
		public ICommand UsunList
		{
			get { return new RelayCommand(UsunListExecute, CanUsunListExecute); }
		}

		public bool CanUsunListExecute()
		{
			return WybranyList != null;
		}

		/// <summary>
		/// Order is permission check, confirmation, remote cancellation, then local deletion; the
		/// row leaves the grid only when both deletions succeed, and &amp;&amp; skips the local one
		/// if the remote one fails.
		/// </summary>
		public void UsunListExecute()
		{
			KontrolaUprawnieniaUzytkownika.Kontroluj(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.GeisUsuwanieListu);
			if (MessageBoxResult.Yes ==
				DXMessageBox.Show($"Czy na pewno chcesz usunąć list {WybranyList.NumerListu}?", "Usuwanie", MessageBoxButton.YesNo, MessageBoxImage.Question))
			{
				if (AnaulujPrzesylke(WybranyList) &&
					_historia.UsunList(WybranyList.ID, AdminPrefs.Instance.GetIdZalogowanego()))
				{
					WyswietloneListy.Remove(WybranyList);
				}
			}
		}

		public ICommand DodajListRecznyParcel
		{
			get { return new RelayCommand(DodajListRecznyParcelExecute, () => WybraneKonto != null); }
		}

		/// <summary>
		/// Builds an unsaved note (ID 0) from a manual source, prefilled with the account's sender,
		/// today's pickup date and one empty sub-package, then hands it to the save service.
		/// </summary>
		public void DodajListRecznyParcelExecute()
		{
			KontrolaUprawnieniaUzytkownika.Kontroluj(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.GeisDodanieRecznego);
			var zrodlo = DaneZrodla.Reczne();
			var noweDane = new ModelSTD.PRZEWOZNIK.GEIS.ListGeis
			{
				ID = 0,
				IdPms = zrodlo.Id,
				Pms = zrodlo.Rodzaj,
				NumerPms = zrodlo.Numer,
				NazwaBazy = zrodlo.NazwaBazy,
				GuidKonta = WybraneKonto.Id,
				MetodaEksportu = ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.Geis,
				Nadawca = WybraneKonto.DaneNadawcy,
				DataOdbioru = DateTime.Today,
				Odbiorca = new AdresGeis(),
				KontaktOdbiorcy = new KontaktGeis(),
				Uslugi = new UslugiGeis(),
				Podpaczki = new List<PodpaczkaGeis> { new PodpaczkaGeis() },
				KanalDystrybucji = KanalDystrybucjiGeis.Parcel,
				Guid = Guid.NewGuid().ToString("N").Replace("-", "")
			};
			var geisService = new GeisService(WybraneKonto, _zapisywarkaDanychListu);
			geisService.ZapiszList(noweDane, ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.Geis, _historia, true, _ustWydruku, _windowService, _messageService,
				_slownikPaczek, _wyszukiwarkaKontrahentow);
		}

		public ICommand DodajListRecznyCargo
		{
			get { return new RelayCommand(DodajListRecznyCargoExecute, () => WybraneKonto != null); }
		}

		/// <summary>
		/// Same as the Parcel variant except for the channel and for the export method passed to
		/// ZapiszList.
		/// </summary>
		public void DodajListRecznyCargoExecute()
		{
			KontrolaUprawnieniaUzytkownika.Kontroluj(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.GeisDodanieRecznego);
			var zrodlo = DaneZrodla.Reczne();
			var noweDane = new ModelSTD.PRZEWOZNIK.GEIS.ListGeis
			{
				ID = 0,
				IdPms = zrodlo.Id,
				Pms = zrodlo.Rodzaj,
				NumerPms = zrodlo.Numer,
				NazwaBazy = zrodlo.NazwaBazy,
				GuidKonta = WybraneKonto.Id,
				MetodaEksportu = ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.Geis,
				Nadawca = WybraneKonto.DaneNadawcy,
				DataOdbioru = DateTime.Today,
				Odbiorca = new AdresGeis(),
				KontaktOdbiorcy = new KontaktGeis(),
				Uslugi = new UslugiGeis(),
				Podpaczki = new List<PodpaczkaGeis> { new PodpaczkaGeis() },
				KanalDystrybucji = KanalDystrybucjiGeis.Cargo,
				Guid = Guid.NewGuid().ToString("N").Replace("-", "")
			};
			var geisService = new GeisService(WybraneKonto, _zapisywarkaDanychListu);
			geisService.ZapiszList(noweDane, ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.GeisCargo, _historia, true, _ustWydruku, _windowService, _messageService,
				_slownikPaczek, _wyszukiwarkaKontrahentow);
		}

		public ICommand ZamowKuriera
		{
			get { return new RelayCommand(ZamowKurieraExecute, CanZamowKurieraExecute); }
		}

		public bool CanZamowKurieraExecute()
		{
			return WybraneKonto != null;
		}

		/// <summary>
		/// Shows confirmation only on success; cancelling the dialog shows nothing.
		/// </summary>
		public void ZamowKurieraExecute()
		{
			if (ZamowieniaKuriera())
				DXMessageBox.Show("Zamówienie zostało złożone pomyślnie", "Zamówienie kuriera", MessageBoxButton.OK, MessageBoxImage.Asterisk);
		}

		#region Operacje na pojedynczych listach

		/// <summary>
		/// Parcel labels are requested per sub-package and Cargo by the single note number; any
		/// other channel throws. Unlike bulk printing, this uses the configured format and
		/// label-printer settings.
		/// </summary>
		private void DrukujPonowniePojedynczyList(ModelSTD.PRZEWOZNIK.GEIS.ListGeis listDoWydruku)
		{
			var numeryStickerow = new List<string>();
			if (listDoWydruku.KanalDystrybucji == KanalDystrybucjiGeis.Parcel)
			{
				numeryStickerow = listDoWydruku.Podpaczki.Select(x => x.NumerPodpaczki).ToList();
			}
			else if (listDoWydruku.KanalDystrybucji == KanalDystrybucjiGeis.Cargo)
			{
				numeryStickerow = new List<string>() { listDoWydruku.NumerListu };
			}
			else
			{
				throw new Exception($"Nieprawidłowy kanał dystrybucji '{listDoWydruku.KanalDystrybucji}'. Nie można ustalić numerów paczek do wydruku.");
			}

			var stan = _usluga.DrukujEtykiete(
				listDoWydruku.KanalDystrybucji,
				numeryStickerow,
				_ustWydruku.FormatEtykiety,
				_ustWydruku.RozdzielczoscEtykiety,
				_ustWydruku.PozycjaEtykiety);

			if (stan.Status == StatusPobraniaEtykiety.Pobrano)
			{
				foreach (var etykieta in stan.Pliki)
					Drukowanie.WydrukujEtykietePdf(etykieta.Zawartosc, listDoWydruku.NumerListu, _ustWydruku.WysylajEtykieteDoDrukarki,
						_ustWydruku.NazwaDrukarkiEtykiet, AdminPrefs.Instance.SciezkaZapisuKopiiEtykiety,
						AdminPrefs.Instance.SposobZapisuKopiiEtykiety, AdminPrefs.Instance.ProgramDoWydruku);
			}
			else
			{
				_messageService.Show("Przy wydruku etykiet wystąpiły błędy:" + Environment.NewLine + stan.Bledy.ZlaczStringi(Environment.NewLine), "Wydruk etykiet", MessageBoxButton.OK, MessageBoxImage.Hand);
			}
		}

		private bool ZamowieniaKuriera()
		{
			bool zamowiono = false;
			bool zakoncz = false;
			string informacja = string.Empty;
			// A missing default order falls back to empty defaults so the fields below can be
			// read.
			var domyslneDane = WybraneKonto.DaneZamawianiaKuriera ?? new ZamowienieKurieraGeis();
			var zamowienie = new ZamowienieKurieraGeis
			{
				Kanal = domyslneDane.Kanal,
				DaneKontaktowe = domyslneDane?.DaneKontaktowe ?? new KontaktGeis(),
				PodjecieOd = DateTime.Today.AddHours(domyslneDane.PodjecieOd.Hour).AddMinutes(domyslneDane.PodjecieOd.Minute),
				PodjecieDo = domyslneDane.PodjecieDo.HasValue ? DateTime.Today.AddHours(domyslneDane.PodjecieDo.Value.Hour).AddMinutes(domyslneDane.PodjecieDo.Value.Minute) : (DateTime?)null,
				LiczbaOpakowan = domyslneDane.LiczbaOpakowan,
				CalkowitaWaga = domyslneDane.CalkowitaWaga,
				Uwagi = domyslneDane.Uwagi
			};

			// The dialog reopens with the last API message until an order succeeds or the user
			// cancels; the same zamowienie object is reused, so the user's edits carry over
			// between attempts.
			do
			{
				var viewModel = new ZamowienieKurieraGeisViewModel(zamowienie, informacja);
				new ZamowienieKurieraGeisView(viewModel).ShowDialog();
				if (viewModel.CzyZapisany)
				{
					zamowiono = _usluga.ZamowKuriera(zamowienie, out informacja);
					if (zamowiono)
						zakoncz = true;
				}
				else
				{
					zakoncz = true;
				}
			} while (!zakoncz);
			// Cancelling after failed attempts returns false, because zamowiono keeps the last
			// failed result.
			return zamowiono;
		}

		/// <summary>
		/// Returns true or throws with the API's message, so callers never see false.
		/// </summary>
		private bool AnaulujPrzesylke(ModelSTD.PRZEWOZNIK.GEIS.ListGeis list)
		{
			string komunikat = string.Empty;
			var wynik = _usluga.UsunList(list.NumerListu, list.KanalDystrybucji, out komunikat);

			if (wynik == false)
				throw new KomunikatException(komunikat);

			return wynik;
		}
		#endregion

		#endregion
	}
}
