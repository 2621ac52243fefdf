/*
 * Drives a multi-step setup wizard in which the user registers a demo or verifies a licence key,
 * ticks data sources and export methods, and then moves forward by step index. Advancing from step
 * 2 runs SkonfigurujMetodyEksortu. For each ticked source it writes a method configuration to a
 * settings file, then switches tabs on or off in the shared AdminPrefs singleton, collects
 * source/method pairs that cannot be served, and opens a checklist window on its own thread. Every
 * command property builds a new RelayCommand on each read. Setters therefore raise PropertyChanged
 * for the command names that depend on them, so bindings pick up fresh commands. The checklist is
 * built from AdminPrefs, so the tab switches must run before it.
 */
using DevExpress.Xpf.CodeView;
using DevExpress.Xpf.Core;
using DorvaTor.Model.ADMINISTRACJA;
using DorvaTor.Model.COMON;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.KONFIGURATOR;
using DorvaTor.Model.LICENCJA;
using DorvaTor.Model.PRZEWOZNIK.MODULY;
using DorvaTor.Model.UTILS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.View.ADMINISTRACJA.VIEW;
using DorvaTor.View.COMMON;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;

namespace DorvaTor.VIEW;

public class KonfiguratorViewModel : INotifyPropertyChanged
{
	private string _nazwaProgramu;

	private string _wersjaProgramu;

	private DateTime _dataPublikacji;

	/// <summary>
	/// Settings store read and written by SkonfigurujZrodlo; it is null after the parameterless
	/// constructor, so configuring sources needs the four-argument constructor.
	/// </summary>
	private IBazaUstawienPlikowych _bazaUstawienPlikowych;

	/// <summary>
	/// Selectable sources whose Zaznaczone flags are read by the step commands and
	/// SkonfigurujMetodyEksortu.
	/// </summary>
	private ObservableCollection<RekordZrolaDoWyboru> _dostepneZrodla;

	private ObservableCollection<MetodaEksportuDoWyboru> _dostepneMetodyEksportu;

	/// <summary>
	/// Pairs of source and ticked method that the source cannot serve. It is filled by
	/// SkonfigurujMetodyEksortu and read by the mail, copy and can-execute logic.
	/// </summary>
	private ObservableCollection<BrakujacaKombinacjaMetodyEksportu> _brakujaceKombinacje;

	/// <summary>
	/// Text form of _brakujaceKombinacje, one line per pair, kept for the clipboard command.
	/// </summary>
	private string _listaBrakujacychKombinacji;

	private bool _czyZarejestrowanoDemo;

	private string _wpisanyKluczLicencyjny;

	private bool _czyWpisanoAktywnyKlucz;

	private string _wiadomoscZeStanemKlucza;

	private bool _czyWybranoZrodla;

	private bool _czyMoznaPrzejscWyborKurierow;

	private bool _czyZakonczonoKonfiguracje;

	private bool _czySaBrakujaceKombinacje;

	private DaneRejestrowe _daneRejestracyjne;

	private DXTabItem _wybranaZakladka;

	/// <summary>
	/// Current wizard step. UruchomKolejnyKrokExecute acts on it and then advances it by one.
	/// </summary>
	private int _idWybranejZakladki;

	[field: NonSerialized]
	public event PropertyChangedEventHandler PropertyChanged;

	public KonfiguratorViewModel()
	{
		Inicjalizacja();
	}

	/// <summary>
	/// Inicjalizacja runs first so every collection exists. The assignments below then replace
	/// those collections through the setters, raising the matching change notifications.
	/// </summary>
	public KonfiguratorViewModel(string nazwaProgramu, string wersjaProgramu, DateTime dataPublikacji, IBazaUstawienPlikowych bazaUstawienPlikowych)
	{
		Inicjalizacja();
		DaneRejestracyjne = new DaneRejestrowe();
		_nazwaProgramu = nazwaProgramu;
		_wersjaProgramu = wersjaProgramu;
		_dataPublikacji = dataPublikacji;
		_bazaUstawienPlikowych = bazaUstawienPlikowych;
		DostepneMetodyEksportu = new ObservableCollection<MetodaEksportuDoWyboru>();
		// Only methods flagged CzyDostepnaWKonfiguratorze are offered, each wrapped so the view
		// can tick it.
		foreach (MetodaEksportu item in MetodyEksportu.Instance.Metody)
		{
			if (item.CzyDostepnaWKonfiguratorze)
			{
				DostepneMetodyEksportu.Add(new MetodaEksportuDoWyboru(item));
			}
		}
		// The six sources offered here. Other Zrodlo values, such as Allegro, WfMagMag or
		// WfMagZam, cannot be checked in this wizard.
		DostepneZrodla = new ObservableCollection<RekordZrolaDoWyboru>
		{
			new RekordZrolaDoWyboru(Zrodlo.Sello, "InsERT Sello"),
			new RekordZrolaDoWyboru(Zrodlo.SubiektGT, "InsERT Subiekt GT"),
			new RekordZrolaDoWyboru(Zrodlo.SubiektNexo, "InsERT Subiekt nexo"),
			new RekordZrolaDoWyboru(Zrodlo.WfMagHand, "WAPRO Mag"),
			new RekordZrolaDoWyboru(Zrodlo.Magazyn, "Subiekt GT Magazyn"),
			new RekordZrolaDoWyboru(Zrodlo.NexoMagazyn, "Subiekt nexo Magazyn")
		};
		BrakujaceKombinacje = new ObservableCollection<BrakujacaKombinacjaMetodyEksportu>();
	}

