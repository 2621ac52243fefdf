/*
 * Lists and manages JAS FBG consignment notes for one chosen carrier account: it fetches stored
 * notes by date and manifest filter, prints their labels, deletes them, adds manual ones and
 * closes checked ones onto a handover manifest. The selected account (WybraneKonto) drives it:
 * choosing one clears the grid and builds the ApiJasService that label printing uses, and most
 * commands are enabled only while an account is selected. Print settings are loaded from a file
 * once and kept in _ustawieniaWydruku, which every print path reads. Each command property returns
 * a fresh RelayCommand, so setters raise PropertyChanged for the command names to make bindings
 * re-query CanExecute.
 */
using DevExpress.Mvvm;
using DorvaTor.External.Jas;
using DorvaTor.Model.COMON;
using DorvaTor.Model.COMON.ENUMS;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.COMMON;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.ModelSTD.PRZEWOZNIK.JAS;
using DorvaTor.ModelSTD.PRZEWOZNIK.JAS.INTERFEJSY;
using DorvaTor.Model.UZYTKOWNICY;
using DorvaTor.Model.WYDRUKI;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.POWIADOMIENIA;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BLEDY;
using DorvaTor.View.PRZEWOZNIK.COMON;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace DorvaTor.View.PRZEWOZNIK.JAS.VIEWMODEL
{
	[System.Serializable]
	public class ListyJasViewModel : DorvaTor.View.PRZEWOZNIK.COMON.ModulKurieraViewModelBase
	{
		/// <summary>
		/// Store of JAS notes: queries the displayed list and deletes notes.
		/// </summary>
		private DorvaTor.ModelSTD.PRZEWOZNIK.JAS.INTERFEJSY.IHistoriaJasFbg _historiaJas;
		private DorvaTor.Model.INTERFEJSY.IHistoriaDodajList _historiaDodajList;
		private DorvaTor.Model.INTERFEJSY.IHistoriaSlownikPaczek _slownikpaczek;
		/// <summary>
		/// Account settings of the current profile; reloaded after the accounts window saves.
		/// </summary>
		private DorvaTor.ModelSTD.PRZEWOZNIK.JAS.KontaJas _konta;
		/// <summary>
		/// Cached print settings, read by every print method; replaced only when the print settings
		/// window saves.
		/// </summary>
		private DorvaTor.ModelSTD.PRZEWOZNIK.JAS.UstawieniaWydrukuJas _ustawieniaWydruku;
		/// <summary>
		/// Client bound to one account; recreated in WybranoKontoExecute each time the selected
		/// account changes through that command.
		/// </summary>
		private DorvaTor.External.Jas.ApiJasService _api;
		private DorvaTor.Model.INTERFEJSY.IWindowService _windowService;
		private DorvaTor.Model.INTERFEJSY.IMessageBoxService _messageService;
		private DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY.IBazaUstawienPlikowych _bazaUstawienPlikowych;
		private DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY.IBazaUstawien _bazaUstawien;
		private DorvaTor.Model.PRZEWOZNIK.FORMULARZ.IWyszukiwarkaKontrahentowWZrodlach _wyszukiwarkaKontrahentow;
		private DorvaTor.Model.INTERFEJSY.IHistoriaDodajDaneListu _historiaDodajDaneListu;
		private readonly DorvaTor.Model.HISTORIA.IHistoriaManifest _numerManifestu;
		private readonly DorvaTor.Model.INTERFEJSY.IZmianaStatusuNaZamkniety _zamykanie;
		private readonly DorvaTor.Model.HISTORIA.Historia _historiaDoPowiadomien;
		private DorvaTor.ModelSTD.POWIADOMIENIA.IPowiadomieniaService _powiadomienia;

		private DorvaTor.Model.COMON.FiltryAplikacji _filtry;
		private System.Collections.ObjectModel.ObservableCollection<DorvaTor.ModelSTD.PRZEWOZNIK.JAS.ListJasWyswietlany> _wyswietloneListy;
		private DorvaTor.ModelSTD.PRZEWOZNIK.JAS.ListJasWyswietlany _wybranyList;
		private System.Collections.ObjectModel.ObservableCollection<DorvaTor.ModelSTD.PRZEWOZNIK.JAS.KontoJas> _dostepneKonta;
		private DorvaTor.ModelSTD.PRZEWOZNIK.JAS.KontoJas _wybraneKonto;

		public ListyJasViewModel(DorvaTor.ModelSTD.PRZEWOZNIK.JAS.INTERFEJSY.IHistoriaJasFbg historiaJas, DorvaTor.Model.INTERFEJSY.IWindowService windowService, DorvaTor.Model.INTERFEJSY.IMessageBoxService messageService, DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY.IBazaUstawienPlikowych bazaUstawienPlikowych, DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY.IBazaUstawien bazaUstawien, DorvaTor.Model.PRZEWOZNIK.FORMULARZ.IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow, DorvaTor.Model.COMON.FiltryAplikacji filtry, DorvaTor.Model.INTERFEJSY.IHistoriaDodajList historiaDodajList, DorvaTor.Model.INTERFEJSY.IHistoriaSlownikPaczek slownikpaczek, DorvaTor.Model.INTERFEJSY.IHistoriaDodajDaneListu historiaDodajDaneListu, DorvaTor.Model.HISTORIA.IHistoriaManifest numerManifestu, DorvaTor.Model.INTERFEJSY.IZmianaStatusuNaZamkniety zamykanie, DorvaTor.Model.HISTORIA.Historia historiaDoPowiadomien, DorvaTor.ModelSTD.POWIADOMIENIA.IPowiadomieniaService powiadomienia)
		{
			_historiaJas = historiaJas;
			_windowService = windowService;
			_messageService = messageService;
			_bazaUstawienPlikowych = bazaUstawienPlikowych;
			_bazaUstawien = bazaUstawien;
			_wyszukiwarkaKontrahentow = wyszukiwarkaKontrahentow;
			Filtry = filtry;
			_historiaDodajList = historiaDodajList;
			_slownikpaczek = slownikpaczek;
			_historiaDodajDaneListu = historiaDodajDaneListu;
			_numerManifestu = numerManifestu;
			_zamykanie = zamykanie;
			_historiaDoPowiadomien = historiaDoPowiadomien;
			_powiadomienia = powiadomienia;
			// Accounts are read before WybraneKonto is assigned, because the selection is looked
			// up by the default account's Id inside this list.
			_konta = _bazaUstawien.PobierzUstawienieAktualnegoProfilu<DorvaTor.ModelSTD.PRZEWOZNIK.JAS.KontaJas>(DorvaTor.ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia.JasFbgKonta);
			DostepneKonta = new System.Collections.ObjectModel.ObservableCollection<DorvaTor.ModelSTD.PRZEWOZNIK.JAS.KontoJas>(_konta.Konta);
			WybraneKonto = _konta.GetKonto(_konta.GetDomyslneKonto()?.Id ?? string.Empty);
			// Called directly so the grid starts empty and _api exists before any label command
			// runs.
			WybranoKontoExecute();
			FiltrPobierania = new System.Collections.ObjectModel.ObservableCollection<string>()
			{
				Wszystkie, BezManifestu
			};
			// The 30-day default range is set first and the saved date filter from Filtry is
			// applied after it, so Filtry must already be assigned above. For example, if today is
			// the 31st of a 31-day month, DataOd starts on the 1st.
			PrzypiszWszystkieFiltryDat();
			DataOd = System.DateTime.Today.AddDays(-30.0);
			DataDo = System.DateTime.Today;
			ZmienUstawienieDatyExecute(Filtry.JasWybranyFiltrDaty);
			// Read here so printing works without the user opening the print settings window
			// first.
			_ustawieniaWydruku = _bazaUstawienPlikowych.ZPliku<DorvaTor.ModelSTD.PRZEWOZNIK.JAS.UstawieniaWydrukuJas>(DorvaTor.ModelSTD.PRZEWOZNIK.JAS.UstawieniaWydrukuJas.NAZWA_PLIKU);
			// Starts the grid empty; notes appear only after PobierzListy runs.
			WyswietloneListy = new System.Collections.ObjectModel.ObservableCollection<DorvaTor.ModelSTD.PRZEWOZNIK.JAS.ListJasWyswietlany>();
		}
		public DorvaTor.Model.COMON.FiltryAplikacji Filtry
		{
			get
			{
				return _filtry;
			}

			set
			{
				if (object.Equals(_filtry, value))
				{
					return;
				}

				_filtry = value;
				// PobierzListy depends on the filter, so its binding is refreshed along with
				// Filtry.
				OnPropertyChanged(nameof(PobierzListy));
				OnPropertyChanged(nameof(Filtry));
			}
		}
		public System.Collections.ObjectModel.ObservableCollection<DorvaTor.ModelSTD.PRZEWOZNIK.JAS.ListJasWyswietlany> WyswietloneListy
		{
			get
			{
				return _wyswietloneListy;
			}

			private set
			{
				if (object.Equals(_wyswietloneListy, value))
				{
					return;
				}

				_wyswietloneListy = value;
				// Replacing the collection raises change notices for the commands that read it, so
				// WPF fetches new command instances and re-evaluates them.
				OnPropertyChanged(nameof(DrukujListyZbiorczo));
				OnPropertyChanged(nameof(USUNList));
				OnPropertyChanged(nameof(GenerujDokumentPrzekazaniaPaczek));
				OnPropertyChanged(nameof(WyswietloneListy));
			}
		}
		public DorvaTor.ModelSTD.PRZEWOZNIK.JAS.ListJasWyswietlany WybranyList
		{
			get
			{
				return _wybranyList;
			}

			set
			{
				if (object.Equals(_wybranyList, value))
				{
					return;
				}

				_wybranyList = value;
				// Selecting a row enables or disables the single-label print and delete commands.
				OnPropertyChanged(nameof(WydrukujEtykieteDoZaznaczonegoListu));
				OnPropertyChanged(nameof(DrukujListyZbiorczo));
				OnPropertyChanged(nameof(USUNList));
				OnPropertyChanged(nameof(WybranyList));
			}
		}
		public System.Collections.ObjectModel.ObservableCollection<DorvaTor.ModelSTD.PRZEWOZNIK.JAS.KontoJas> DostepneKonta
		{
			get
			{
				return _dostepneKonta;
			}

			set
			{
				if (object.Equals(_dostepneKonta, value))
				{
					return;
				}

				_dostepneKonta = value;
				OnPropertyChanged(nameof(OtowrzUstawieniaDostepu));
				OnPropertyChanged(nameof(DostepneKonta));
			}
		}
		public DorvaTor.ModelSTD.PRZEWOZNIK.JAS.KontoJas WybraneKonto
		{
			get
			{
				return _wybraneKonto;
			}

			set
			{
				if (object.Equals(_wybraneKonto, value))
				{
					return;
				}

				// A new account changes which commands are allowed, so every command whose
				// CanExecute checks WybraneKonto is re-raised here.
				_wybraneKonto = value;
				OnPropertyChanged(nameof(WybranoKonto));
				OnPropertyChanged(nameof(PobierzListy));
				OnPropertyChanged(nameof(OtowrzUstawieniaDostepu));
				OnPropertyChanged(nameof(DodajListReczny));
				OnPropertyChanged(nameof(GenerujDokumentPrzekazaniaPaczek));
				OnPropertyChanged(nameof(WybraneKonto));
			}
		}
		public System.Windows.Input.ICommand WybranoKonto
		{
			get
			{
				return new DorvaTor.View.COMMON.RelayCommand(WybranoKontoExecute, CanWybranoKontoExecute);
			}
		}

		public bool CanWybranoKontoExecute()
		{
			return WybraneKonto != null;
		}

		public void WybranoKontoExecute()
		{
			// Notes from the previous account are cleared so none is printed through a client for
			// a different account.
			WyswietloneListy = new System.Collections.ObjectModel.ObservableCollection<DorvaTor.ModelSTD.PRZEWOZNIK.JAS.ListJasWyswietlany>();
			_api = new DorvaTor.External.Jas.ApiJasService(WybraneKonto);
		}
		public System.Windows.Input.ICommand PobierzListy
		{
			get
			{
				return new DorvaTor.View.COMMON.RelayCommand(PobierzListyExecute, CanPobierzListyExecute);
			}
		}

		private bool CanPobierzListyExecute()
		{
			return WybraneKonto != null;
		}

		/// <summary>
		/// The grid is cleared first, so if the query throws, rows from an earlier query are not
		/// left on screen.
		/// </summary>
		private void PobierzListyExecute()
		{
			WyswietloneListy = new System.Collections.ObjectModel.ObservableCollection<DorvaTor.ModelSTD.PRZEWOZNIK.JAS.ListJasWyswietlany>();
			// The two flags are derived from the one chosen filter: with JasWybranyFiltrPobierania
			// equal to BezManifestu the call gets (true, false, ...), and with Wszystkie it gets
			// (false, true, ...). Results are limited to DataOd..DataDo and to the selected
			// account's Id.
			System.Collections.Generic.List<DorvaTor.ModelSTD.PRZEWOZNIK.JAS.ListJasWyswietlany> listy = _historiaJas.GetListyJas(Filtry.JasWybranyFiltrPobierania == BezManifestu, Filtry.JasWybranyFiltrPobierania == Wszystkie, DataOd, DataDo, WybraneKonto.Id);
			WyswietloneListy = DorvaTor.ModelSTD.ROZSZEZENIA.CollectionExtension.ToObservableCollection<DorvaTor.ModelSTD.PRZEWOZNIK.JAS.ListJasWyswietlany>(listy);
		}
		public System.Windows.Input.ICommand OtowrzUstawieniaDostepu
		{
			get
			{
				return new DorvaTor.View.COMMON.RelayCommand(OtowrzUstawieniaDostepuExecute, () => true);
			}
		}

		public void OtowrzUstawieniaDostepuExecute()
		{
			// The permission check runs before the window opens.
			DorvaTor.Model.UZYTKOWNICY.KontrolaUprawnieniaUzytkownika.Kontroluj(DorvaTor.ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.JasUstawieniaKonta);

			KontaJasViewModel kontaModel = new KontaJasViewModel(_bazaUstawien);
			_windowService.ShowWindow(kontaModel, "JAS FBG Konta");
			// Accounts are reloaded only when the window reports a save; a cancelled window leaves
			// the list and selection unchanged.
			if (kontaModel.CzyZapisany)
			{
				_konta = _bazaUstawien.PobierzUstawienieAktualnegoProfilu<DorvaTor.ModelSTD.PRZEWOZNIK.JAS.KontaJas>(DorvaTor.ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia.JasFbgKonta);
				DostepneKonta = new System.Collections.ObjectModel.ObservableCollection<DorvaTor.ModelSTD.PRZEWOZNIK.JAS.KontoJas>(_konta.Konta);
				if (WybraneKonto != null)
				{
					// The selection is matched again by Id against the new objects. If that
					// account was removed, FirstOrDefault yields null and every command that needs
					// an account becomes disabled.
					WybraneKonto = DostepneKonta.FirstOrDefault((DorvaTor.ModelSTD.PRZEWOZNIK.JAS.KontoJas x) => x.Id == WybraneKonto.Id);
				}
			}
		}
		public System.Windows.Input.ICommand OtworzUstawieniaWydruku
		{
			get
			{
				return new DorvaTor.View.COMMON.RelayCommand(OtworzUstawieniaWydrukuExecute, () => true);
			}
		}

		public void OtworzUstawieniaWydrukuExecute()
		{
			DorvaTor.Model.UZYTKOWNICY.KontrolaUprawnieniaUzytkownika.Kontroluj(DorvaTor.ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.JasUstawieniaWydruku);
			// A fresh copy is read from the file rather than handing over the cached object, so
			// edits in a cancelled window never reach _ustawieniaWydruku.
			DorvaTor.ModelSTD.PRZEWOZNIK.JAS.UstawieniaWydrukuJas ustawieniaWydruku = _bazaUstawienPlikowych.ZPliku<DorvaTor.ModelSTD.PRZEWOZNIK.JAS.UstawieniaWydrukuJas>(DorvaTor.ModelSTD.PRZEWOZNIK.JAS.UstawieniaWydrukuJas.NAZWA_PLIKU);
			UstawieniaWydrukuJasViewModel ustawienia = new UstawieniaWydrukuJasViewModel(ustawieniaWydruku);
			_windowService.ShowWindow(ustawienia, "JAS FBG - wydruki");
			if (ustawienia.CzyZapisany)
			{
				_ustawieniaWydruku = ustawienia.Ustawienia;
				// The saved settings replace the cache and are also written back to the settings
				// file.
				_bazaUstawienPlikowych.DoPliku(_ustawieniaWydruku);
			}
		}
		public System.Windows.Input.ICommand WydrukujEtykieteDoZaznaczonegoListu
		{
			get
			{
				return new DorvaTor.View.COMMON.RelayCommand(WydrukujEtykieteDoZaznaczonegoListuExecute, CanWydrukujEtykieteDoZaznaczonegoListuExecute);
			}
		}

		private bool CanWydrukujEtykieteDoZaznaczonegoListuExecute()
		{
			return WybranyList != null;
		}

		private void WydrukujEtykieteDoZaznaczonegoListuExecute()
		{
			// Prints the labels of the highlighted row only, unlike DrukujListyZbiorczo, which
			// uses the checkboxes.
			DrukujEtykiete(WybranyList);
		}
		public System.Windows.Input.ICommand DrukujListyZbiorczo
		{
			get
			{
				return new DorvaTor.View.COMMON.RelayCommand(DrukujListyZbiorczoExecute, () => true);
			}
		}

		public void DrukujListyZbiorczoExecute()
		{
			// Works on rows whose Zaznaczony checkbox is set, not on WybranyList.
			System.Collections.Generic.List<DorvaTor.ModelSTD.PRZEWOZNIK.JAS.ListJasWyswietlany> listyDoWydruku = WyswietloneListy.Where(x => x.Zaznaczony).ToList();
			if (!listyDoWydruku.Any())
			{
				_messageService.Show("Nie zaznaczono żadnych pozycji do wydruku", "Drukowanie LP", MessageBoxButton.OK, MessageBoxImage.Hand);
				return;
			}
			// A label that fails to download shows its error inside DrukujEtykiete and returns, so
			// the loop goes on to the next checked note.
			foreach (DorvaTor.ModelSTD.PRZEWOZNIK.JAS.ListJasWyswietlany list in listyDoWydruku)
			{
				DrukujEtykiete(list);
			}
		}
		public System.Windows.Input.ICommand USUNList
		{
			get
			{
				return new DorvaTor.View.COMMON.RelayCommand(USUNListExecute, CanUSUNListExecute);
			}
		}

		private bool CanUSUNListExecute()
		{
			return WybranyList != null;
		}

		private void USUNListExecute()
		{
			DorvaTor.Model.UZYTKOWNICY.KontrolaUprawnieniaUzytkownika.Kontroluj(DorvaTor.ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.JasUsuwanieListu);
			// Deletion requires the user's Yes; any other answer leaves the note untouched.
			System.Windows.MessageBoxResult result = _messageService.Show("Czy na pewno chcesz usunąć list " + WybranyList.NumerListu + "?", "Usuwanie", MessageBoxButton.YesNo, MessageBoxImage.Question);
			if (MessageBoxResult.Yes == result)
			{
				// Removed from storage along with the logged-in user's id, then from the bound
				// collection, so the grid updates without running PobierzListy again.
				_historiaJas.UsunList(WybranyList.ID, DorvaTor.Model.COMON.AdminPrefs.Instance.GetIdZalogowanego());
				WyswietloneListy.Remove(WybranyList);
			}
		}
		public System.Windows.Input.ICommand DodajListReczny
		{
			get
			{
				return new DorvaTor.View.COMMON.RelayCommand(DodajListRecznyExecute, CanDodajListRecznyExecute);
			}
		}

		public bool CanDodajListRecznyExecute()
		{
			return WybraneKonto != null;
		}

		/// <summary>
		/// Builds an empty note with defaults and passes it to JasService.ZapiszList, which is
		/// given the dialogs, the services and the save strategy. Nothing here adds the result to
		/// WyswietloneListy, so it appears after the next PobierzListy.
		/// </summary>
		public void DodajListRecznyExecute()
		{
			DorvaTor.Model.UZYTKOWNICY.KontrolaUprawnieniaUzytkownika.Kontroluj(DorvaTor.ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.JasDodawanieRecznego);
			DorvaTor.ModelSTD.COMMON.DaneZrodla dane = DorvaTor.ModelSTD.COMMON.DaneZrodla.Reczne();
			DorvaTor.Model.INTERFEJSY.IZapisywanieDanychListu dodawanie = DorvaTor.Model.PRZEWOZNIK.COMMON.ZapisywanieDanychListuFactory.GetDlaPP(_bazaUstawien, _historiaDodajDaneListu);
			DorvaTor.ModelSTD.PRZEWOZNIK.JAS.ListJas list = new DorvaTor.ModelSTD.PRZEWOZNIK.JAS.ListJas();
			// Ties the note to a manual data source, the current time and the selected account.
			list.ZapiszDaneZrodla(dane, System.DateTime.Now, WybraneKonto);
			list.MetodaEksportu = DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.JasFbg;
			// The loading place comes from the account, so a manual note starts with the account's
			// own sender location.
			list.MiejsceZaladunku = WybraneKonto.MiejsceZaladunku;
			list.MiejsceRozladunku = new DorvaTor.ModelSTD.PRZEWOZNIK.JAS.KontrahentJas();
			list.Odbiorca = new DorvaTor.ModelSTD.PRZEWOZNIK.JAS.KontrahentJas();
			// Defaults: freight paid by the receiver, empty parcel and return-document lists,
			// dispatch now and delivery tomorrow, both with time "00:00". For example, a note
			// created at 14:20 has DataNadania at 14:20 today and DataDoreczenia at midnight
			// tomorrow.
			list.FrachtOplaca = DorvaTor.ModelSTD.PRZEWOZNIK.JAS.ENUMS.PlatnikJasEnum.Odbiorca;
			list.Pobranie = new DorvaTor.ModelSTD.PRZEWOZNIK.JAS.PobranieJas();
			list.Uslugi = new DorvaTor.ModelSTD.PRZEWOZNIK.JAS.UslugiJas();
			list.Paczki = new System.Collections.Generic.List<DorvaTor.ModelSTD.PRZEWOZNIK.JAS.PaczkaJas>();
			list.DokumentyZwrotne = new System.Collections.Generic.List<DorvaTor.ModelSTD.PRZEWOZNIK.JAS.DokumentJas>();
			list.DataNadania = System.DateTime.Now;
			list.GodzinaNadania = "00:00";
			list.DataDoreczenia = System.DateTime.Today.AddDays(1.0);
			list.GodzinaDoreczenia = "00:00";
			JasService.ZapiszList(list, _historiaDodajList, _slownikpaczek, true, _konta, WybraneKonto, _ustawieniaWydruku, _windowService, _messageService, _wyszukiwarkaKontrahentow, dodawanie);
		}

		public System.Windows.Input.ICommand GenerujDokumentPrzekazaniaPaczek
		{
			get
			{
				return new DorvaTor.View.COMMON.RelayCommand(GenerujDokumentPrzekazaniaPaczekExecute, CanGenerujDokumentPrzekazaniaPaczekExecute);
			}
		}

		private bool CanGenerujDokumentPrzekazaniaPaczekExecute()
		{
			return WybraneKonto != null;
		}
		private void GenerujDokumentPrzekazaniaPaczekExecute()
		{
			// Uses the checked rows; with none checked it warns and stops before a manifest number
			// is taken.
			System.Collections.Generic.List<DorvaTor.ModelSTD.PRZEWOZNIK.JAS.ListJasWyswietlany> listyDoWydruku = WyswietloneListy.Where(x => x.Zaznaczony).ToList();
			if (!listyDoWydruku.Any())
			{
				_messageService.Show("Zaznacz listy do załaczenia na manifeście.", "Przygotowanie manifestu", MessageBoxButton.OK, MessageBoxImage.Hand);
				return;
			}
			System.Collections.Generic.List<DorvaTor.ModelSTD.INTERFEJSY.IPozycjaZestawienia> pozycje = listyDoWydruku.ToList<DorvaTor.ModelSTD.INTERFEJSY.IPozycjaZestawienia>();
			// A new manifest number is taken before the document is generated, because Generuj
			// needs it for the content and the name it returns.
			int nrZestawienia = _numerManifestu.GenerujKolejnyNumerZestawienia();
			string nazwaZestawienia = string.Empty;
			// Returns the path of the generated file and, through the out parameter, the manifest
			// name that is then stored on each note.
			string plikZestawienia = DorvaTor.Model.WYDRUKI.ZestawienieService.Generuj(pozycje, nrZestawienia, out nazwaZestawienia, WybraneKonto.MiejsceZaladunku.Nazwa, string.Empty, "DorvaTor2", DorvaTor.Model.COMON.Serializacja.GetKatalogAplikacji(DorvaTor.ModelSTD.COMMON.ENUMS.MiejsceZapisu.Wydruki));
			// One timestamp is captured before the loop so every note on this manifest gets the
			// same closing time.
			System.DateTime dataZamkniecia = System.DateTime.Now;
			foreach (DorvaTor.ModelSTD.PRZEWOZNIK.JAS.ListJasWyswietlany listJas in listyDoWydruku)
			{
				// Each note is closed both on the displayed object and in storage with status
				// PP_PLP, keeping the grid and the database in step without a reload.
				listJas.SetZamkniecie(nazwaZestawienia, dataZamkniecia);
				_zamykanie.SetStatusZamkniecia(listJas.ID, DorvaTor.ModelSTD.COMON.ENUMS.StatusAplikacji.PP_PLP.ToString(), dataZamkniecia, nazwaZestawienia);
			}

			System.Collections.Generic.List<int> identyfikatoryListowJas = listyDoWydruku.Select(x => x.ID).ToList();
			// One notification covers all the notes on the manifest, identified by their ids.
			_powiadomienia.DodajNowePrzygotowanieManifestu(identyfikatoryListowJas, DorvaTor.Model.COMON.AdminPrefs.Instance.GetIdZalogowanego());
			// Printing is last, after the notes are closed and the notification is recorded; the
			// saved DPP settings decide whether the file goes to a printer, which one and how many
			// copies.
			DorvaTor.Model.WYDRUKI.Drukowanie.WydrukujDpp(plikZestawienia, _ustawieniaWydruku.WysylajDppDoDrukarki, _ustawieniaWydruku.NazwaDrukarkiDpp, _ustawieniaWydruku.LiczbaKopiiDpp, DorvaTor.Model.COMON.AdminPrefs.Instance.ProgramDoWydruku);
		}

		private void DrukujEtykiete(DorvaTor.ModelSTD.PRZEWOZNIK.JAS.ListJasWyswietlany zaznaczony)
		{
			// The label is fetched from the carrier through _api using the note's operator id and
			// the main label format.
			DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.StanOdpowiedziPobraniaPliku odpowiedzEtykieta = _api.PobierzEtykiete(zaznaczony.IdOperatora, _ustawieniaWydruku.FormatEtykiety);
			// On any status other than Pobrano the error is shown and the method returns, so the
			// optional second label is skipped as well.
			if (odpowiedzEtykieta.Status != DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPobraniaEtykiety.Pobrano)
			{
				DorvaTor.View.COMMON.BLEDY.WyswietlenieBleduService.Wyswietl(new DorvaTor.ModelSTD.WYJATKI.KomunikatZOpisemException("Nie udało się wydrukować etykiety", odpowiedzEtykieta));
				return;
			}
			DrukujEtykietePojedyncza(odpowiedzEtykieta.Plik);
			// A second label is fetched only when enabled in the settings, in its own format, and
			// printed through the second printer's settings.
			if (_ustawieniaWydruku.DrukujEtykiete2)
			{
				DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.StanOdpowiedziPobraniaPliku odpowiedzEtykieta2 = _api.PobierzEtykiete(zaznaczony.IdOperatora, _ustawieniaWydruku.FormatEtykiety2);
				if (odpowiedzEtykieta2.Status != DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPobraniaEtykiety.Pobrano)
				{
					DorvaTor.View.COMMON.BLEDY.WyswietlenieBleduService.Wyswietl(new DorvaTor.ModelSTD.WYJATKI.KomunikatZOpisemException("Nie udało się wydrukować dodatkowej etykiety", odpowiedzEtykieta2));
					return;
				}
				DrukujDodatkowaEtykiete(odpowiedzEtykieta2.Plik);
			}
		}

		private void DrukujDodatkowaEtykiete(DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ZwroconaEtykieta plik)
		{
			// Wraps the single label in a list so both paths share the list overload.
			DrukujDodatkowaEtykiete(new System.Collections.Generic.List<DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ZwroconaEtykieta> { plik });
		}
		private void DrukujDodatkowaEtykiete(System.Collections.Generic.List<DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ZwroconaEtykieta> pliki)
		{
			foreach (DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ZwroconaEtykieta item in pliki)
			{
				// Uses the second label's printer flag and printer name; the copy path, copy mode
				// and print program come from AdminPrefs.
				DorvaTor.Model.WYDRUKI.Drukowanie.WydrukujEtykietePdf(item.Zawartosc, item.NumerPaczki, _ustawieniaWydruku.WysylajEtykiete2DoDrukarki, _ustawieniaWydruku.NazwaDrukarkiEtykiety2, DorvaTor.Model.COMON.AdminPrefs.Instance.SciezkaZapisuKopiiEtykiety, DorvaTor.Model.COMON.AdminPrefs.Instance.SposobZapisuKopiiEtykiety, DorvaTor.Model.COMON.AdminPrefs.Instance.ProgramDoWydruku);
			}
		}
		private void DrukujEtykietePojedyncza(DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ZwroconaEtykieta plik)
		{
			DrukujEtykietePojedyncza(new System.Collections.Generic.List<DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ZwroconaEtykieta> { plik });
		}
		private void DrukujEtykietePojedyncza(System.Collections.Generic.List<DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ZwroconaEtykieta> pliki)
		{
			foreach (DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ZwroconaEtykieta item in pliki)
			{
				// Same as the additional-label path, except that it uses the main label printer's
				// flag and name.
				DorvaTor.Model.WYDRUKI.Drukowanie.WydrukujEtykietePdf(item.Zawartosc, item.NumerPaczki, _ustawieniaWydruku.WysylajEtykieteDoDrukarki, _ustawieniaWydruku.NazwaDrukarkiEtykiet, DorvaTor.Model.COMON.AdminPrefs.Instance.SciezkaZapisuKopiiEtykiety, DorvaTor.Model.COMON.AdminPrefs.Instance.SposobZapisuKopiiEtykiety, DorvaTor.Model.COMON.AdminPrefs.Instance.ProgramDoWydruku);
			}
		}
	}
}
