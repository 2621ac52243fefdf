/*
 * Extends the Subiekt Nexo documents view model with a timed document refresh, notification
 * commands, the status-transfer scheduler, the Sfera session and the choice of export method for a
 * document. The refresh timer fires once per arming and its own handler rearms it, so refreshes
 * started by this timer do not overlap. Status transfer runs through a scheduler object built on
 * each switch-on from the current profile's settings, and its events feed the
 * PrzenoszenieStatusow* properties. A started Sfera service is kept in _sfera and reused by
 * GetSfera while it reports running. WyznaczenieMetodyEksportu picks an export method according to
 * the run mode held in FiltryAplikacji and opens a dialog whenever more than one method fits.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Timers;
using System.Windows;
using System.Windows.Input;
using DorvaTor.Model.COMON;
using DorvaTor.Model.COMON.ENUMS;
using DorvaTor.Model.SubiektNexo.DOKUMENTY;
using DorvaTor.Model.SubiektNexo.INTERFEJSY;
using DorvaTor.Model.SubiektNexo.PRZETWARZANIE_STATUSOW;
using DorvaTor.Model.SubiektNexo.Sfera;
using DorvaTor.Model.SubiektNexo.USTAWIENIA;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.STATUSY;
using DorvaTor.ModelSTD.STATUSY.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.SUBIEKT_NEXO.ENUMS;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.View.COMMON.BLEDY;
using DorvaTor.View.COMMON.OKNA_ZAPYTAN;
using DorvaTor.View.STATUS;

namespace DorvaTor.SUBIEKT_NEXO.VIEW
{
	public partial class DokumentySubiektNexoViewModel : PanelBaseViewModel
	{
		private void WlaczAutomatycznePobieranieDokumentow()
		{
			// The setting is in seconds and Timer takes milliseconds, so a value of 30 gives 30000
			// ms; System.Timers.Timer rejects an interval of zero or less with an
			// ArgumentException.
			int interval = FiltryAplikacji.SubiektNexoAutomatyczneOdswiezanieInterwal * 1000;
			_automatycznePobieranieDokumentowTimer = new Timer((double)interval);
			_automatycznePobieranieDokumentowTimer.Elapsed += AutomatycznePobieranieDokumentow_Elapsed;
			// With AutoReset off the timer fires only once, and the Elapsed handler starts it
			// again after the refresh, so the next countdown begins only when the previous refresh
			// has finished.
			_automatycznePobieranieDokumentowTimer.AutoReset = false;
			_automatycznePobieranieDokumentowTimer.Enabled = true;
		}

		/// <summary>
		/// Runs on a thread-pool thread, not the UI thread, so the refresh is handed to the UI
		/// dispatcher.
		/// </summary>
		private void AutomatycznePobieranieDokumentow_Elapsed(object sender, ElapsedEventArgs e)
		{
			_automatycznePobieranieDokumentowTimer.Stop();
			_automatycznePobieranieDokumentowTimer.Enabled = false;
			if (CanPobierzDokumentyExecute())
			{
				// Dispatcher.Invoke is synchronous, so this thread waits for the whole refresh
				// before the timer is rearmed below.
				Application.Current.Dispatcher.Invoke(PobierzDokumentyExecute);
			}
			_automatycznePobieranieDokumentowTimer.Enabled = true;
			_automatycznePobieranieDokumentowTimer.Start();
		}

		/// <summary>
		/// Each read of the property builds a new RelayCommand; the three single-document variants
		/// differ only in which attachment flags are passed.
		/// </summary>
		public ICommand WyslijPowiadomienieBezDokumentu => new RelayCommand(delegate
		{
			WyslijPowiadomienieDoDokumentu(WybranyDokument, zalaczDokument: false, zalaczDokumentKoncowy: false);
		}, () => WybranyDokument != null);

		public ICommand WyslijPowiadomienieZDokumentemWybranym => new RelayCommand(delegate
		{
			WyslijPowiadomienieDoDokumentu(WybranyDokument, zalaczDokument: true, zalaczDokumentKoncowy: false);
		}, () => WybranyDokument != null);

		/// <summary>
		/// The final-document variant is enabled only when the selected document has a non-blank
		/// realising document number, because there must be something to attach.
		/// </summary>
		public ICommand WyslijPowiadomienieZDokumentemKoncowym => new RelayCommand(delegate
		{
			WyslijPowiadomienieDoDokumentu(WybranyDokument, zalaczDokument: false, zalaczDokumentKoncowy: true);
		}, () => !string.IsNullOrWhiteSpace(WybranyDokument?.NumerDokumentuRealizujacego));

		/// <summary>
		/// The bulk variants are always enabled and leave the choice of documents to
		/// WyslijPowiadomienieDoDokumentow.
		/// </summary>
		public ICommand WyslaniePowiadomienDoDokumentowZbiorczoBezDokumentu => new RelayCommand(delegate
		{
			WyslijPowiadomienieDoDokumentow(zalaczDokument: false, zalaczDokumentKoncowy: false);
		}, () => true);

		public ICommand WyslaniePowiadomienDoDokumentowZbiorczoZDokumentem => new RelayCommand(delegate
		{
			WyslijPowiadomienieDoDokumentow(zalaczDokument: true, zalaczDokumentKoncowy: false);
		}, () => true);

		public ICommand WyslaniePowiadomienDoDokumentowZbiorczoZDokumentemKoncowym => new RelayCommand(delegate
		{
			WyslijPowiadomienieDoDokumentow(zalaczDokument: false, zalaczDokumentKoncowy: true);
		}, () => true);

		public ICommand UruchomUstawieniaPrzenoszeniaStatusow => new RelayCommand(UruchomUstawieniaPrzenoszeniaStatusowExecute, () => true);

		public void UruchomUstawieniaPrzenoszeniaStatusowExecute()
		{
			UstawieniaPrzenoszeniaStatusowSubiektNexoViewModel ustawieniaPrzenoszeniaStatusowSubiektNexoViewModel = new UstawieniaPrzenoszeniaStatusowSubiektNexoViewModel(_subiekt, _windowService, _messageService, _bazaUstawien);
			_windowService.ShowWindow(ustawieniaPrzenoszeniaStatusowSubiektNexoViewModel, "Przenoszenie statusów");
			// The running scheduler keeps the settings it read in WlaczPrzenoszenieStatusow, which
			// is why saved changes only take effect after transfer is switched off and on again.
			if (ustawieniaPrzenoszeniaStatusowSubiektNexoViewModel.CzyZapisany)
			{
				_messageService.ShowInformation("Ustawienia zostaną zastosowane po ponownym uruchomieniu przenoszenia statusów", "Przenoszenie statusów");
			}
		}

		public ICommand PrzelaczPrzenoszenieStatusow => new RelayCommand(PrzelaczPrzenoszenieStatusowExecute, () => true);

		public void PrzelaczPrzenoszenieStatusowExecute()
		{
			// A null scheduler means transfer has never been started in this view model, so the
			// toggle simply starts it.
			if (_przenoszenieStatusow == null)
			{
				WlaczPrzenoszenieStatusow();
				return;
			}
			StanSchedulera stanPracy = _przenoszenieStatusow.StanPracy;
			// Pracuje stops the scheduler, Zatrzymywanie only informs the user, and Wylaczony
			// builds and starts a fresh scheduler; any other state value throws.
			switch (stanPracy)
			{
				case StanSchedulera.Pracuje:
					ZatrzymajPrzenoszenieStatusow();
					break;
				case StanSchedulera.Zatrzymywanie:
					_messageService.ShowInformation("Trwa zatrzymywanie pracy. Poczekaj na zakończenie", "Przenoszenie statusów");
					break;
				case StanSchedulera.Wylaczony:
					WlaczPrzenoszenieStatusow();
					break;
				default:
					throw new InvalidOperationException($"Brak obsługi trybu pracy przenoszenia statusów: {stanPracy}");
			}
		}

		private void WlaczPrzenoszenieStatusow()
		{
			// The feature must be enabled for this product edition, otherwise the user sees an
			// error and no scheduler is created.
			if (!AdminPrefs.Instance.FunkcjeWWersjach.SubiektNexoPrzenoszenieStatusow)
			{
				_messageService.ShowError("Funkcja przenoszenia statusów nie jest dostępna w w tej wersji produktu.", "Funkcje");
				return;
			}
			// Settings are read from the current profile at this moment; _subiekt is cast to
			// IZapisywanieInformacjiDoPolanexo, which throws InvalidCastException if it does not
			// implement that interface.
			PrzenoszenieStatusuDoDokumentuSubiektNexo przetwarzarkaStatusow = new PrzenoszenieStatusuDoDokumentuSubiektNexo(_bazaUstawien.PobierzUstawienieAktualnegoProfilu<UstawieniaPrzenoszeniaStatusowSubiektNexo>(RodzajUstawienia.SubiektNexoPrzenoszenieStatusow), (IZapisywanieInformacjiDoPolanexo)_subiekt, _subiekt);
			_przenoszenieStatusow = new PrzetwarzanieStatusowScheduler(_historiaCore, przetwarzarkaStatusow, MechanizmObslugiStatusu.SubiektNexoPrzeniesienieStatusu, Zrodlo.SubiektNexo, _subiekt.Baza.GetBazaDanych());
			// Handlers are attached before Wlacz so that state and progress changes raised during
			// start-up already reach the view.
			_przenoszenieStatusow.ZmianaPrzetworzenia += ZmianaPrzetwarzaniaStatusow;
			_przenoszenieStatusow.ZmianaStatusuPracy += ZmianaStatusuPracyPrzenoszeniaStatusow;
			_przenoszenieStatusow.Wlacz();
		}

		private void ZmianaStatusuPracyPrzenoszeniaStatusow()
		{
			// Each scheduler state maps to one pair of flags; Zatrzymywanie is the only state that
			// clears PrzenoszenieStatusowAktywne, and Wylaczony is the only one that clears
			// PrzenoszenieStatusowWlaczone.
			StanSchedulera stanPracy = _przenoszenieStatusow.StanPracy;
			switch (stanPracy)
			{
				case StanSchedulera.Pracuje:
					PrzenoszenieStatusowAktywne = true;
					PrzenoszenieStatusowWlaczone = true;
					break;
				case StanSchedulera.Zatrzymywanie:
					PrzenoszenieStatusowAktywne = false;
					PrzenoszenieStatusowWlaczone = true;
					break;
				case StanSchedulera.Wylaczony:
					PrzenoszenieStatusowAktywne = true;
					PrzenoszenieStatusowWlaczone = false;
					break;
				default:
					throw new InvalidOperationException($"Nie rozpoznano stanu pracy przenoszenia statusów '{stanPracy}'");
			}
		}

		private void ZmianaPrzetwarzaniaStatusow()
		{
			// Without a scheduler both counters fall back to 0.
			PrzenoszenieStatusowIlePrzetworzono = _przenoszenieStatusow?.LiczbaPrzetworzonych ?? 0;
			PrzenoszenieStatusowIleBledow = _przenoszenieStatusow?.LiczbaBledow ?? 0;
		}

		private void ZatrzymajPrzenoszenieStatusow()
		{
			_przenoszenieStatusow.Wylacz();
		}

		public ICommand WyswietlBledyPrzenoszeniaStatusow => new RelayCommand(WyswietlBledyPrzenoszeniaStatusowExecute, () => true);

		public void WyswietlBledyPrzenoszeniaStatusowExecute()
		{
			UstawieniaPrzenoszeniaStatusowSubiektNexo ustawieniaPrzenoszeniaStatusowSubiektNexo = _bazaUstawien.PobierzUstawienieAktualnegoProfilu<UstawieniaPrzenoszeniaStatusowSubiektNexo>(RodzajUstawienia.SubiektNexoPrzenoszenieStatusow);
			PrzegladanieObsluzonychStatusowViewModel przegladanieObsluzonychStatusowViewModel = new PrzegladanieObsluzonychStatusowViewModel(_historiaCore, MechanizmObslugiStatusu.SubiektNexoPrzeniesienieStatusu, _messageService);
			// The history window is limited to errors, covering the same number of days back as
			// the transfer settings.
			przegladanieObsluzonychStatusowViewModel.TylkoBledy = true;
			przegladanieObsluzonychStatusowViewModel.LiczbaDni = ustawieniaPrzenoszeniaStatusowSubiektNexo.LiczbaDniWstecz;
			_windowService.ShowWindow(przegladanieObsluzonychStatusowViewModel, "Obsłużone statusy");
		}

		public bool CzyWlaczonaSfera
		{
			get
			{
				bool result;
				try
				{
					// Any exception raised while checking the session is swallowed and reported as
					// false, as is a missing service.
					return _sfera?.CzyJestSfera() ?? false;
				}
				catch (Exception)
				{
					result = false;
				}
				return result;
			}
		}

		private void UruchomSfere()
		{
			// A previously started session is ended before its reference is replaced, so two
			// sessions are not left running.
			if (_sfera != null && _sfera.CzyJestSfera())
			{
				_sfera.Zakoncz();
			}
			_sfera = new SferaNexoService(_setPolaczenia, _setPolaczenia.UzytkownikSfery, true);
			// Start-up errors are shown to the user and not rethrown, so _sfera keeps the new
			// instance even when it failed to start; CzyWlaczonaSfera then reports false for it.
			try
			{
				_sfera.UruchomSfere();
			}
			catch (TypeLoadException ex)
			{
				WyswietlenieBleduService.Wyswietl(ex);
			}
			catch (Exception ex)
			{
				WyswietlenieBleduService.Wyswietl(ex);
			}
			_ = CzyWlaczonaSfera;
		}

		public void ZamknijSfere()
		{
			if (_sfera != null)
			{
				_sfera.Zakoncz();
			}
			_sfera = null;
		}

		private SferaNexoService GetSfera()
		{
			// The shared session is reused only while it reports running; otherwise a new service
			// is returned, built without the third constructor argument and not started by this
			// method.
			if (CzyWlaczonaSfera)
			{
				return _sfera;
			}
			return new SferaNexoService(_setPolaczenia, _setPolaczenia.UzytkownikSfery);
		}

		private bool WyszukajKompletujDokumentPoNumerzeListu(string numerListu)
		{
			// The date range is the full DateTime span, so only the list number and the configured
			// document types restrict the search.
			List<DokumentSubiektNexo> list = _subiekt.PobierzDokumenty(RodzajDatySubiektNexo.Utworzenia, DateTime.MinValue, DateTime.MaxValue, new ParametryWyszukiwaniaSubiektNexo
			{
				TypyDokumentow = _parametryImportu.PobieraneDokumenty,
				NumerListu = numerListu
			}, _parametryImportu.WyswietlajPolaWlasne, _parametryImportu.WyborAdresu);
			// Returns true both when a single match starts picking and when several matches
			// replace the displayed list; false means nothing matched.
			if (list.Any())
			{
				if (list.Count == 1)
				{
					UruchomProcesKompletacji(list[0]);
					return true;
				}
				_messageService.Show($"Znaleziono {list.Count} dokumentów o numerze: {numerListu}", "Kompletacja", MessageBoxButton.OK, MessageBoxImage.Hand);
				WyswietloneDokumenty = list.ToObservableCollection();
				return true;
			}
			return false;
		}

		/// <summary>
		/// Returns MetodaEksportuEnum.Brak when the user cancels a dialog or nothing matches,
		/// except in SterowanieFormaDostawy mode, which throws when no mapping fits.
		/// </summary>
		private MetodaEksportuEnum WyznaczenieMetodyEksportu(string wiadomosc, DokumentSubiektNexo dokument)
		{
			if (FiltryAplikacji.SubiektNexoWybranyRodzajUruchomienia == RodzajUruchomieniaEksportu.WyborZListy)
			{
				return FiltryAplikacji.SubiektNexoWybranaMetodaEksportu?.Metoda ?? MetodaEksportuEnum.Brak;
			}
			if (FiltryAplikacji.SubiektNexoWybranyRodzajUruchomienia == RodzajUruchomieniaEksportu.WyborPrzyEksporcie)
			{
				// In this mode the user always chooses, from every method in
				// DostepneMetodyEksportu.
				WybierzMetodeEksportuViewModel wybierzMetodeEksportuViewModel = new WybierzMetodeEksportuViewModel(DostepneMetodyEksportu.ToList(), wiadomosc);
				new WybierzMetodeEksportuView(wybierzMetodeEksportuViewModel).ShowDialog();
				if (wybierzMetodeEksportuViewModel.WybranaMetodaEksportu == null)
				{
					return MetodaEksportuEnum.Brak;
				}
				return wybierzMetodeEksportuViewModel.WybranaMetodaEksportu.Metoda;
			}
			if (FiltryAplikacji.SubiektNexoWybranyRodzajUruchomienia == RodzajUruchomieniaEksportu.SterowanieFormaDostawy)
			{
				// Matching is exact equality with the document's delivery method, with no Distinct
				// step, so two mappings to the same method give a count of 2 and open the dialog,
				// which lists that method once.
				List<MapowanieTekstuNaMetodeEnum> mapowania = _sterowanieSposobemDostawy.Mapowania.Where((MapowanieTekstuNaMetodeEnum x) => x.Wartosc == dokument.SposobDostawy).ToList();
				if (mapowania.Count == 1)
				{
					return mapowania[0].Metoda;
				}
				if (mapowania.Count > 1)
				{
					List<MetodaEksportuEnum> metody = mapowania.Select((MapowanieTekstuNaMetodeEnum x) => x.Metoda).ToList();
					WybierzMetodeEksportuViewModel wybierzMetodeEksportuViewModel = new WybierzMetodeEksportuViewModel(MetodyEksportu.Instance.Metody.Where((MetodaEksportu x) => metody.Contains(x.Metoda)).ToList(), wiadomosc);
					new WybierzMetodeEksportuView(wybierzMetodeEksportuViewModel).ShowDialog();
					if (wybierzMetodeEksportuViewModel.WybranaMetodaEksportu == null)
					{
						return MetodaEksportuEnum.Brak;
					}
					return wybierzMetodeEksportuViewModel.WybranaMetodaEksportu.Metoda;
				}
				// A delivery method with no mapping is an error rather than Brak.
				throw KomunikatZOpisemExceptionFactory.SubiektNexoBrakMetodySterowaniaSposobemDostawy(dokument.SposobDostawy);
			}
			if (FiltryAplikacji.SubiektNexoWybranyRodzajUruchomienia == RodzajUruchomieniaEksportu.SterowanieUwagami)
			{
				List<MetodaEksportuEnum> metody = new List<MetodaEksportuEnum>();
				foreach (MapowanieTekstuNaMetodeEnum mapowanie in _sterowanieUwagami.Mapowania)
				{
					// Case-insensitive substring match: notes "Kurier DPD pilne" match both
					// "kurier" and "dpd".
					if (dokument.Uwagi.ToUpper().Contains(mapowanie.Wartosc.ToUpper()))
					{
						metody.Add(mapowanie.Metoda);
					}
				}
				if (metody.Any())
				{
					// Duplicates are removed before counting, so if "kurier" and "dpd" both map to
					// method A, A is returned without a dialog.
					metody = metody.Distinct().ToList();
					if (metody.Count == 1)
					{
						return metody[0];
					}
					WybierzMetodeEksportuViewModel wybierzMetodeEksportuViewModel = new WybierzMetodeEksportuViewModel(MetodyEksportu.Instance.Metody.Where((MetodaEksportu x) => metody.Contains(x.Metoda)).ToList(), wiadomosc);
					new WybierzMetodeEksportuView(wybierzMetodeEksportuViewModel).ShowDialog();
					if (wybierzMetodeEksportuViewModel.WybranaMetodaEksportu == null)
					{
						return MetodaEksportuEnum.Brak;
					}
					return wybierzMetodeEksportuViewModel.WybranaMetodaEksportu.Metoda;
				}
			}
			else if (FiltryAplikacji.SubiektNexoWybranyRodzajUruchomienia == RodzajUruchomieniaEksportu.SterowaniePolamiWlasnymi)
			{
				// Custom-field dictionary control is licensed separately; without it an exception
				// with a user message is thrown.
				if (!AdminPrefs.Instance.FunkcjeWWersjach.SubiektNexoSterowanieSlownikiem)
				{
					throw new KomunikatException("Funkcja sterowania polem własnym słownikowym nie jest dostępna w tej wersji programu");
				}
				PobierzPolaWlasne(dokument);
				// The custom fields are loaded first so that the value of the configured field can
				// be read; that value is a dictionary record id.
				string idPozycji = dokument.PolaWlasne.GetWartosc(_ustSterowaniaSlownikiem.Pola, dokument.Symbol);
				// Record ids are compared as text against the id read from the field.
				List<MetodaEksportuEnum> metody = (from x in _ustSterowaniaSlownikiem.Mapowania.Where((SlownikNaMetode x) => x.RekordSlownika.Id.ToString() == idPozycji)
					select x.Metoda).Distinct().ToList();
				if (metody.Any())
				{
					if (metody.Count == 1)
					{
						return metody[0];
					}
					WybierzMetodeEksportuViewModel wybierzMetodeEksportuViewModel = new WybierzMetodeEksportuViewModel(MetodyEksportu.Instance.Metody.Where((MetodaEksportu x) => metody.Contains(x.Metoda)).ToList(), wiadomosc);
					new WybierzMetodeEksportuView(wybierzMetodeEksportuViewModel).ShowDialog();
					if (wybierzMetodeEksportuViewModel.WybranaMetodaEksportu == null)
					{
						return MetodaEksportuEnum.Brak;
					}
					return wybierzMetodeEksportuViewModel.WybranaMetodaEksportu.Metoda;
				}
			}
			// Reached when the notes or custom-field modes find no match, or when the run mode is
			// none of those handled above.
			return MetodaEksportuEnum.Brak;
		}
	}
}
