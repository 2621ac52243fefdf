/*
 * Holds, for a settings dialog, the MapowanieOdbiorcy and MapowanieParametrow objects and the
 * DostepneKolumny list of column names offered for them. Replacing any of the three with a
 * different value raises a property change. The parameterless constructor only creates an empty
 * column list and leaves both mapping objects unset, while the other constructor takes all three
 * values up front. PrzedZapisem accepts every save.
 */
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.Model.Etykietator.PARAMETRY;
using DorvaTor.View.COMMON.BASE;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace  DorvaTor.View.Etykietator.POLACZENIE
{
    public class KonfiguracjaParametrowViewModel : UstawieniaViewModelBase
    {
        private MapowanieParametrowZeZrodla _MapowanieParametrow;
        private ObservableCollection<string> _DostepneKolumny;
        private MapowanieAdresuOdbiorcyZeZrodla _MapowanieOdbiorcy;

        public KonfiguracjaParametrowViewModel()
        {
            DostepneKolumny = new ObservableCollection<string>();
        }

        /// <summary>
        /// A null mapping argument is replaced by a new default instance, so both mapping
        /// properties are non-null after this constructor. The column list is converted with
        /// ToObservableCollection as given.
        /// </summary>
        public KonfiguracjaParametrowViewModel(MapowanieAdresuOdbiorcyZeZrodla mapowanieOdbiorcy,
            MapowanieParametrowZeZrodla mapowanieParametrow, 
            List<string> dostepneKolumny)
        {
            MapowanieOdbiorcy = mapowanieOdbiorcy ?? new MapowanieAdresuOdbiorcyZeZrodla();
            MapowanieParametrow = mapowanieParametrow ?? new MapowanieParametrowZeZrodla();
            DostepneKolumny = dostepneKolumny.ToObservableCollection();
        }

        public MapowanieParametrowZeZrodla MapowanieParametrow
        {
            get => _MapowanieParametrow;
            set
            {
                // Assigning an equal value returns before notifying, so re-setting the same object
                // raises no PropertyChanged.
                if (Equals(_MapowanieParametrow, value))
                    return;
                _MapowanieParametrow = value;
                RaisePropertyChanged(() => MapowanieParametrow);
            }
        }

        public ObservableCollection<string> DostepneKolumny
        {
            get => _DostepneKolumny;
            set
            {
                if (Equals(_DostepneKolumny, value))
                    return;
                _DostepneKolumny = value;
                RaisePropertyChanged(() => DostepneKolumny);
            }
        }

        public MapowanieAdresuOdbiorcyZeZrodla MapowanieOdbiorcy
        {
            get => _MapowanieOdbiorcy;
            set
            {
                if (Equals(_MapowanieOdbiorcy, value))
                    return;
                _MapowanieOdbiorcy = value;
                RaisePropertyChanged(() => MapowanieOdbiorcy);
            }
        }
        
        /// <summary>
        /// No check is made before saving, and the override always returns true.
        /// </summary>
        public override bool PrzedZapisem()
        {
            return true;
        }
    }
}
