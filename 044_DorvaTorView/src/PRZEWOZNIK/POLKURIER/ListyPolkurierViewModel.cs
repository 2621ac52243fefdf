/*
 * Manages courier shipment lists for one account, covering loading, label printing, cancellation,
 * manual entry and handover protocols. The constructor loads the accounts from profile settings
 * and the print settings from a file, then picks the account flagged as default. Every command
 * below is rebuilt on each property read, so property setters raise change notifications for
 * command names to make bound controls re-query CanExecute. Remote operations go through a
 * PolkurierApiService created per call from WybraneKonto, while the local record is kept through
 * _historia and _zamykanieListu.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Input;
using DevExpress.Xpf.CodeView;
using DorvaTor.External.Polkurier;
using DorvaTor.Model.COMON;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.Model.UZYTKOWNICY;
using DorvaTor.Model.WYDRUKI;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON.ENUMS;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.OPAKOWANIA.INTERFEJSY;
using DorvaTor.ModelSTD.OPAKOWANIA.RODZAJ;
using DorvaTor.ModelSTD.POWIADOMIENIA;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.POLKURIER;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BLEDY;
using DorvaTor.View.PRZEWOZNIK.COMON;

namespace DorvaTor.View.PRZEWOZNIK.POLKURIER
{
	/// <summary>
	/// The base class supplies the message and window services, the date range (DataOd, DataDo),
	/// the download filter constants and the dictionaries passed on to the export service.
	/// </summary>
	public class ListyPolkurierViewModel : ModulKurieraViewModelBase
	{
		private readonly IHistoriaPolkurier _historia;
		/// <summary>
		/// Not readonly because OtowrzUstawieniaDostepuExecute reloads it after the accounts window
		/// returns.
		/// </summary>
		private KontaPolkurier _konta;
		/// <summary>
		/// Not readonly because OtworzUstawieniaWydrukuExecute re-reads it from file after the
		/// print settings window returns.
		/// </summary>
		private UstawieniaWydrukuPolkurier _ustawieniaWydruku;
		private readonly IHistoriaDodajList _dodawanieListu;
		private readonly IZapisywanieDanychListu _zapisywarkaDanychListu;
		private readonly IWyborOpakowan _wyborOpakowan;
		private readonly IZmianaStatusuNaZamkniety _zamykanieListu;
		private readonly IBazaUstawien _bazaUstawien;
		private readonly IBazaUstawienPlikowych _bazaUstawienPlikowych;
		private readonly MapowanieRodzajuOpakowaniaService _mapowaniaRodzajuPaczek;
		private ObservableCollection<WyswietlanyListPolkurier> _wyswietloneListy;
		private WyswietlanyListPolkurier _wybranyList;
		private ObservableCollection<KontoPolkurier> _dostepneKonta;
		private KontoPolkurier _wybraneKonto;


		/// <summary>
		/// Dependencies are null-checked except dodawanieListu, which is passed through unchanged
		/// to the export service in DodajListRecznyExecute.
		/// </summary>
		public ListyPolkurierViewModel(IWindowService windowService, 
			IMessageBoxService messageService, 
			IZapisywanieDanychListu zapisywarkaDanychListu, 
			IBazaUstawien bazaUstawien, 
			IBazaUstawienPlikowych bazaUstawienPlikowych, 
			FiltryAplikacji filtry, 
			IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow, 
			IPowiadomieniaService powiadomienia, 
			IWyborOpakowan wyborOpakowan, 
			IZmianaStatusuNaZamkniety zamykanieListu, 
			IHistoriaDodajList dodawanieListu, 
			IHistoriaSlownikPaczek slownikPaczek,
			ModelSTD.INTERFEJSY.IHistoriaSlownikKrajow slownikKrajow, 
			IHistoriaPolkurier historia, 
			MapowanieRodzajuOpakowaniaService mapowaniaRodzajuPaczek) 
			: base(messageService, windowService, slownikPaczek, wyszukiwarkaKontrahentow, zapisywarkaDanychListu, powiadomienia, bazaUstawien, slownikKrajow)
		{
			_zapisywarkaDanychListu = zapisywarkaDanychListu ?? throw new ArgumentNullException(nameof(zapisywarkaDanychListu));
			_wyborOpakowan = wyborOpakowan ?? throw new ArgumentNullException(nameof(wyborOpakowan));
			_zamykanieListu = zamykanieListu ?? throw new ArgumentNullException(nameof(zamykanieListu));
			_dodawanieListu = dodawanieListu;
			_historia = historia ?? throw new ArgumentNullException(nameof(historia));
			_mapowaniaRodzajuPaczek = mapowaniaRodzajuPaczek ?? throw new ArgumentNullException(nameof(mapowaniaRodzajuPaczek));
			_bazaUstawien = bazaUstawien ?? throw new ArgumentNullException(nameof(bazaUstawien));
			_bazaUstawienPlikowych = bazaUstawienPlikowych ?? throw new ArgumentNullException(nameof(bazaUstawienPlikowych));
			_konta = _bazaUstawien.PobierzUstawienieAktualnegoProfilu<KontaPolkurier>(ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia.PolkurierKonta);
			_ustawieniaWydruku = _bazaUstawienPlikowych.ZPliku<UstawieniaWydrukuPolkurier>(UstawieniaWydrukuPolkurier.NAZWA_PLIKU);
			// Must be assigned before WybranoKontoExecute runs below, because that method calls
			// Clear on this collection.
			WyswietloneListy = new ObservableCollection<WyswietlanyListPolkurier>();
			Filtry = filtry ?? throw new ArgumentNullException(nameof(filtry));
			// Built from _konta loaded just above, so that load has to come first.
			DostepneKonta = _konta.Konta.ToObservableCollection();
			// Null when no account is flagged as default; account-dependent commands then stay
			// disabled until the user picks one.
			WybraneKonto = DostepneKonta.FirstOrDefault(x => x.CzyDomyslne);

			if (WybraneKonto != null && CanWybranoKontoExecute())
				WybranoKontoExecute();

			FiltrPobierania = new ObservableCollection<string> { Wszystkie, BezManifestu };
			PrzypiszWszystkieFiltryDat();
			// Applies the date filter choice stored in Filtry, so the date range starts out as it
			// was last left.
			ZmienUstawienieDatyExecute(Filtry.PolkurierWybranyFiltrDaty);
		}


		public ObservableCollection<WyswietlanyListPolkurier> WyswietloneListy
		{
			get => _wyswietloneListy;
			private set
			{
				if (Equals(_wyswietloneListy, value)) return;
				_wyswietloneListy = value;
				// Each command property returns a new RelayCommand, so notifying its name makes
				// the binding fetch a fresh command whose CanExecute reflects the new state.
				OnPropertyChanged(nameof(WybranoKonto));
				OnPropertyChanged(nameof(PobierzListy));
				OnPropertyChanged(nameof(DrukujEtykietyZbiorczo));
				OnPropertyChanged(nameof(UsunWybrany));
				OnPropertyChanged(nameof(GenerujDokumentPrzekazaniaPaczek));
				OnPropertyChanged(nameof(WyswietloneListy));
			}
		}
		public WyswietlanyListPolkurier WybranyList
		{
			get => _wybranyList;
			set
			{
				if (Equals(_wybranyList, value)) return;
				_wybranyList = value;
				OnPropertyChanged(nameof(WydrukWybranego));
				OnPropertyChanged(nameof(UsunWybrany));
				OnPropertyChanged(nameof(WybranyList));
			}
		}
		public ObservableCollection<KontoPolkurier> DostepneKonta
		{
			get => _dostepneKonta;
			private set
			{
				if (Equals(_dostepneKonta, value)) return;
				_dostepneKonta = value;
				OnPropertyChanged(nameof(OtowrzUstawieniaDostepu));
				OnPropertyChanged(nameof(DostepneKonta));
			}
		}
		public KontoPolkurier WybraneKonto
		{
			get => _wybraneKonto;
			set
			{
				if (Equals(_wybraneKonto, value)) return;
				_wybraneKonto = value;
				OnPropertyChanged(nameof(WybranoKonto));
				OnPropertyChanged(nameof(OtowrzUstawieniaDostepu));
				OnPropertyChanged(nameof(PobierzListy));
				OnPropertyChanged(nameof(WydrukWybranego));
				OnPropertyChanged(nameof(DrukujEtykietyZbiorczo));
				OnPropertyChanged(nameof(UsunWybrany));
				OnPropertyChanged(nameof(DodajListReczny));
				OnPropertyChanged(nameof(GenerujDokumentPrzekazaniaPaczek));
				OnPropertyChanged(nameof(WybraneKonto));
			}
		}

		/// <summary>
		/// Switching accounts only empties the grid; lists are fetched again only through
		/// PobierzListy.
		/// </summary>
		public ICommand WybranoKonto => new RelayCommand(WybranoKontoExecute, CanWybranoKontoExecute);
		private bool CanWybranoKontoExecute() => WybraneKonto != null;
		private void WybranoKontoExecute() => WyswietloneListy.Clear();

		public ICommand OtworzUstawieniaWydruku => new RelayCommand(OtworzUstawieniaWydrukuExecute, () => true);
		private void OtworzUstawieniaWydrukuExecute()
		{
			KontrolaUprawnieniaUzytkownika.Kontroluj(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.PolkurierUstawieniaWydruku);
			UstawieniaWydrukuPolkurierViewModel drukViewModel = new UstawieniaWydrukuPolkurierViewModel(_bazaUstawienPlikowych);
			WindowService.ShowWindow(drukViewModel, "Wydruki");
			_ustawieniaWydruku = _bazaUstawienPlikowych.ZPliku<UstawieniaWydrukuPolkurier>(UstawieniaWydrukuPolkurier.NAZWA_PLIKU);
		}

		public ICommand OtowrzUstawieniaDostepu => new RelayCommand(OtowrzUstawieniaDostepuExecute, () => true);
		private void OtowrzUstawieniaDostepuExecute()
		{
			KontrolaUprawnieniaUzytkownika.Kontroluj(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.PolkurierUstawieniaKonta);
			KontaPolkurierViewModel kontaPolkurierViewModel = new KontaPolkurierViewModel(_bazaUstawien, MessageService);
			WindowService.ShowWindow(kontaPolkurierViewModel, "Konta");
			_konta = _bazaUstawien.PobierzUstawienieAktualnegoProfilu<KontaPolkurier>( ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia.PolkurierKonta);
			// The new collection holds freshly loaded instances, so the old selection no longer
			// points into it.
			DostepneKonta = _konta.Konta.ToObservableCollection();

			if (WybraneKonto != null)
			{
				// Re-matches the selection by Id against the reloaded accounts; if that account
				// was deleted the result is null and account-dependent commands disable.
				WybraneKonto = DostepneKonta.FirstOrDefault(x => x.Id == WybraneKonto.Id);
			}
		}

		public ICommand PobierzListy => new RelayCommand(PobierzListyExecute, CanPobierzListyExecute);
		private bool CanPobierzListyExecute() => WybraneKonto != null;
		private void PobierzListyExecute()
		{
			WyswietloneListy.Clear();
			// The selected filter is turned into two flags, so at most one is true; with the
			// Wszystkie filter both are false and only the dates and account Id restrict the
			// query.
			List<WyswietlanyListPolkurier> pobraneListy = _historia.GetListyPolkurier(Filtry.PolkurierWybranyFiltrPobierania == BezNumeruListu, Filtry.PolkurierWybranyFiltrPobierania == BezManifestu, DataOd, DataDo, WybraneKonto.Id);
			WyswietloneListy.AddRange(pobraneListy);
		}

		public ICommand WydrukWybranego => new RelayCommand(WydrukWybranegoExecute, CanWydrukWybranegoExecute);
		private bool CanWydrukWybranegoExecute() => WybraneKonto != null && WybranyList != null;
		private void WydrukWybranegoExecute()
		{
			WydrukujPojedynczy(WybranyList);
		}

		public ICommand DrukujEtykietyZbiorczo => new RelayCommand(DrukujEtykietyZbiorczoExecute, () => true);
		private void DrukujEtykietyZbiorczoExecute()
		{
			// Nothing is printed unless at least one displayed list is checked.
			if (!WyswietloneListy.Where(x => x.Zaznaczony).ToList().Any())
			{
				MessageService.ShowError("Zaznacz przesyłki dla których mają być wydrukowane etykiety.");
				return;
			}

			// Each checked list is fetched and printed separately; a failed label shows its error
			// in WydrukujPojedynczy and the loop moves on to the next list.
			foreach (WyswietlanyListPolkurier list in WyswietloneListy.Where(x => x.Zaznaczony).ToList())
			{
				WydrukujPojedynczy(list);
			}
		}
		/// <summary>
		/// Downloads the label by order number from the API and prints it with the current print
		/// settings, so it depends on WybraneKonto being set.
		/// </summary>
		private void WydrukujPojedynczy(WyswietlanyListPolkurier list)
		{
			WydrukiService wydrukiSerwis = WydrukiServiceFactory.GetDlaPP2(AdminPrefs.Instance);
			PolkurierApiService polkurierApiService = new PolkurierApiService(WybraneKonto);
			ModelSTD.PRZEWOZNIK.COMMON.StanOdpowiedziPobraniaPliku odp = polkurierApiService.PobierzWydruk(list.NumerZamowienia);
			// On an error status the message names the list number and printing is skipped without
			// throwing, so callers keep going.
			if (odp.Status == StatusPobraniaEtykiety.Blad)
			{
				WyswietlenieBleduService.Wyswietl(new KomunikatZOpisemException("Problem z wydrukiem etykiety dla paczki: " + list.NumerListu, odp));
				return;
			}

			// Whether the file goes straight to a printer, and which printer, comes from
			// _ustawieniaWydruku as last reloaded.
			wydrukiSerwis.Wydrukuj(odp.Plik, _ustawieniaWydruku.WysylajEtykieteDoDrukarki, _ustawieniaWydruku.NazwaDrukarkiEtykiet);
		}

		public ICommand UsunWybrany => new RelayCommand(UsunWybranyExecute, CanUsunWybranyExecute);
		private bool CanUsunWybranyExecute() => WybraneKonto != null && WybranyList != null;
		private void UsunWybranyExecute()
		{
			// The permission check runs before the confirmation prompt, so an unauthorised user is
			// never asked.
			KontrolaUprawnieniaUzytkownika.Kontroluj(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.PolkurierUsuwanieListu);
			if (MessageService.ShowQuestion("Czy na pewno usunąć zaznaczony list?") != MessageBoxResult.Yes)
				return;

			try
			{
				PolkurierApiService polkurierApiService = new PolkurierApiService(WybraneKonto);
				// The remote cancellation comes first; if it throws, the local history entry and
				// the grid row are left untouched and the error is logged and shown.
				polkurierApiService.AnulujPrzesylke(WybranyList.NumerZamowienia);

				_historia.UsunList(WybranyList.ID, AdminPrefs.Instance.GetIdZalogowanego());
				// The row is removed only after both the remote and local deletion succeed.
				WyswietloneListy.Remove(WybranyList);
			}
			catch (Exception e)
			{
				Loger.Instance.ZalogujBlad(e);
				WyswietlenieBleduService.Wyswietl(e);
			}
		}

		public ICommand DodajListReczny => new RelayCommand(DodajListRecznyExecute, CanDodajListRecznyExecute);
		private bool CanDodajListRecznyExecute() => WybraneKonto != null;
		private void DodajListRecznyExecute()
		{
			KontrolaUprawnieniaUzytkownika.Kontroluj(ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.PolkurierDodanieRecznego);
			// Builds a manual shipment prefilled from the selected account before handing it to
			// the export service.
			ListPolkurier list = new ListPolkurier();
			list.ZapiszDaneRecznego(WybraneKonto);
			list.MetodaEksportu = MetodaEksportuEnum.Reczny;
			// The sender is cloned by serialization so edits to the new shipment do not change the
			// account's stored sender.
			list.Nadawca = WybraneKonto.Nadawca.KlonujSerializujac();
			list.TypPrzesylki = PolkurierHelpers.GetDomyslnyTypPrzesylki();
			// Takes the first carrier the account offers, or null when the account has none.
			list.Przewoznik = WybraneKonto.DostepniPrzewoznicy.FirstOrDefault()?.NaKodNazwa();
			list.Podjecie.Data = DateTime.Today;
			PolkurierEksportService serwis = new PolkurierEksportService(WybraneKonto, _zapisywarkaDanychListu, _wyborOpakowan, _bazaUstawien, _bazaUstawienPlikowych, MessageService, WindowService, _dodawanieListu, SlownikPaczek, WyszukiwarkaKontrahentow, SlownikKrajow, _mapowaniaRodzajuPaczek);
			// The shipment is saved through the export service, which receives the same
			// dependencies and the selected account.
			serwis.ZapiszList(list, true, false);

		}

		public ICommand GenerujDokumentPrzekazaniaPaczek => new RelayCommand(GenerujDokumentPrzekazaniaPaczekExecute, CanGenerujDokumentPrzekazaniaPaczekExecute);
		/// <summary>
		/// Enabled whenever any lists are displayed; the null check covers reads that happen before
		/// the collection exists.
		/// </summary>
		private bool CanGenerujDokumentPrzekazaniaPaczekExecute() => WyswietloneListy?.Any() ?? false;

		private void GenerujDokumentPrzekazaniaPaczekExecute()
		{
			// Only checked lists go on the protocol, so with nothing checked an error is shown and
			// nothing is sent.
			List<WyswietlanyListPolkurier> zaznaczoneListy = WyswietloneListy.Where(x => x.Zaznaczony).ToList();
			if (!zaznaczoneListy.Any())
			{
				MessageService.ShowError("Zaznacz listy do załaczenia na manifeście.", "Przygotowanie manifestu");
				return;
			}

			try
			{
				PolkurierApiService polkurierApiService = new PolkurierApiService(WybraneKonto);

				List<string> numeryZamowienia = zaznaczoneListy.Select(x => x.NumerZamowienia).ToList();
				// The protocol file is fetched first; if this throws, no notification is added and
				// no list is marked closed.
				byte[] plik = polkurierApiService.PobierzProtokol(numeryZamowienia);

				List<int> idZaznaczonych = zaznaczoneListy.Select(x => x.ID).ToList();
				Powiadomienia.DodajNowePrzygotowanieManifestu(idZaznaczonych, AdminPrefs.Instance.GetIdZalogowanego());
				// The universal sortable format gives a name of the form yyyy-MM-dd HH:mm:ssZ,
				// which is used both as the manifest name stored on the lists and as the name of
				// the printed document.
				string manifestNazwa = DateTime.Now.ToString("u");
				// Lists are marked closed before printing, so a print failure caught below still
				// leaves them closed with this manifest name.
				_zamykanieListu.SetStatusZamkniecia(idZaznaczonych, DateTime.Now, manifestNazwa);
				Drukowanie.WydrukujDpp(plik, manifestNazwa, _ustawieniaWydruku.WysylajDppDoDrukarki, _ustawieniaWydruku.NazwaDrukarkiDpp, _ustawieniaWydruku.LiczbaKopiiDpp, AdminPrefs.Instance.ProgramDoWydruku);

			}
			catch (Exception e)
			{
				Loger.Instance.ZalogujBlad(e);
				WyswietlenieBleduService.Wyswietl(e);
			}
		}

	}
}
