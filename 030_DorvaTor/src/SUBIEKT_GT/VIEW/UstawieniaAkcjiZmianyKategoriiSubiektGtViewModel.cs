/*
 * Holds category-change settings together with the categories offered for selection, and raises
 * PropertyChanged when either is replaced. The constructor stores the settings and wraps the given
 * list as DostepneKategorie. It then points the settings' target category at the matching entry of
 * that collection, so this step must run after DostepneKategorie is set.
 */
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.INTERFEJSY.MAGAZYN;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;

namespace DorvaTor.SUBIEKT_GT.VIEW
{
    public class UstawieniaAkcjiZmianyKategoriiSubiektGtViewModel : INotifyPropertyChanged
    {
        public UstawieniaAkcjiZmianyKategoriiSubiektGtViewModel(UstawieniaAkcjiZmianyKategoriiSubiektGt ustawienia, List<KategoriaSubiektGt> kategorie)
        {
            Ustawienia = ustawienia;
            DostepneKategorie = kategorie.ToObservableCollection();
            // A null target, or an Id of zero or less, skips the lookup and keeps the original
            // object.
            if (Ustawienia.KategoriaDocelowa != null && Ustawienia.KategoriaDocelowa.Id > 0)
            {
                // Swaps the target for the list element with the same Id, so both refer to one
                // object. If Id 5 is absent from the list, FirstOrDefault yields null and the
                // target is cleared.
                Ustawienia.KategoriaDocelowa = DostepneKategorie.FirstOrDefault(x => x.Id == Ustawienia.KategoriaDocelowa.Id);
            }        
        }

        private ObservableCollection<KategoriaSubiektGt> _dostepneKategorie;
        public ObservableCollection<KategoriaSubiektGt> DostepneKategorie
        {
            get { return _dostepneKategorie; }
            set
            {
                if (object.Equals(_dostepneKategorie, value)) { return; }
                _dostepneKategorie = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DostepneKategorie)));
            }
        }
        private UstawieniaAkcjiZmianyKategoriiSubiektGt _ustawienia;
        public UstawieniaAkcjiZmianyKategoriiSubiektGt Ustawienia
        {
            get { return _ustawienia; }
            set
            {
                if (object.Equals(_ustawienia, value)) { return; }
                _ustawienia = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Ustawienia)));
            }
        }
        #region INotifyPropertyChanged
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, eventArgs);
            }
        }

        #endregion
    }

}
