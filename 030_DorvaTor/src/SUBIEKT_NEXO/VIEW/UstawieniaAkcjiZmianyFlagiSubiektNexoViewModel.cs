/*
 * Prepares a flag-change action's settings for editing. The constructor exposes the given flag
 * list as an ObservableCollection and rebinds the settings' target flag, by Id, to the matching
 * item of that collection. Both properties raise PropertyChanged through shared ArgumentyZmian
 * arguments, and only when given a different value.
 */
using DorvaTor.Model.SubiektNexo.FLAGI;
using DorvaTor.Model.SubiektNexo.MAGAZYN.AKCJE;
using System.Linq;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using System.Collections.Generic;
using System;
using System.ComponentModel;
using System.Collections.ObjectModel;

namespace DorvaTor.SUBIEKT_NEXO.VIEW
{
    public class UstawieniaAkcjiZmianyFlagiSubiektNexoViewModel : INotifyPropertyChanged
    {
        #region Atrybuty
        private ObservableCollection<FlagaSubiektNexo> _dostepneFlagi;
        private UstawieniaAkcjiZmianyFlagiSubiektNexo _ustawienia;
        #endregion
        #region Konstruktory
        public UstawieniaAkcjiZmianyFlagiSubiektNexoViewModel(UstawieniaAkcjiZmianyFlagiSubiektNexo ustawienia, List<FlagaSubiektNexo> flagi)
        {
            Ustawienia = ustawienia;

            DostepneFlagi = flagi.ToObservableCollection();

            // ustawienia must not be null, because its FlagaDocelowa is read here. A null target,
            // or one with Id 0 or below, is left as it is. Otherwise a stored flag with Id 7 is
            // swapped for the collection's Id 7 object, so anything that compares it by reference
            // against DostepneFlagi finds it.
            if (Ustawienia.FlagaDocelowa != null && Ustawienia.FlagaDocelowa.Id > 0)
            {
                // If no available flag has that Id, FirstOrDefault yields null and the target flag
                // is cleared. The assignment goes to the settings object, so this view model
                // raises no event for it.
                Ustawienia.FlagaDocelowa = DostepneFlagi.FirstOrDefault(x => x.Id == Ustawienia.FlagaDocelowa.Id);
            }            
        }
        #endregion
        #region Wlasciwosci
        public ObservableCollection<FlagaSubiektNexo> DostepneFlagi
        {
            get { return _dostepneFlagi; }
            set
            {
                if (Equals(_dostepneFlagi, value))
                    return;

                _dostepneFlagi = value;
                OnPropertyChanged(ArgumentyZmian.DostepneFlagi);
            }
        }
        public UstawieniaAkcjiZmianyFlagiSubiektNexo Ustawienia
        {
            get { return _ustawienia; }
            set
            {
                if (Equals(_ustawienia, value))
                    return;

                _ustawienia = value;
                OnPropertyChanged(ArgumentyZmian.Ustawienia);
            }
        }
        #endregion

        #region INotifyPropertyChanged implementation        
        [NonSerialized]
        private PropertyChangedEventHandler _propertyChanged;
        public event PropertyChangedEventHandler PropertyChanged
        {
            add { _propertyChanged = (PropertyChangedEventHandler)Delegate.Combine(_propertyChanged, value); }
            remove { _propertyChanged = (PropertyChangedEventHandler)Delegate.Remove(_propertyChanged, value); }
        }

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The field is read once into a local, so a handler removed between the null check and
            // the call cannot leave a null delegate to invoke.
            var handler = _propertyChanged;

            if (handler != null)
                handler(this, eventArgs);
        }

        #endregion
    }
}
