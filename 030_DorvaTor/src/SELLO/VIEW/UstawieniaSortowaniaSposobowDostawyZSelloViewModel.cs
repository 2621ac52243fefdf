/*
 * Lets the user set the order of Sello delivery methods kept in the export settings. The
 * constructor merges the saved order with the methods fetched from Sello. Saved entries whose Id
 * is gone are dropped, kept entries get their names refreshed, and fetched methods missing from
 * the saved order are added at the end. After that, both list properties hold one collection: the
 * up and down commands reorder it and write a copy into the settings, which PrzedZapisem stores
 * through Zapisz.
 */
using DorvaTor.Model;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.SELLO.MODEL;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;

namespace DorvaTor.SELLO.VIEW
{
    public class UstawieniaSortowaniaSposobowDostawyZSelloViewModel : UstawieniaViewModelBase
    {
        /// <summary>
        /// Built from the stored connection configuration and used only in the constructor to fetch
        /// the current delivery methods.
        /// </summary>
        private SelloService _sello;

        public UstawieniaSortowaniaSposobowDostawyZSelloViewModel(UstawieniaEksportuSello ustawienia)
        {
            _sello = new SelloService(KonfiguracjaPolaczeniaDoSello.Odczytaj());
            Ustawienia = ustawienia;
            PosortowanaListaSposobowDostawy = ustawienia.PosortowanaListaSposobowDostawy.ToObservableCollection();
            var lista = _sello.PobierzSposobyDostawyDoSortowania();
            ListaSposobowDostawy = new ObservableCollection<RekordSposobuDostawy>(lista);
             var tmpListaId = ListaSposobowDostawy.Select(x => x.Id).Distinct().ToList();

            for(int i=0; i< PosortowanaListaSposobowDostawy.Count; i++)
            {
                if (!tmpListaId.Contains(PosortowanaListaSposobowDostawy[i].Id))
                {
                    PosortowanaListaSposobowDostawy.RemoveAt(i);
                    // Stepping back after RemoveAt makes the loop recheck the same index, which
                    // now holds the next entry; e.g. saved A,B,C with B gone: B is removed at i=1,
                    // i drops to 0, and the increment returns to 1 to examine C.
                    i--;// cofnięcie listy 
                    continue;        
                }
                else
                {
                    // The saved record object stays in its position and only takes the fetched
                    // Nazwa, so a method renamed on Sello keeps the place the user gave it.
                    var slNew = ListaSposobowDostawy.IndexOf(ListaSposobowDostawy.FirstOrDefault(x => x.Id == PosortowanaListaSposobowDostawy[i].Id));
                    if  (PosortowanaListaSposobowDostawy[i].Nazwa != ListaSposobowDostawy[slNew].Nazwa)
                    {
                        PosortowanaListaSposobowDostawy[i].Nazwa = ListaSposobowDostawy[slNew].Nazwa;
                    }
                }
            }
            var sortowanaId = PosortowanaListaSposobowDostawy.Select(x => x.Id).Distinct().ToList();

            // Fetched methods not yet in the saved order go to the end in the order Sello returned
            // them; e.g. saved C,A with fetched A,B,C,D gives C,A,B,D.
            for (int i=0; i < ListaSposobowDostawy.Count; i++)
            {
                if (!sortowanaId.Contains(ListaSposobowDostawy[i].Id))
                {
                    PosortowanaListaSposobowDostawy.Add(ListaSposobowDostawy[i]);
                }
            }

            // From here both list properties refer to one collection, so moves made by the
            // commands are seen through either of them.
            ListaSposobowDostawy = PosortowanaListaSposobowDostawy;
        }

        private UstawieniaEksportuSello _ustawienia;

        public UstawieniaEksportuSello Ustawienia
        {
            get { return _ustawienia; }
            set
            {
                if (Equals(_ustawienia, value))
                    return;

                _ustawienia = value;
                OnPropertyChanged("Ustawienia");
                // The command properties are announced too, because each read of them builds a new
                // RelayCommand whose CanExecute checks the current state.
                OnPropertyChanged("PrzesunSposobDostawyWGore");
                OnPropertyChanged("PrzesunSposobDostawyWDol");
            }
        }