	/// <summary>
	/// Gives every collection and the registration data a non-null value, so bindings and the LINQ
	/// in the commands work even after the parameterless constructor.
	/// </summary>
	private void Inicjalizacja()
	{
		DaneRejestracyjne = new DaneRejestrowe();
		DostepneMetodyEksportu = new ObservableCollection<MetodaEksportuDoWyboru>();
		DostepneZrodla = new ObservableCollection<RekordZrolaDoWyboru>();
		BrakujaceKombinacje = new ObservableCollection<BrakujacaKombinacjaMetodyEksportu>();
	}

	public ObservableCollection<RekordZrolaDoWyboru> DostepneZrodla
	{
		get
		{
			return _dostepneZrodla;
		}
		set
		{
			// Reference comparison, so replacing the collection with the same instance raises
			// nothing. Raising WybranoPms, WybranoRodzajPrzesylki and UruchomKolejnyKrok makes the
			// view re-read those properties and get new command objects.
			if (!object.Equals(_dostepneZrodla, value))
			{
				_dostepneZrodla = value;
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(WybranoPms)));
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(WybranoRodzajPrzesylki)));
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(UruchomKolejnyKrok)));
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(DostepneZrodla)));
			}
		}
	}

	public ObservableCollection<MetodaEksportuDoWyboru> DostepneMetodyEksportu
	{
		get
		{
			return _dostepneMetodyEksportu;
		}
		set
		{
			if (!object.Equals(_dostepneMetodyEksportu, value))
			{
				_dostepneMetodyEksportu = value;
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(WybranoRodzajPrzesylki)));
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(UruchomKolejnyKrok)));
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(DostepneMetodyEksportu)));
			}
		}
	}

	public ObservableCollection<BrakujacaKombinacjaMetodyEksportu> BrakujaceKombinacje
	{
		get
		{
			return _brakujaceKombinacje;
		}
		set
		{
			if (!object.Equals(_brakujaceKombinacje, value))
			{
				_brakujaceKombinacje = value;
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(WyslijBrakiMaialem)));
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(UruchomKolejnyKrok)));
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(BrakujaceKombinacje)));
			}
		}
	}

	public string ListaBrakujacychKombinacji
	{
		get
		{
			return _listaBrakujacychKombinacji;
		}
		set
		{
			// Ordinal comparison, so a change in letter case alone still counts as a change and
			// refreshes KopiujBrakiDoSchowka.
			if (!string.Equals(_listaBrakujacychKombinacji, value, StringComparison.Ordinal))
			{
				_listaBrakujacychKombinacji = value;
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(KopiujBrakiDoSchowka)));
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(ListaBrakujacychKombinacji)));
			}
		}
	}

	public bool CzyZarejestrowanoDemo
	{
		get
		{
			return _czyZarejestrowanoDemo;
		}
		set
		{
			if (_czyZarejestrowanoDemo != value)
			{
				_czyZarejestrowanoDemo = value;
				// The combined flag has no setter of its own, so both of its inputs raise its
				// change here and in CzyWpisanoAktywnyKlucz.
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(CzyZarejestrowanoDemoLubWpisanoAktywnyKlucz)));
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(CzyZarejestrowanoDemo)));
			}
		}
	}

	public string WpisanyKluczLicencyjny
	{
		get
		{
			return _wpisanyKluczLicencyjny;
		}
		set
		{
			if (!string.Equals(_wpisanyKluczLicencyjny, value, StringComparison.Ordinal))
			{
				_wpisanyKluczLicencyjny = value;
				// The WeryfikujKlucz can-execute test reads this text, so the command is re-raised
				// for the view to re-query whether it is enabled.
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(WeryfikujKlucz)));
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(WpisanyKluczLicencyjny)));
			}
		}
	}

	public bool CzyWpisanoAktywnyKlucz
	{
		get
		{
			return _czyWpisanoAktywnyKlucz;
		}
		set
		{
			if (_czyWpisanoAktywnyKlucz != value)
			{
				_czyWpisanoAktywnyKlucz = value;
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(CzyZarejestrowanoDemoLubWpisanoAktywnyKlucz)));
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(CzyWpisanoAktywnyKlucz)));
			}
		}
	}

	public string WiadomoscZeStanemKlucza
	{
		get
		{
			return _wiadomoscZeStanemKlucza;
		}
		set
		{
			if (!string.Equals(_wiadomoscZeStanemKlucza, value, StringComparison.Ordinal))
			{
				_wiadomoscZeStanemKlucza = value;
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(WeryfikujKlucz)));
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(WiadomoscZeStanemKlucza)));
			}
		}
	}

	/// <summary>
	/// True once either a demo registration succeeded or a key verified as active; for example, a
	/// failed key check after a demo registration still leaves it true.
	/// </summary>
	public bool CzyZarejestrowanoDemoLubWpisanoAktywnyKlucz => CzyZarejestrowanoDemo || CzyWpisanoAktywnyKlucz;

	public bool CzyWybranoZrodla
	{
		get
		{
			return _czyWybranoZrodla;
		}
		set
		{
			if (_czyWybranoZrodla != value)
			{
				_czyWybranoZrodla = value;
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(CzyWybranoZrodla)));
			}
		}
	}

	public bool CzyMoznaPrzejscWyborKurierow
	{
		get
		{
			return _czyMoznaPrzejscWyborKurierow;
		}
		set
		{
			if (_czyMoznaPrzejscWyborKurierow != value)
			{
				_czyMoznaPrzejscWyborKurierow = value;
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(CzyMoznaPrzejscWyborKurierow)));
			}
		}
	}

	public bool CzyZakonczonoKonfiguracje
	{
		get
		{
			return _czyZakonczonoKonfiguracje;
		}
		set
		{
			if (_czyZakonczonoKonfiguracje != value)
			{
				_czyZakonczonoKonfiguracje = value;
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(CzyZakonczonoKonfiguracje)));
			}
		}
	}

	public bool CzySaBrakujaceKombinacje
	{
		get
		{
			return _czySaBrakujaceKombinacje;
		}
		set
		{
			if (_czySaBrakujaceKombinacje != value)
			{
				_czySaBrakujaceKombinacje = value;
				// UruchomKolejnyKrok is re-raised together with this flag so the next-step binding
				// refreshes whenever gaps appear or vanish.
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(UruchomKolejnyKrok)));
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(CzySaBrakujaceKombinacje)));
			}
		}
	}

	public DaneRejestrowe DaneRejestracyjne
	{
		get
		{
			return _daneRejestracyjne;
		}
		set
		{
			if (!object.Equals(_daneRejestracyjne, value))
			{
				_daneRejestracyjne = value;
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(RejestrujDemo)));
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(DaneRejestracyjne)));
			}
		}
	}

	public DXTabItem WybranaZakladka
	{
		get
		{
			return _wybranaZakladka;
		}
		set
		{
			if (!object.Equals(_wybranaZakladka, value))
			{
				_wybranaZakladka = value;
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(WybranaZakladka)));
			}
		}
	}

	public int IdWybranejZakladki
	{
		get
		{
			return _idWybranejZakladki;
		}
		set
		{
			if (_idWybranejZakladki != value)
			{
				_idWybranejZakladki = value;
				// Every step change re-raises UruchomKolejnyKrok, since its action depends on the
				// current index.
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(UruchomKolejnyKrok)));
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdWybranejZakladki)));
			}
		}
	}

	/// <summary>
	/// Snapshots the ticked sources and methods, then configures each source in turn. It switches
	/// tabs and collects the gaps. For example, with SubiektGT and Magazyn ticked, a method whose
	/// DostepneDla lists only SubiektGT gives a configuration record for SubiektGT. That method is
	/// not reported for Magazyn, because warehouse sources never produce gaps. A second method
	/// missing from SubiektGT's DostepneDla gives one gap, (SubiektGT, method).
	/// </summary>
	public void SkonfigurujMetodyEksortu()
	{
		List<RekordZrolaDoWyboru> wybraneZrodla = DostepneZrodla.Where((RekordZrolaDoWyboru x) => x.Zaznaczone).ToList();
		List<MetodaEksportu> wybraneMetody = DostepneMetodyEksportu.Where((MetodaEksportuDoWyboru x) => x.Zaznaczone).Select((MetodaEksportuDoWyboru x) => x.Metoda).ToList();
		// With no source ticked the loop is skipped, but the tab steps below still run and switch
		// every source tab off.
		if (wybraneZrodla.Any())
		{
			foreach (RekordZrolaDoWyboru item in wybraneZrodla)
			{
				List<BrakujacaKombinacjaMetodyEksportu> brakiZrodla = SkonfigurujZrodlo(item.RodzajZrodla, wybraneMetody);
				if (brakiZrodla.Any())
				{
					// Gaps are appended, not replaced, so the collection keeps whatever it already
					// held before this call.
					BrakujaceKombinacje.AddRange(brakiZrodla);
				}
			}
		}
		// The tab flags must be written before PrzygotujInforamcjaONastepnychKrokach runs, because
		// that method builds its list only from those AdminPrefs flags.
		WlaczZakladkiZrodel(wybraneZrodla.Select((RekordZrolaDoWyboru x) => x.RodzajZrodla).ToList());
		WlaczZakladkiKurierow(wybraneMetody.Select((MetodaEksportu x) => x.Metoda).ToList());
		WlaczZakladkiWlasne();
		CzySaBrakujaceKombinacje = BrakujaceKombinacje.Any();
		if (CzySaBrakujaceKombinacje)
		{
			// The text is only rebuilt when gaps exist; otherwise the previous value is left as it
			// was.
			ListaBrakujacychKombinacji = KonwertujBraskujaceKombinacjeNaTekst(BrakujaceKombinacje);
		}
		List<InformacjaOKolejnychKrokach> kolejneKroki = PrzygotujInforamcjaONastepnychKrokach();
		if (kolejneKroki.Any())
		{
			// The checklist opens only when at least one module needs further setup, and it does
			// not block this thread.
			UruchomListeKontrolna(kolejneKroki);
		}
		// Set last, after files, tabs and checklist have been handled, so the view can show the
		// finished state.
		CzyZakonczonoKonfiguracje = true;
	}

	/// <summary>
	/// WPF windows need a single-threaded apartment thread with a running dispatcher. The window is
	/// therefore created on a new STA thread that runs Dispatcher.Run until the Closed handler
	/// shuts that dispatcher down and lets the thread end. The thread is a foreground thread by
	/// default, so it keeps the process alive until the window is closed.
	/// </summary>
	private void UruchomListeKontrolna(List<InformacjaOKolejnychKrokach> listaKontrolna)
	{
		Thread thread = new Thread((ThreadStart)delegate
		{
			ListaKontrolnaView okno = new ListaKontrolnaView("Poniżej przedstawiamy listę czynności które należy wykonać aby w pełni korzystać z programu" + Environment.NewLine + "Nie zamykaj tego okna - nie wyświetli się ona po ponownym uruchomieniu programu.", listaKontrolna);
			okno.Closed += delegate
			{
				// CurrentDispatcher here is the checklist thread's own dispatcher, because the
				// handler runs on the thread that owns the window.
				Dispatcher.CurrentDispatcher.BeginInvokeShutdown(DispatcherPriority.Background);
			};
			okno.Show();
			Dispatcher.Run();
		});
		thread.SetApartmentState(ApartmentState.STA);
		thread.Start();
	}

	private string KonwertujBraskujaceKombinacjeNaTekst(ObservableCollection<BrakujacaKombinacjaMetodyEksportu> braki)
	{
		StringBuilder stringBuilder = new StringBuilder();
		foreach (BrakujacaKombinacjaMetodyEksportu brak in braki)
		{
			// Each pair becomes one line of source, full method name and method enum value.
			// AppendLine leaves a trailing line break after the last line.
			stringBuilder.AppendLine($"{brak.Modul} -> {brak.Metoda.NazwaPelna} ({brak.Metoda.Metoda})");
		}
		return stringBuilder.ToString();
	}

	/// <summary>
	/// Loads the method configuration from its file and builds one fully enabled record per ticked
	/// method that the source supports. It hands those records to SetKonfiguracjeDlaModulu and
	/// saves the file again. Because every call reads and writes the file, each source in
	/// SkonfigurujMetodyEksortu sees the previous source's saved state. With no ticked methods, an
	/// empty record list is passed on.
	/// </summary>
	internal List<BrakujacaKombinacjaMetodyEksportu> SkonfigurujZrodlo(Zrodlo zrodloDoKonfiguracji, List<MetodaEksportu> wybraneMetody)
	{
		KonfiguracjaMetod konfiguracjaMetod = _bazaUstawienPlikowych.ZPliku<KonfiguracjaMetod>(KonfiguracjaMetod.NAZWA_PLIKU);
		// Warehouse sources are exempt from gap reporting; an unsupported method for them is
		// silently skipped.
		List<Zrodlo> zrodlaMagazynowe = new List<Zrodlo>
		{
			Zrodlo.Magazyn,
			Zrodlo.NexoMagazyn
		};
		List<RekordKonfiguracjiMetody> konfiguracje = new List<RekordKonfiguracjiMetody>();
		List<BrakujacaKombinacjaMetodyEksportu> braki = new List<BrakujacaKombinacjaMetodyEksportu>();
		foreach (MetodaEksportu wybranaMetoda in wybraneMetody)
		{
			if (wybranaMetoda.DostepneDla.Contains(zrodloDoKonfiguracji))
			{
				// All four enable flags are set, so the method is switched on in the list and both
				// context menus for this source.
				konfiguracje.Add(new RekordKonfiguracjiMetody
				{
					Metoda = wybranaMetoda.Metoda,
					Modul = zrodloDoKonfiguracji,
					Wlaczona = true,
					WlaczonaNaLiscie = true,
					WlaczonaWMenuKontekstowym = true,
					WlaczonaWMenuKontekstowymEdycja = true
				});
			}
			else if (!zrodlaMagazynowe.Contains(zrodloDoKonfiguracji))
			{
				braki.Add(new BrakujacaKombinacjaMetodyEksportu(zrodloDoKonfiguracji, wybranaMetoda));
			}
		}
		konfiguracjaMetod.SetKonfiguracjeDlaModulu(konfiguracje);
		_bazaUstawienPlikowych.DoPliku(konfiguracjaMetod);
		return braki;
	}

	/// <summary>
	/// Every source flag is assigned, true or false, so a tab for an unticked source is switched
	/// off rather than left in its earlier state.
	/// </summary>
	private static void WlaczZakladkiZrodel(List<Zrodlo> wybraneZrodla)
	{
		AdminPrefs.Instance.WlaczoneSelloPaczki = wybraneZrodla.Contains(Zrodlo.Sello);
		AdminPrefs.Instance.WlaczonySubiektGT = wybraneZrodla.Contains(Zrodlo.SubiektGT);
		AdminPrefs.Instance.WlaczonySubiektNexo = wybraneZrodla.Contains(Zrodlo.SubiektNexo);
		// Any of the three WAPRO variants turns on the same tab, although only WfMagHand is offered in
		// this wizard.
		AdminPrefs.Instance.WlaczonyWfMag = wybraneZrodla.Contains(Zrodlo.WfMagHand) || wybraneZrodla.Contains(Zrodlo.WfMagMag) || wybraneZrodla.Contains(Zrodlo.WfMagZam);
		AdminPrefs.Instance.WlaczoneAllegroTransakcje = wybraneZrodla.Contains(Zrodlo.Allegro);
		AdminPrefs.Instance.WlaczonaKompletacjaZMagazynu = wybraneZrodla.Contains(Zrodlo.Magazyn);
		AdminPrefs.Instance.WlaczonySubiektNexoMagazyn = wybraneZrodla.Contains(Zrodlo.NexoMagazyn);
	}

	/// <summary>
	/// Looks up the Interfejs of each known method whose enum value was ticked and lets
	/// MetodaDoModulu.WlaczZakladki switch the matching carrier tabs in AdminPrefs.
	/// </summary>
	private static void WlaczZakladkiKurierow(List<MetodaEksportuEnum> wybraneMetody)
	{
		MetodaDoModulu.WlaczZakladki((from x in MetodyEksportu.Instance.Metody
			where wybraneMetody.Contains(x.Metoda)
			select x.Interfejs).ToList(), AdminPrefs.Instance);
	}

	/// <summary>
	/// These three tabs are switched on whatever sources or methods were chosen.
	/// </summary>
	private void WlaczZakladkiWlasne()
	{
		AdminPrefs.Instance.WlaczonaHistoria = true;
		AdminPrefs.Instance.WlaczonePowiadomienia = true;
		AdminPrefs.Instance.WlaczonaAdministracja = true;
	}

	/// <summary>
	/// Builds the checklist in a fixed order, sources first and carriers after, one entry for each
	/// enabled AdminPrefs flag. Flags not written by this class keep whatever value AdminPrefs
	/// already holds, so their entries depend on earlier settings.
	/// </summary>
	private List<InformacjaOKolejnychKrokach> PrzygotujInforamcjaONastepnychKrokach()
	{
		List<InformacjaOKolejnychKrokach> list = new List<InformacjaOKolejnychKrokach>();
		if (AdminPrefs.Instance.WlaczoneSelloPaczki)
		{
			list.Add(new InformacjaOKolejnychKrokach
			{
				Modul = "PACZKI SELLO",
				Informacja = "Skonfiguruj dostęp do bazy danych SELLO w USTAWIENIA -> POŁĄCZENIE" + Environment.NewLine + "Przejrzyj dodatkowe opcje konfiguracji dostępne w panelu ustawień"
			});
		}
		if (AdminPrefs.Instance.WlaczonySubiektGT)
		{
			list.Add(new InformacjaOKolejnychKrokach
			{
				Modul = "SUBIEKT GT",
				Informacja = "Skonfiguruj połączenie do bazy danych Subiekt GT w USTAWIENIA -> POŁĄCZENIE" + Environment.NewLine + "Przejrzyj dodatkowe opcje konfiguracji dostępne w panelu ustawień"
			});
		}
		if (AdminPrefs.Instance.WlaczonySubiektNexo)
		{
			list.Add(new InformacjaOKolejnychKrokach
			{
				Modul = "SUBIEKT NEXO",
				Informacja = "Skonfiguruj połączenie do bazy danych Subiekt nexo w USTAWIENIA -> POŁĄCZENIE" + Environment.NewLine + "Przejrzyj dodatkowe opcje konfiguracji dostępne w panelu ustawień"
			});
		}
		if (AdminPrefs.Instance.WlaczonyWfMag || AdminPrefs.Instance.WlaczonyWfMag)
		{
			list.Add(new InformacjaOKolejnychKrokach
			{
				Modul = "WAPRO MAG",
				Informacja = "Skonfiguruj połączenie do bazy danych WAPRO Mag w USTAWIENIA -> POŁĄCZENIE" + Environment.NewLine + "Przejrzyj dodatkowe opcje konfiguracji dostępne w panelu ustawień"
			});
		}
		if (AdminPrefs.Instance.WlaczoneInneZrodlo)
		{
			list.Add(new InformacjaOKolejnychKrokach
			{
				Modul = "INNE ŹRÓDŁO",
				Informacja = "Skonfiguruj połączenie do bazy danych w USTAWIENIA -> POŁĄCZENIE" + Environment.NewLine + "Przejrzyj dodatkowe opcje konfiguracji dostępne w panelu ustawień"
			});
		}
		if (AdminPrefs.Instance.WlaczonyFedEx)
		{
			list.Add(new InformacjaOKolejnychKrokach
			{
				Modul = "FEDEX",
				Informacja = "Dodaj konto dostępowe do FDS w USTAWIENIA -> KONTA" + Environment.NewLine + "Skonfiguruj wydruki etykiet w USTAWIENIA -> WYDRUKI"
			});
		}
		if (AdminPrefs.Instance.WlaczonyTba)
		{
			list.Add(new InformacjaOKolejnychKrokach
			{
				Modul = "TBA",
				Informacja = "Dodaj konto dostępowe do iKurier w USTAWIENIA -> KONTA" + Environment.NewLine + "Skonfiguruj wydruki etykiet w USTAWIENIA -> WYDRUKI"
			});
		}
		if (AdminPrefs.Instance.WlaczonyDPD)
		{
			list.Add(new InformacjaOKolejnychKrokach
			{
				Modul = "DPD",
				Informacja = "Dodaj konto dostępowe do API DPD (inne niż do WebKlienta) w USTAWIENIA -> KONTA" + Environment.NewLine + "Skonfiguruj wydruki etykiet w USTAWIENIA -> WYDRUKI"
			});
		}
		if (AdminPrefs.Instance.WlaczonaPocztaPolska)
		{
			list.Add(new InformacjaOKolejnychKrokach
			{
				Modul = "POCZTA POLSKA",
				Informacja = "Dodaj konto dostępowe do E-Nadawcy w USTAWIENIA -> KONTA" + Environment.NewLine + "Skonfiguruj wydruki etykiet w USTAWIENIA -> WYDRUKI"
			});
		}
		if (AdminPrefs.Instance.WlaczonyInPostKurier)
		{
			list.Add(new InformacjaOKolejnychKrokach
			{
				Modul = "INPOST",
				Informacja = "Dodaj konto dostępowe do WebTrucker w USTAWIENIA -> KONTA" + Environment.NewLine + "Skonfiguruj wydruki etykiet w USTAWIENIA -> WYDRUKI"
			});
		}
		if (AdminPrefs.Instance.WlaczonePaczkomaty)
		{
			list.Add(new InformacjaOKolejnychKrokach
			{
				Modul = "PACZKOMATY / ALLEGRO INPOST",
				Informacja = "Dodaj konto dostępowe do Menagera Paczek InPost w USTAWIENIA -> KONTA" + Environment.NewLine + "Skonfiguruj wydruki etykiet w USTAWIENIA -> WYDRUKI"
			});
		}
		if (AdminPrefs.Instance.WlaczonaPaczkaWRuch)
		{
			list.Add(new InformacjaOKolejnychKrokach
			{
				Modul = "PACZKA W RUCH",
				Informacja = "Dodaj konto dostępowe do API w USTAWIENIA -> KONTA" + Environment.NewLine + "Skonfiguruj wydruki etykiet w USTAWIENIA -> WYDRUKI"
			});
		}
		if (AdminPrefs.Instance.WlaczonyPatronService)
		{
			list.Add(new InformacjaOKolejnychKrokach
			{
				Modul = "PATRON SERVICE",
				Informacja = "Dodaj konto dostępowe do WebTruckera w USTAWIENIA -> KONTA" + Environment.NewLine + "Skonfiguruj wydruki etykiet w USTAWIENIA -> WYDRUKI"
			});
		}
		if (AdminPrefs.Instance.WlaczonySuus)
		{
			list.Add(new InformacjaOKolejnychKrokach
			{
				Modul = "SUUS",
				Informacja = "Dodaj konto dostępowe do aplikacji SUUS w USTAWIENIA -> KONTA" + Environment.NewLine + "Skonfiguruj wydruki etykiet w USTAWIENIA -> WYDRUKI"
			});
		}
		if (AdminPrefs.Instance.WlaczonyGls)
		{
			list.Add(new InformacjaOKolejnychKrokach
			{
				Modul = "GLS",
				Informacja = "Dodaj konto dostępowe do aplikacji GLS w USTAWIENIA -> KONTA" + Environment.NewLine + "Skonfiguruj wydruki etykiet w USTAWIENIA -> WYDRUKI"
			});
		}
		if (AdminPrefs.Instance.WlaczonyGlsCz)
		{
			list.Add(new InformacjaOKolejnychKrokach
			{
				Modul = "GLS CZ",
				Informacja = "Dodaj konto dostępowe do aplikacji GLS Czech w USTAWIENIA -> KONTA" + Environment.NewLine + "Skonfiguruj wydruki etykiet w USTAWIENIA -> WYDRUKI"
			});
		}
		if (AdminPrefs.Instance.WlaczonyDhl24)
		{
			list.Add(new InformacjaOKolejnychKrokach
			{
				Modul = "DHL24",
				Informacja = "Dodaj konto dostępowe do API DHL24 w USTAWIENIA -> KONTA" + Environment.NewLine + "Skonfiguruj wydruki etykiet w USTAWIENIA -> WYDRUKI"
			});
		}
		if (AdminPrefs.Instance.WlaczonyOmnisell)
		{
			list.Add(new InformacjaOKolejnychKrokach
			{
				Modul = "PAKETO24",
				Informacja = "Dodaj konto dostępowe do portalu Omnisell.de w USTAWIENIA -> KONTA" + Environment.NewLine + "Skonfiguruj wydruki etykiet w USTAWIENIA -> WYDRUKI"
			});
		}
		if (AdminPrefs.Instance.WlaczonyPekaes)
		{
			list.Add(new InformacjaOKolejnychKrokach
			{
				Modul = "PEKAES",
				Informacja = "Dodaj konto dostępowe do API PEKAES w USTAWIENIA -> KONTA" + Environment.NewLine + "Skonfiguruj wydruki etykiet w USTAWIENIA -> WYDRUKI"
			});
		}
		return list;
	}

	/// <summary>
	/// Can-execute is always true; the registration data comes from the bound DaneRejestracyjne.
	/// </summary>
	public ICommand RejestrujDemo => new RelayCommand(RejestrujDemoExecute, CanRejestrujDemoExecute);

	public bool CanRejestrujDemoExecute()
	{
		return true;
	}

	public void RejestrujDemoExecute()
	{
		// The boolean returned by WersjaDemo.Rejestruj is stored, so a failed registration clears
		// the demo flag again.
		CzyZarejestrowanoDemo = WersjaDemo.Rejestruj(DaneRejestracyjne, _nazwaProgramu, _wersjaProgramu, _dataPublikacji);
	}

	/// <summary>
	/// Enabled only when the typed key has non-whitespace text; the key setter re-raises this
	/// property so the button state follows typing.
	/// </summary>
	public ICommand WeryfikujKlucz => new RelayCommand(delegate
	{
		WeryfikujKluczExecute();
	}, () => !string.IsNullOrWhiteSpace(WpisanyKluczLicencyjny));

	private void WeryfikujKluczExecute()
	{
		// The key is checked against this program's name, version and publication date passed in
		// through the constructor.
		Licencja licencja = new Licencja(WpisanyKluczLicencyjny, _nazwaProgramu, _wersjaProgramu, _dataPublikacji);
		if (!licencja.CzyAktywna)
		{
			DXMessageBox.Show("Wpisany klucz licencyjny nie jest prawidłowy. Sprawdź czy wprowadzona została dokladnie taki sam klucz valrelio otrzymany w e-mailu.", "Weryfikacja", MessageBoxButton.OK, MessageBoxImage.Hand);
			CzyWpisanoAktywnyKlucz = false;
		}
		else
		{
			// The licence is saved to AdminPrefs before WeryfikujLicencje runs. The status message
			// is then built from the status plus the producer's message on a new line.
			AdminPrefs.Instance.ZapiszLicencje(licencja);
			CzyWpisanoAktywnyKlucz = true;
			licencja.WeryfikujLicencje();
			WiadomoscZeStanemKlucza = licencja.StatusLicencji + Environment.NewLine;
			WiadomoscZeStanemKlucza += licencja.WiadomoscOdProducenta;
		}
	}

	/// <summary>
	/// Always enabled; it hands the trial-request page address to Process.Start.
	/// </summary>
	public ICommand WyslijProsbeOKluczTestowy => new RelayCommand(WyslijProsbeOKluczTestowyExecute, () => true);

	private void WyslijProsbeOKluczTestowyExecute()
	{
		Process.Start("https://shop.example/formularz-zamowienia-bezplatnej-wersji-testowej/");
	}

	public ICommand WybranoPms => new RelayCommand(WybranoPmsExecute, CanWybranoPmsExecute);

	public bool CanWybranoPmsExecute()
	{
		return true;
	}

	/// <summary>
	/// Sets the continue flag to true only when no ticked source needs shipping methods. For
	/// example, with only Magazyn ticked it becomes true. With SubiektGT ticked it stays false
	/// until WybranoRodzajPrzesylkiExecute sees a ticked method.
	/// </summary>
	public void WybranoPmsExecute()
	{
		CzyWybranoZrodla = DostepneZrodla.Any((RekordZrolaDoWyboru x) => x.Zaznaczone);
		CzyMoznaPrzejscWyborKurierow = false;
		if (!CzyZrodlaWymagajaListow())
		{
			CzyMoznaPrzejscWyborKurierow = true;
		}
	}

	private bool CzyZrodlaWymagajaListow()
	{
		// Magazyn and NexoMagazyn are absent from this list, so a selection made only of warehouse
		// sources can proceed without any method.
		List<Zrodlo> zrodlaWymagajaceListow = new List<Zrodlo>
		{
			Zrodlo.Sello,
			Zrodlo.SubiektGT,
			Zrodlo.Allegro,
			Zrodlo.SubiektNexo,
			Zrodlo.WfMagMag,
			Zrodlo.WfMagHand,
			Zrodlo.WfMagZam
		};
		return (from x in DostepneZrodla.Where((RekordZrolaDoWyboru x) => x.Zaznaczone).Select((RekordZrolaDoWyboru x) => x.RodzajZrodla).ToList()
			where zrodlaWymagajaceListow.Contains(x)
			select x).Any();
	}

	public ICommand WybranoRodzajPrzesylki => new RelayCommand(WybranoRodzajPrzesylkiExecute, CanWybranoRodzajPrzesylkiExecute);

	public bool CanWybranoRodzajPrzesylkiExecute()
	{
		return true;
	}

	/// <summary>
	/// Only ever sets the continue flag to true: either a method is ticked, or no ticked source
	/// needs one. Clearing the flag happens only in WybranoPmsExecute.
	/// </summary>
	public void WybranoRodzajPrzesylkiExecute()
	{
		if (DostepneMetodyEksportu.Where((MetodaEksportuDoWyboru x) => x.Zaznaczone).ToList().Any())
		{
			CzyMoznaPrzejscWyborKurierow = true;
		}
		else if (!CzyZrodlaWymagajaListow())
		{
			CzyMoznaPrzejscWyborKurierow = true;
		}
	}

	/// <summary>
	/// Can-execute follows the gap collection, and the BrakujaceKombinacje setter re-raises this
	/// property.
	/// </summary>
	public ICommand WyslijBrakiMaialem => new RelayCommand(WyslijBrakiMaialemExecute, () => BrakujaceKombinacje.Any());

	public void WyslijBrakiMaialemExecute()
	{
		if (BrakujaceKombinacje.Any())
		{
			// Percent-encoded carriage return and line feed, so the line breaks survive inside the
			// mailto body.
			string nowaLinia = "%0d%0A";
			string tresc = "Witam" + nowaLinia;
			tresc = tresc + "Potrzebuję następujących sposobów przygotowania listów:" + nowaLinia + nowaLinia;
			string brakiWgZrodel = string.Empty;
			// The body lists each source once, followed by the distinct short names of its
			// unsupported methods, each prefixed with "- ". For example, two gaps on one source
			// with the same method name produce a single line under that source.
			foreach (Zrodlo item in (from x in BrakujaceKombinacje.Select((BrakujacaKombinacjaMetodyEksportu x) => x.Modul).Distinct()
				select x).ToList())
			{
				string metody = Laczenie.ZlaczStringi((from x in BrakujaceKombinacje.Where((BrakujacaKombinacjaMetodyEksportu x) => x.Modul == item).Select((BrakujacaKombinacjaMetodyEksportu x) => x.Metoda.Nazwa).Distinct()
					select "- " + x).ToList(), nowaLinia);
				// The source heading comes from GetOpisAlboWartosc on the enum value.
				brakiWgZrodel = brakiWgZrodel + item.GetOpisAlboWartosc() + ": " + nowaLinia + " " + metody + nowaLinia + nowaLinia;
			}
			tresc += brakiWgZrodel;
			// The body is added to the mailto address without further encoding, and the default
			// mail handler opens it through Process.Start.
			Process.Start("mailto:office@vendor.example?subject=Prośba o implementację&body=" + tresc);
		}
	}

	public ICommand KopiujBrakiDoSchowka => new RelayCommand(KopiujBrakiDoSchowkaExecute, CanKopiujBrakiDoSchowkaExecute);

	public bool CanKopiujBrakiDoSchowkaExecute()
	{
		return true;
	}

	public void KopiujBrakiDoSchowkaExecute()
	{
		// ListaBrakujacychKombinacji stays null until SkonfigurujMetodyEksortu has found a gap.
		Schowek.Zapisz(ListaBrakujacychKombinacji);
	}

	public ICommand UruchomKolejnyKrok => new RelayCommand(UruchomKolejnyKrokExecute, CanUruchomKolejnyKrokExecute);

	public bool CanUruchomKolejnyKrokExecute()
	{
		return true;
	}

	/// <summary>
	/// The action depends on the step being left. At step 1 it warns about ticked warehouse sources
	/// that have no licence key, without stopping the move. At step 2 it runs the full
	/// configuration. In every case the step index then rises by one, for example from 2 to 3.
	/// </summary>
	public void UruchomKolejnyKrokExecute()
	{
		if (IdWybranejZakladki == 1)
		{
			RekordZrolaDoWyboru rekordZrolaDoWyboru = DostepneZrodla.FirstOrDefault((RekordZrolaDoWyboru x) => x.Zaznaczone && x.RodzajZrodla == Zrodlo.Magazyn);
			// Each warehouse source is checked against its own licence key in AdminPrefs. A key
			// that is empty or only whitespace triggers the warning.
			if (rekordZrolaDoWyboru != null && string.IsNullOrWhiteSpace(AdminPrefs.Instance.KluczLicencyjnyMagazyn))
			{
				DXMessageBox.Show("UWAGA! Tryb demo nie działa dla modułu SUBIEKT GT MAGAZYN. Skontaktuj się z nami aby otrzymać klucz testowy.", "Demo", MessageBoxButton.OK, MessageBoxImage.Exclamation);
			}
			rekordZrolaDoWyboru = DostepneZrodla.FirstOrDefault((RekordZrolaDoWyboru x) => x.Zaznaczone && x.RodzajZrodla == Zrodlo.NexoMagazyn);
			if (rekordZrolaDoWyboru != null && string.IsNullOrWhiteSpace(AdminPrefs.Instance.KluczLicencyjnySubiektNexoMagazyn))
			{
				DXMessageBox.Show("UWAGA! Tryb demo nie działa dla modułu SUBIEKT NEXO MAGAZYN. Skontaktuj się z nami aby otrzymać klucz testowy.", "Demo", MessageBoxButton.OK, MessageBoxImage.Exclamation);
			}
		}
		if (IdWybranejZakladki == 2)
		{
			SkonfigurujMetodyEksortu();
		}
		IdWybranejZakladki++;
	}

	public ICommand Anuluj => new RelayCommand(AnulujExecute, CanAnulujExecute);

	public bool CanAnulujExecute()
	{
		return true;
	}

	/// <summary>
	/// Closes every application window whose DataContext is this view model instance. Other windows
	/// are left open.
	/// </summary>
	public void AnulujExecute()
	{
		WindowCollection windows = Application.Current.Windows;
		for (int i = 0; i < windows.Count; i++)
		{
			if (windows[i].DataContext == this)
			{
				windows[i].Close();
			}
		}
	}

	protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
	{
		// The null-conditional call means raising a change with no subscribers does nothing.
		this.PropertyChanged?.Invoke(this, eventArgs);
	}
}
