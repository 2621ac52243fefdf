/*
 * Lets the user edit a list of text-to-export-method mappings. The constructors turn stored
 * MapowanieTekstuNaMetodeEnum records into display items in WyswietloneMapowania, and the add and
 * remove commands change only that display list. PrzedZapisem then rebuilds Mapowania from it, so
 * Mapowania holds the result only after PrzedZapisem has run. WyborZListyRozwijanej is true only
 * when the constructor that takes a list of available texts (DostepneTeksty) is used.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using DevExpress.Xpf.Core;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.View.PRZEWOZNIK.COMON.VIEW
{
    public class MapowanieTekstuNaMetodeViewModel : UstawieniaViewModelBase
    {
        /// <summary>
        /// Leaves every collection empty and WyborZListyRozwijanej at its default of false.
        /// </summary>
        public MapowanieTekstuNaMetodeViewModel()
        {
            Inicjalizacja();
        }

        public MapowanieTekstuNaMetodeViewModel(List<MapowanieTekstuNaMetodeEnum> listaMapowan, List<MetodaEksportu> dostepneMetody)
        {
            // Inicjalizacja must run first so that WyswietloneMapowania exists before the loop
            // below adds to it.
            Inicjalizacja();
            DostepneMetodyEksprtu = dostepneMetody.ToObservableCollection();
            WyborZListyRozwijanej = false;

            // A null or empty listaMapowan leaves the display list empty. Each stored record
            // carries only the method key, so GetMetoda resolves it to the MetodaEksportu object
            // shown and compared later.
            if (listaMapowan != null && listaMapowan.Any())
            {
                foreach (MapowanieTekstuNaMetodeEnum mapowanie in listaMapowan)
                {
                    WyswietloneMapowania.Add(new MapowanieTekstuNaMetode(mapowanie.Wartosc,
                        MetodyEksportu.Instance.GetMetoda(mapowanie.Metoda)));
                }
            }
        }

        /// <summary>
        /// Same as the previous constructor, but it also fills DostepneTeksty and sets
        /// WyborZListyRozwijanej to true.
        /// </summary>
        public MapowanieTekstuNaMetodeViewModel(List<MapowanieTekstuNaMetodeEnum> listaMapowan, List<MetodaEksportu> dostepneMetody, List<string> dostepneWartosci)
        {
            Inicjalizacja();
            DostepneMetodyEksprtu = dostepneMetody.ToObservableCollection();
            DostepneTeksty = dostepneWartosci.ToObservableCollection();
            WyborZListyRozwijanej = true;

            if (listaMapowan != null && listaMapowan.Any())
            {
                foreach (MapowanieTekstuNaMetodeEnum mapowanie in listaMapowan)
                {
                    WyswietloneMapowania.Add(new MapowanieTekstuNaMetode(mapowanie.Wartosc,
                        MetodyEksportu.Instance.GetMetoda(mapowanie.Metoda)));
                }
            }
        }

        /// <summary>
        /// Creates empty collections so that bindings and the constructors' Add loops never meet a
        /// null collection.
        /// </summary>
        private void Inicjalizacja()
        {
            DostepneMetodyEksprtu = new ObservableCollection<MetodaEksportu>();
            WyswietloneMapowania = new ObservableCollection<MapowanieTekstuNaMetode>();
            DostepneTeksty = new ObservableCollection<string>();
        }

        private ObservableCollection<MetodaEksportu> _dostepneMetodyEksprtu;
        public ObservableCollection<MetodaEksportu> DostepneMetodyEksprtu
        {
            get
            {
                return _dostepneMetodyEksprtu;
            }
            set
            {
                if (Equals(_dostepneMetodyEksprtu, value))
                {
                    return;
                }
                _dostepneMetodyEksprtu = value;
                OnPropertyChanged(nameof(DostepneMetodyEksprtu));
            }
        }

        private MetodaEksportu _wybranaMetoda;
        public MetodaEksportu WybranaMetoda
        {
            get
            {
                return _wybranaMetoda;
            }
            set
            {
                if (Equals(_wybranaMetoda, value))
                {
                    return;
                }
                _wybranaMetoda = value;
                // DodajMapowania returns a new command on every read, so raising its name makes
                // the binding fetch a command whose CanExecute sees the new method.
                OnPropertyChanged(nameof(DodajMapowania));
                OnPropertyChanged(nameof(WybranaMetoda));
            }
        }

        private bool _wyborZListyRozwijanej;
        public bool WyborZListyRozwijanej
        {
            get
            {
                return _wyborZListyRozwijanej;
            }
            set
            {
                if (_wyborZListyRozwijanej == value)
                    return;
                _wyborZListyRozwijanej = value;
                OnPropertyChanged(nameof(WyborZListyRozwijanej));
            }
        }

        private ObservableCollection<string> _dostepneTeksty;
        public ObservableCollection<string> DostepneTeksty
        {
            get
            {
                return _dostepneTeksty;
            }
            set
            {
                if (Equals(_dostepneTeksty, value))
                {
                    return;
                }
                _dostepneTeksty = value;
                OnPropertyChanged(nameof(DostepneTeksty));
            }
        }

        private string _wpisanyTekst;
        public string WpisanyTekst
        {
            get
            {
                return _wpisanyTekst;
            }
            set
            {
                // The comparison is ordinal, so changing "abc" to "ABC" still counts as a change
                // and refreshes the add command.
                if (string.Equals(_wpisanyTekst, value, StringComparison.Ordinal))
                {
                    return;
                }
                _wpisanyTekst = value;
                OnPropertyChanged(nameof(DodajMapowania));
                OnPropertyChanged(nameof(WpisanyTekst));
            }
        }

        /// <summary>
        /// This is the output read after saving. It stays null until PrzedZapisem fills it.
        /// </summary>
        private List<MapowanieTekstuNaMetodeEnum> _mapowania;
        public List<MapowanieTekstuNaMetodeEnum> Mapowania
        {
            get
            {
                return _mapowania;
            }
            set
            {
                if (Equals(_mapowania, value))
                {
                    return;
                }
                _mapowania = value;
                OnPropertyChanged(nameof(Mapowania));
            }
        }

        private ObservableCollection<MapowanieTekstuNaMetode> _wyswietloneMapowania;
        public ObservableCollection<MapowanieTekstuNaMetode> WyswietloneMapowania
        {
            get { return _wyswietloneMapowania; }
            set
            {
                if (Equals(_wyswietloneMapowania, value))
                {
                    return;
                }

                _wyswietloneMapowania = value;
                OnPropertyChanged(nameof(DodajMapowania));
                OnPropertyChanged(nameof(UsunMapowanie));
                OnPropertyChanged(nameof(WyswietloneMapowania));
            }
        }
        private MapowanieTekstuNaMetode _wybraneMapowanie;
        public MapowanieTekstuNaMetode WybraneMapowanie
        {
            get { return _wybraneMapowanie; }
            set
            {
                if (Equals(_wybraneMapowanie, value))
                {
                    return;
                }

                _wybraneMapowanie = value;
                OnPropertyChanged(nameof(UsunMapowanie));
                OnPropertyChanged(nameof(WybraneMapowanie));
            }
        }

        /// <summary>
        /// A new RelayCommand is built on every get. Setters re-raise this property's name to
        /// refresh the button's enabled state.
        /// </summary>
        public ICommand DodajMapowania
        {
            get
            {
                return new RelayCommand(DodajMapowaniaExecute, CanDodajMapowaniaExecute);
            }
        }

        public bool CanDodajMapowaniaExecute()
        {
            // A null, empty or whitespace-only text such as "  ", or no chosen method, disables
            // adding.
            return !string.IsNullOrWhiteSpace(WpisanyTekst) && WybranaMetoda != null;
        }
        public void DodajMapowaniaExecute()
        {
            // A pair counts as a duplicate only if both the text (exact, case-sensitive) and the
            // method key match. For example, if "A"→X exists, adding "A"→Y is allowed, but adding
            // "A"→X again shows the message and adds nothing.
            if (WyswietloneMapowania.Count(x => x.Wartosc == WpisanyTekst && x.Metoda.Metoda == WybranaMetoda.Metoda) == 0)
                WyswietloneMapowania.Add(new MapowanieTekstuNaMetode(WpisanyTekst, WybranaMetoda));
            else
                DXMessageBox.Show("Takie mapowanie już istnieje.", "Dodawanie mapowania", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);

        }
        public ICommand UsunMapowanie
        {
            get
            {
                return new RelayCommand(UsunMapowanieExecute, CanUsunMapowanieExecute);
            }
        }

        public bool CanUsunMapowanieExecute()
        {
            return WybraneMapowanie != null;
        }

        public void UsunMapowanieExecute()
        {
            // The command is enabled only while an item is selected, so the removed item is the
            // one highlighted in the list.
            WyswietloneMapowania.Remove(WybraneMapowanie);
        }

        /// <summary>
        /// Replaces Mapowania with a new list on each call, so running it twice gives the same
        /// result rather than duplicates. An empty display list yields an empty list, not null, and
        /// the method always returns true.
        /// </summary>
        public override bool PrzedZapisem()
        {
            Mapowania = new List<MapowanieTekstuNaMetodeEnum>();
            foreach (MapowanieTekstuNaMetode mapowanie in WyswietloneMapowania)
                Mapowania.Add(new MapowanieTekstuNaMetodeEnum(mapowanie.Wartosc, mapowanie.Metoda.Metoda));
            return true;
        }
    }
}