        private ObservableCollection<RekordSposobuDostawy> _listaSposobowDostawy;
        public ObservableCollection<RekordSposobuDostawy> ListaSposobowDostawy
        {
            get { return _listaSposobowDostawy; }
            set
            {
                if (Equals(_listaSposobowDostawy, value))
                    return;
                 _listaSposobowDostawy = value;
                OnPropertyChanged("ListaSposobowDostawy");
                OnPropertyChanged("PrzesunSposobDostawyWGore");
                OnPropertyChanged("PrzesunSposobDostawyWDol");
            }
        }

        private ObservableCollection<RekordSposobuDostawy> _posortowanaListaSposobowDostawy;
        public ObservableCollection<RekordSposobuDostawy> PosortowanaListaSposobowDostawy
        {
            get { return _posortowanaListaSposobowDostawy; }
            set
            {
                if (Equals(_posortowanaListaSposobowDostawy, value))
                    return;
                 _posortowanaListaSposobowDostawy = value;
                OnPropertyChanged("PosortowanaListaSposobowDostawy");
            }
        }

        private RekordSposobuDostawy _wybranySposobDostawy;
        public RekordSposobuDostawy WybranySposobDostawy
        {
            get { return _wybranySposobDostawy; }
            set
            {
                if (Equals(_wybranySposobDostawy, value))
                    return;
                 _wybranySposobDostawy = value;
                OnPropertyChanged("WybranySposobDostawy");
                OnPropertyChanged("PrzesunSposobDostawyWGore");
                OnPropertyChanged("PrzesunSposobDostawyWDol");
            }
        }

        #region PrzesunSposobDostawyWGore
        public ICommand PrzesunSposobDostawyWGore { get { return new RelayCommand(PrzesunSposobDostawyWGoreExecute, CanPrzesunSposobDostawyWGoreExecute); } }
        /// <summary>
        /// False when nothing is selected, when the selection is already first (index 0), or when
        /// it is not in the list (index -1).
        /// </summary>
        public bool CanPrzesunSposobDostawyWGoreExecute()
        {
            return WybranySposobDostawy != null && ListaSposobowDostawy.IndexOf(WybranySposobDostawy) > 0;
        }
        public void PrzesunSposobDostawyWGoreExecute()
        {
            var ind = ListaSposobowDostawy.IndexOf(WybranySposobDostawy);
            if (ind > 0)
            {
                ListaSposobowDostawy.Move(ind, ind - 1);
                // The settings receive the order only through the two move commands, each time as
                // a list copy of the whole current order.
                Ustawienia.PosortowanaListaSposobowDostawy = ListaSposobowDostawy.ToList();
            }
        }
        #endregion

        #region PrzesunSposobDostawyWDol
        public ICommand PrzesunSposobDostawyWDol { get { return new RelayCommand(PrzesunSposobDostawyWDolExecute, CanPrzesunSposobDostawyWDolExecute); } }
        public bool CanPrzesunSposobDostawyWDolExecute()
        {
            return WybranySposobDostawy != null && ListaSposobowDostawy.IndexOf(WybranySposobDostawy) < ListaSposobowDostawy.Count - 1;
        }
        public void PrzesunSposobDostawyWDolExecute()
        {
            var ind = ListaSposobowDostawy.IndexOf(WybranySposobDostawy);
            // Guards the last position, where moving down would pass the end of the collection.
            if (ind < ListaSposobowDostawy.Count - 1)
            {
                ListaSposobowDostawy.Move(ind, ind + 1);
                Ustawienia.PosortowanaListaSposobowDostawy = ListaSposobowDostawy.ToList();
            }
        }
        #endregion

        /// <summary>
        /// Persists the settings through Zapisz and always reports success.
        /// </summary>
        public override bool PrzedZapisem()
        {
            Ustawienia.Zapisz();
            return true;
        }
    }
}
