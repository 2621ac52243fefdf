/*
 * Backs the Paczkomaty settings screen. The constructor loads the saved settings through Odczytaj
 * and fills the parcel-type and dispatch-method lists from their enums. Two commands open dialogs
 * for picking the custom fields that hold the locker symbol, and a dialog's result replaces the
 * matching list only when it was saved. PrzedZapisem persists the settings through Zapisz.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX.ENUMS;
using DorvaTor.Model.PRZEWOZNIK.PACZKOKMATY.ENUMS;
using DorvaTor.Model.SubiektNexo.ENUMS;
using DorvaTor.Model.SubiektNexo.POLA;
using DorvaTor.Model.SubiektNexo.POLA.INTERFEJSY;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.SUBIEKT_NEXO.VIEW;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.SUBIEKT_NEXO.DO_PACZKOMATY
{
	
	public class SubiektNexoDoPaczkomatyUstawieniaViewModel : UstawieniaViewModelBase
	{
		private IWindowService _windowService;

		private ISubiektNexoDefinicjePolWlasnych _subiekt;

		private SubiektNexoDoPaczkomatyUstawienia _ustawienia;

		private ObservableCollection<TypPaczkiPaczkomat> _typyPaczek;

		private ObservableCollection<SposobNadaniaPrzesylki> _dostepneSposobyNadania;

		public SubiektNexoDoPaczkomatyUstawienia Ustawienia
		{
			get => _ustawienia;
			set
			{
				if (ReferenceEquals(_ustawienia, value))
				{
					return;
				}
				_ustawienia = value;
				// Besides Ustawienia, this notifies both command properties. Each read of those
				// properties builds a new RelayCommand, so bound controls re-read them when the
				// settings object is swapped.
				this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(KonfiguracjaPolSymbol)));
				this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(KonfiguracjaPol2Symbol)));
				this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Ustawienia)));
			}
		}

		public ObservableCollection<TypPaczkiPaczkomat> TypyPaczek
		{
			get => _typyPaczek;
			set
			{
				if (ReferenceEquals(_typyPaczek, value))
				{
					return;
				}
				_typyPaczek = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(TypyPaczek)));
			}
		}

		public ObservableCollection<SposobNadaniaPrzesylki> DostepneSposobyNadania
		{
			get => _dostepneSposobyNadania;
			set
			{
				if (ReferenceEquals(_dostepneSposobyNadania, value))
				{
					return;
				}
				_dostepneSposobyNadania = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DostepneSposobyNadania)));
			}
		}

		public ICommand KonfiguracjaPolSymbol => new RelayCommand(KonfiguracjaPolSymbolExecute, () => true);

		public SubiektNexoDoPaczkomatyUstawieniaViewModel(IWindowService windowService, ISubiektNexoDefinicjePolWlasnych subiekt)
		{
			// Settings are loaded first. The window service and field source are stored next and
			// are used only once a command runs.
			Ustawienia = SubiektNexoDoPaczkomatyUstawienia.Odczytaj();
			_windowService = windowService;
			_subiekt = subiekt;
			// Every TypPaczkiPaczkomat value becomes a choice, in ascending order of its
			// underlying value as Enum.GetValues returns them.
			IEnumerable<TypPaczkiPaczkomat> items = from TypPaczkiPaczkomat e in Enum.GetValues(typeof(TypPaczkiPaczkomat))
				select e;
			TypyPaczek = new ObservableCollection<TypPaczkiPaczkomat>(items);
			DostepneSposobyNadania = EnumExtension.GetObservableCollection<SposobNadaniaPrzesylki>();
		}

		public void KonfiguracjaPolSymbolExecute()
		{
			Ustawienia.SymbolPaczkomatuZPolaWlasnegoPola = UruchomKonfiguracje(Ustawienia.SymbolPaczkomatuZPolaWlasnegoPola);
		}

		/// <summary>
		/// The dialog edits a shallow copy made with GetRange, so closing without saving returns
		/// the untouched current list. On save, ZapisanePola is copied into a new list, and its new
		/// reference makes the settings setter raise PropertyChanged. Example: with two fields,
		/// removing one and saving returns a new one-item list.
		/// </summary>
		private List<PoleWlasneSubiektNexo> UruchomKonfiguracje(List<PoleWlasneSubiektNexo> obecnePola)
		{
			List<PoleWlasneSubiektNexo> obecnePola2 = obecnePola.GetRange(0, obecnePola.Count);
			KonfiguracjaPolWlasnychSUbiektNexoViewModel konfiguracjaPolWlasnychSUbiektNexoViewModel = new KonfiguracjaPolWlasnychSUbiektNexoViewModel(_subiekt.PobierzPolaWlasne(), obecnePola2);
			_windowService.ShowWindow(konfiguracjaPolWlasnychSUbiektNexoViewModel, "Subiekt nexo - pola własne");
			if (konfiguracjaPolWlasnychSUbiektNexoViewModel.CzyZapisany)
			{
				return konfiguracjaPolWlasnychSUbiektNexoViewModel.ZapisanePola.ToList();
			}
			return obecnePola;
		}

		public ICommand KonfiguracjaPol2Symbol => new RelayCommand(KonfiguracjaPol2SymbolExecute, () => true);

		public void KonfiguracjaPol2SymbolExecute()
		{
			// Only text-type custom fields are offered for the second list. The helper receives
			// the current list, the field source and the window service, and its result replaces
			// the list.
			List<TypPola2NexoEnum> lista = new List<TypPola2NexoEnum> { TypPola2NexoEnum.Tekst };
			Ustawienia.SymbolPaczkomatuZPolaWlasnego2Pola = KonfiguracjaPolSubiektNexo2.UruchomKonfiguracje(Ustawienia.SymbolPaczkomatuZPolaWlasnego2Pola, _subiekt, _windowService, lista);
		}

		public override bool PrzedZapisem()
		{
			// Writes the settings, then reports success with true. If Zapisz throws, the exception
			// leaves this method before it returns.
			Ustawienia.Zapisz();
			return true;
		}
	}
}
