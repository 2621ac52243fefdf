/*
 * Exposes a goods parameter mapping and the available column names for a settings window to bind
 * against. The mapping is stored exactly as passed in, and the column list is turned into an
 * observable collection.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using DorvaTor.Model.Etykietator.PARAMETRY;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.View.Etykietator.POLACZENIE
{
    public class KonfiguracjaMapowaniaTowarowViewModel : UstawieniaViewModelBase
    {
        private ObservableCollection<string> _dostepneKolumny;
        private MapowanieParametrowTowarow _mapowania;

        public KonfiguracjaMapowaniaTowarowViewModel(MapowanieParametrowTowarow mapowanie, List<string> dostepneKolumny)
        {
            // Unlike the package mapping view model, a null mapping is not replaced here and stays
            // null.
            Mapowania = mapowanie;

            DostepneKolumny = dostepneKolumny.ToObservableCollection();

        }

        public ObservableCollection<string> DostepneKolumny
        {
            get { return _dostepneKolumny; }
            set
            {
                if (Equals(_dostepneKolumny, value)) return;
                _dostepneKolumny = value;
                OnPropertyChanged();
            }
        }

        public MapowanieParametrowTowarow Mapowania
        {
            get { return _mapowania; }
            set
            {
                if (Equals(_mapowania, value)) return;
                _mapowania = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// No checks are made, so every save is accepted.
        /// </summary>
        public override bool PrzedZapisem()
        {
            
            return true;
        }
    }
}
