/*
 * A form view model for one ListPekaes. The full constructor puts the list's subpackages and
 * notifications into observable collections for binding. It also fills the pick lists for payer
 * types, categories, package symbols, dispatch locations and notification types. Edits to packages
 * go through overrides of FormularzListuViewModelBase hooks. Zatwierdzone writes the collections
 * back into the list and clears CzyPominiety. Both constructors call Inicjalizacja first, so every
 * bound collection is non-null even when the list has no notifications or a dictionary is empty.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.Model.PRZEWOZNIK.PEKAES;
using DorvaTor.Model.PRZEWOZNIK.PEKAES.ENUMS;
using DorvaTor.Model.SLOWNIKI;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.OPAKOWANIA;
using DorvaTor.ModelSTD.OPAKOWANIA.INTERFEJSY;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.SLOWNIKI;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.COMMON;
using DorvaTor.View.PRZEWOZNIK.COMON;
using DorvaTor.View.PRZEWOZNIK.PEKAES.KONWERTERY;

namespace DorvaTor.View.PRZEWOZNIK.PEKAES.VIEWMODEL
{
    public class FormularzListuPekaesViewModel : FormularzListuViewModelBase
    {
        #region Fields

        /// <summary>
        /// The list being edited. Its Podpaczki and Uslugi.Powiadomienia are assigned from the form
        /// collections only in Zatwierdzone.
        /// </summary>
        private ListPekaes _wyswietlonyList;
        private ObservableCollection<PodpaczkaPekaes> wyswietlonePodpaczki;
        private PodpaczkaPekaes _wybranaPaczka;
        private ObservableCollection<TypPowiadomieniaPekaes> _dostepneTypyPowiadomienia;
        private ObservableCollection<PowiadomieniePekaes> wyswietlonePowiadomienia;
        private PowiadomieniePekaes _wybranePowiadomienie;
        private ObservableCollection<string> _typy;
        private ObservableCollection<KategoriaPekaes> dostepneKategorie;
        private ObservableCollection<string> _dostepneOpakowania;
        private ObservableCollection<string> _dostepneLokalizacjeNadania;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Here WyswietlonyList stays null. Zatwierdzone and WyszukajOdbiorceExecute dereference
        /// it, so a list must be set before either runs.
        /// </summary>
        public FormularzListuPekaesViewModel()
        {
            Inicjalizacja();
        }

        /// <summary>
        /// Forwards to the full constructor with null for wyborOpakowan, funkcjeProduktu and
        /// bazaUstawien.
        /// </summary>
        public FormularzListuPekaesViewModel(ListPekaes list, string komunikat,
              IHistoriaSlownikPaczek paczki, List<WartoscSlownika> symboleOpakowan, List<WartoscSlownika> lokalizacjeNadania,
              StanPrzygotowaniaListu stan,
              IWindowService windowService, IMessageBoxService messageService, IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow)
              : this(list, komunikat, paczki, symboleOpakowan, lokalizacjeNadania, stan, windowService, messageService,
                    wyszukiwarkaKontrahentow, null, null, null)
        {
        }

        public FormularzListuPekaesViewModel(ListPekaes list, string komunikat,
              IHistoriaSlownikPaczek paczki, List<WartoscSlownika> symboleOpakowan, List<WartoscSlownika> lokalizacjeNadania,
              StanPrzygotowaniaListu stan,
              IWindowService windowService, IMessageBoxService messageService, IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow,
              IWyborOpakowan wyborOpakowan, IFunkcjeWWersjachFormularzListu funkcjeProduktu, IBazaUstawien bazaUstawien)
              : base(stan, true, komunikat, paczki, windowService, messageService,
                    wyszukiwarkaKontrahentow, wyborOpakowan, funkcjeProduktu, bazaUstawien)
        {
            // Runs before the assignments below, which replace some of the empty collections it
            // creates. Anything left unassigned stays empty rather than null.
            Inicjalizacja();
			WyswietlonyList = list;
            WyswietlonePodpaczki = WyswietlonyList.Podpaczki.ToObservableCollection();

			DostepneTypyPlatnikow = TypPlatnikaPekaesDoStringKonwerter.Wartosci.ToObservableCollection();
            DostepneKategorie = EnumExtension.GetObservableCollection<KategoriaPekaes>();

            // Only the Nazwa of each dictionary entry is offered. Both lists must be non-null,
            // because Any() throws on null.
            DostepneSymboleOpakowan = symboleOpakowan.Any() ? symboleOpakowan.Select(x => x.Nazwa).ToList().ToObservableCollection() : new ObservableCollection<string>();
            DostepneLokalizacje = lokalizacjeNadania.Any() ? lokalizacjeNadania.Select(x => x.Nazwa).ToList().ToObservableCollection() : new ObservableCollection<string>();

            // list.Uslugi must be non-null. A list with no notifications keeps the empty
            // collection from Inicjalizacja.
            if (list.Uslugi.Powiadomienia.Any())
            {
                WyswietlonePowiadomienia = list.Uslugi.Powiadomienia.ToObservableCollection();
            }

            // Every value of the enum is offered as a notification type.
            var typyPowiadomien = Enum.GetValues(typeof(TypPowiadomieniaPekaes)).Cast<TypPowiadomieniaPekaes>();
            DostepneTypyPowiadomienia = new ObservableCollection<TypPowiadomieniaPekaes>(typyPowiadomien);
            // Creates a sender object so the form has fields to bind to. Zatwierdzone discards it
            // again unless InnyAdresNadania is set.
            if (WyswietlonyList.Nadawca == null)
            {
                WyswietlonyList.Nadawca = new KontrahentPekaes();
            }
        } 
        #endregion Constructors

        private void Inicjalizacja()
        {
            // CzyPominiety starts true, and only Zatwierdzone sets it to false.
            CzyPominiety = true;
            WyswietlonePodpaczki = new ObservableCollection<PodpaczkaPekaes>();
            DostepneTypyPlatnikow = new ObservableCollection<string>();
            DostepneKategorie = new ObservableCollection<KategoriaPekaes>();
            DostepneSymboleOpakowan = new ObservableCollection<string>();
            DostepneLokalizacje = new ObservableCollection<string>();

            WyswietlonePowiadomienia = new ObservableCollection<PowiadomieniePekaes>();
            DostepneTypyPowiadomienia = new ObservableCollection<TypPowiadomieniaPekaes>();
        }

        #region Properties

        public ListPekaes WyswietlonyList
        {
            get => _wyswietlonyList;
            set
            {
                // Assigning the same instance raises no notification.
                if (Equals(_wyswietlonyList, value)) return;
                _wyswietlonyList = value;
                // Also signals WyszukajOdbiorce, so bindings re-read the command, and its getter
                // builds a new RelayCommand.
                OnPropertyChanged(nameof(WyszukajOdbiorce));
                OnPropertyChanged(nameof(WyswietlonyList));
            }
        }

        public ObservableCollection<PodpaczkaPekaes> WyswietlonePodpaczki
        {
            get => wyswietlonePodpaczki;
            set
            {
                if (Equals(wyswietlonePodpaczki, value)) return;
                wyswietlonePodpaczki = value;
                OnPropertyChanged(nameof(WyswietlonePodpaczki));
            }
        }

        public PodpaczkaPekaes WybranaPodpaczka
        {
            get => _wybranaPaczka;
            set
            {
                if (Equals(_wybranaPaczka, value)) return;
                _wybranaPaczka = value;
                OnPropertyChanged(nameof(WybranaPodpaczka));
            }
        }

		public ObservableCollection<TypPowiadomieniaPekaes> DostepneTypyPowiadomienia
		{
			get => _dostepneTypyPowiadomienia;
			set
			{
				if (Equals(_dostepneTypyPowiadomienia, value)) return;
				_dostepneTypyPowiadomienia = value;
				OnPropertyChanged(nameof(DostepneTypyPowiadomienia));
			}
		}

		public ObservableCollection<PowiadomieniePekaes> WyswietlonePowiadomienia
		{
			get => wyswietlonePowiadomienia;
			set
			{
				if (Equals(wyswietlonePowiadomienia, value)) return;
				wyswietlonePowiadomienia = value;
				OnPropertyChanged(nameof(WyswietlonePowiadomienia));
			}
		}

		public PowiadomieniePekaes WybranePowiadomienie
		{
			get => _wybranePowiadomienie;
			set
			{
				if (Equals(_wybranePowiadomienie, value)) return;
				_wybranePowiadomienie = value;
				OnPropertyChanged(nameof(WybranePowiadomienie));
			}
		}

        public ObservableCollection<string> DostepneTypyPlatnikow
        {
            get => _typy;
            set
            {
                if (Equals(_typy, value)) return;
                _typy = value;
                OnPropertyChanged(nameof(DostepneTypyPlatnikow));
            }
        }

        public ObservableCollection<KategoriaPekaes> DostepneKategorie
        {
            get => dostepneKategorie;
            set
            {
                if (Equals(dostepneKategorie, value)) return;
                dostepneKategorie = value;
                OnPropertyChanged(nameof(DostepneKategorie));
            }
        }

        public ObservableCollection<string> DostepneSymboleOpakowan
        {
            get => _dostepneOpakowania;
            set
            {
                if (Equals(_dostepneOpakowania, value)) return;
                _dostepneOpakowania = value;
                OnPropertyChanged(nameof(DostepneSymboleOpakowan));
            }
        }

        public ObservableCollection<string> DostepneLokalizacje
        {
            get => _dostepneLokalizacjeNadania;
            set
            {
                if (Equals(_dostepneLokalizacjeNadania, value)) return;
                _dostepneLokalizacjeNadania = value;
                OnPropertyChanged(nameof(DostepneLokalizacje));
            }
        }

        #endregion Properties

        #region OverridedMethods

        protected override void UsunWszystkiePaczki()
        {
            // Replaces the collection instead of clearing it. The setter then raises
            // WyswietlonePodpaczki, and bindings switch to the new empty instance.
            WyswietlonePodpaczki = new ObservableCollection<PodpaczkaPekaes>();
        }

        protected override void UsunOstatniaPaczke()
        {
            // When there are no packages, nothing happens.
            if (WyswietlonePodpaczki.Any()) WyswietlonePodpaczki.RemoveAt(WyswietlonePodpaczki.Count - 1);
        }

        protected override void UsunWybranaPaczke()
        {
            // If nothing is selected, or the selection is not in the collection, Remove returns
            // false and the collection is unchanged.
            WyswietlonePodpaczki.Remove(WybranaPodpaczka);
        }

        protected override void DodajPaczkeZOpakowania(List<Opakowanie> opakowania)
        {
        }

        protected override bool CzyMoznaZatwierdzic()
        {
            // This class never blocks confirmation.
            return true;
        }

        protected override void Zatwierdzone()
        {
            // The form collections become the list's Podpaczki and Powiadomienia.
            WyswietlonyList.Podpaczki = WyswietlonePodpaczki.ToList();
			WyswietlonyList.Uslugi.Powiadomienia = WyswietlonePowiadomienia.ToList();
            // Without InnyAdresNadania, any sender entered in the form, including the placeholder
            // from the constructor, is dropped.
            if (!WyswietlonyList.InnyAdresNadania) WyswietlonyList.Nadawca = null;
            CzyPominiety = false;
        }

        protected override bool SprawdzCzyWybranoPodpaczke()
        {
            return WybranaPodpaczka != null;
        }

        protected override int GetLiczbaPaczek()
        {
            // With no collection the count is 0.
            return WyswietlonePodpaczki?.Count ?? 0;
        }

        protected override decimal GetWagaPaczekWKg()
        {
            // Example: packages weighing 2.5 and 4 give 6.5. An empty or missing collection gives
            // 0.
            return WyswietlonePodpaczki?.Sum(x => x.Waga) ?? decimal.Zero;
        } 
        #endregion OverridedMethods

        protected override void NadpiszPaczkeZeSlwonika(WartoscSlownikaPaczek wartosc)
        {
            // Weight is taken only when the dictionary entry has a positive weight, but the
            // dimensions are always taken, even zeros. Example: an entry with Waga 0 and size
            // 120x80x100 keeps a selected 12 kg package's weight and gives it that size.
            // WybranaPodpaczka must be non-null.
            if (wartosc.Waga > decimal.Zero) WybranaPodpaczka.Waga = wartosc.Waga;
            WybranaPodpaczka.Wysokosc = wartosc.Wysokosc;
            WybranaPodpaczka.Szerokosc = wartosc.Szerokosc;
            WybranaPodpaczka.Dlugosc = wartosc.Dlugosc;
        }

        protected override void DuplikujWybranaPodpaczke()
        {
            // Only the fields listed here are copied, and any other field of the new package keeps
            // its default. The copy is appended at the end of the collection, not after the
            // selected package.
            var paczka = new PodpaczkaPekaes
            {
                Dlugosc = WybranaPodpaczka.Dlugosc,
                Szerokosc = WybranaPodpaczka.Szerokosc,
                Wysokosc = WybranaPodpaczka.Wysokosc,
                Waga = WybranaPodpaczka.Waga,
                IloscMiejscaPaletowego = WybranaPodpaczka.IloscMiejscaPaletowego,
                LiczbaOpakowan = WybranaPodpaczka.LiczbaOpakowan,
                LiczbaOpakowanZwrotnych = WybranaPodpaczka.LiczbaOpakowanZwrotnych,
                Objetosc = WybranaPodpaczka.Objetosc,
                SymbolOpakowania = WybranaPodpaczka.SymbolOpakowania
            };

            WyswietlonePodpaczki.Add(paczka);
        }

        #region Commands

		public ICommand WyszukajOdbiorce
		{
			get
			{
				// A new command is built on every read, and it can always execute.
				return new RelayCommand(new Action(WyszukajOdbiorceExecute), new Func<bool>(CanWyszukajOdbiorceExecute));
			}
		}

		public bool CanWyszukajOdbiorceExecute()
		{
			return true;
		}

		public void WyszukajOdbiorceExecute()
		{
			// The base-class search uses the list's MetodaEksportu. A null result leaves Odbiorca
			// unchanged.
			var respons = WyszukajKontrahenta(WyswietlonyList.MetodaEksportu);
			if (respons != null)
			{
				// The cast requires the result to be a KontrahentPekaes. Any other type throws
				// InvalidCastException.
				var odbiorca = (KontrahentPekaes)respons;
				WyswietlonyList.Odbiorca = odbiorca;
			}
		}
        #endregion Commands
    }
}
