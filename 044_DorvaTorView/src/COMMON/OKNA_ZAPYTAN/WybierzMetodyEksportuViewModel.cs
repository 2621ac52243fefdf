/*
 * Drives a two-list editor for export methods: DostepneMetodyEksportu offers every candidate, and
 * WyswietloneZapisaneMetody holds the chosen sequence, which may contain a method several times.
 * DodajMetode appends a clone of the left-hand selection, and UsunZapisanaMetode removes the
 * right-hand selection. The selection setters also raise PropertyChanged for the command
 * properties. Bound buttons then fetch a fresh RelayCommand whose CanExecute sees the new
 * selection.
 */
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.View.COMMON.BASE;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;

namespace DorvaTor.View.COMMON.OKNA_ZAPYTAN
{
    public class WybierzMetodyEksportuViewModel : UstawieniaViewModelBase
    {
        /// <summary>
        /// Each list starts with its first item selected, or with none when the list is empty.
        /// </summary>
        public WybierzMetodyEksportuViewModel(List<MetodaEksportu> wszystkieMetody, List<MetodaEksportu> wybraneMetody)
        {
            DostepneMetodyEksportu = wszystkieMetody.ToObservableCollection();
            WybranaMetodaEksportu = DostepneMetodyEksportu.FirstOrDefault();
            WyswietloneZapisaneMetody = wybraneMetody.ToObservableCollection();
            WybranaZapisanaMetodaEksportu = WyswietloneZapisaneMetody.FirstOrDefault();
        }

        private ObservableCollection<MetodaEksportu> _dostepnemetodyeksportu;
        public ObservableCollection<MetodaEksportu> DostepneMetodyEksportu
        {
            get { return _dostepnemetodyeksportu; }
            set
            {
                if (Equals(_dostepnemetodyeksportu, value))
                    return;

                _dostepnemetodyeksportu = value;
                RaisePropertyChanged(nameof(DostepneMetodyEksportu));
            }
        }

        private MetodaEksportu _wybranametodaeksportu;
        public MetodaEksportu WybranaMetodaEksportu
        {
            get { return _wybranametodaeksportu; }
            set
            {
                if (Equals(_wybranametodaeksportu, value))
                    return;

                _wybranametodaeksportu = value;
                RaisePropertyChanged(nameof(DodajMetode));
                RaisePropertyChanged(nameof(WybranaMetodaEksportu));
            }
        }

        private ObservableCollection<MetodaEksportu> _wyswietlonezapisanemetody;
        public ObservableCollection<MetodaEksportu> WyswietloneZapisaneMetody
        {
            get { return _wyswietlonezapisanemetody; }
            set
            {
                if (Equals(_wyswietlonezapisanemetody, value))
                    return;

                _wyswietlonezapisanemetody = value;
                RaisePropertyChanged(nameof(DodajMetode));
                RaisePropertyChanged(nameof(UsunZapisanaMetode));
                RaisePropertyChanged(nameof(WyswietloneZapisaneMetody));
            }
        }

        private MetodaEksportu _wybranazapisanametodaeksportu;
        public MetodaEksportu WybranaZapisanaMetodaEksportu
        {
            get { return _wybranazapisanametodaeksportu; }
            set
            {
                if (Equals(_wybranazapisanametodaeksportu, value))
                    return;

                _wybranazapisanametodaeksportu = value;
                RaisePropertyChanged(nameof(UsunZapisanaMetode));
                RaisePropertyChanged(nameof(WybranaZapisanaMetodaEksportu));
            }
        }

        public ICommand DodajMetode
        {
            get
            {
                // A new RelayCommand is built on every read; adding is enabled only while a
                // left-hand method is selected.
                return new RelayCommand(DodajMetodeExecute, () => { return WybranaMetodaEksportu != null; });
            }
        }

        private void DodajMetodeExecute()
        {
            //Dodawana jest kopia, aby ta sama metoda mogła wystąpić kilka razy
            var metoda = SerializacjaXml.KlonujSerializujac(WybranaMetodaEksportu);
            WyswietloneZapisaneMetody.Add(metoda);
            // Selecting the new clone right away lets the user remove it at once.
            WybranaZapisanaMetodaEksportu = metoda;
        }

        public ICommand UsunZapisanaMetode
        {
            get
            {
                // Removal is enabled only while a right-hand item is selected.
                return new RelayCommand(UsunZapisanaMetodeExecute, () => { return WybranaZapisanaMetodaEksportu != null; });
            }
        }

        private void UsunZapisanaMetodeExecute()
        {
            // Remove takes out the first item equal to the selection; the selection is then
            // cleared, which disables the remove command until another item is picked.
            WyswietloneZapisaneMetody.Remove(WybranaZapisanaMetodaEksportu);
            WybranaZapisanaMetodaEksportu = null;
        }

        /// <summary>
        /// Returns true whatever the lists contain, including an empty chosen list; unlike the enum
        /// picker, no selection is required.
        /// </summary>
        public override bool PrzedZapisem()
        {
            return true;
        }
    }
}
