/*
 * Holds a package parameter mapping and the column names it can map to, for a settings window to
 * bind against. A null mapping is replaced with a new empty one, so the bindings always have an
 * object to work on. The column list is turned into an observable collection for the view.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using DorvaTor.Model.Etykietator.PARAMETRY;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.View.Etykietator.POLACZENIE
{
    public class KonfiguracjaMapowaniaPaczekViewModel : UstawieniaViewModelBase
    {
        private MapowanieParametrowPaczki _mapowanie;
        private ObservableCollection<string> _dostepneKolumny;

        public KonfiguracjaMapowaniaPaczekViewModel(MapowanieParametrowPaczki mapowanie, List<string> listaKolumn)
        {
            Mapowanie = mapowanie ?? new MapowanieParametrowPaczki();

            DostepneKolumny = listaKolumn.ToObservableCollection();
        }

        public MapowanieParametrowPaczki Mapowanie
        {
            get { return _mapowanie; }
            set
            {
                if (Equals(_mapowanie, value)) return;
                _mapowanie = value;
                OnPropertyChanged();
            }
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

        #region CrudCommands

        

        /// <summary>
        /// No validation is done here, so saving is never blocked.
        /// </summary>
        public override bool PrzedZapisem()
        {
            return true;
        }
        #endregion
    }
}
