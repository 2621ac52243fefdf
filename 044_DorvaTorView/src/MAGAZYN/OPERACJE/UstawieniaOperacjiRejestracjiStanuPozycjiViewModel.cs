/*
 * Wraps one UstawieniaOperacjiRejestracjiStanuPozycji object for data binding. It pairs that
 * object with the states that may be picked as a starting state, taken from
 * StanyPozycjiKompletacjiZMagazynu.DoZmianyRecznej(). Both values are set once in the constructor,
 * and each property raises PropertyChanged only when it gets a value that object.Equals does not
 * treat as equal to the current one.
 */
using System.Collections.ObjectModel;
using DorvaTor.ModelSTD.MAGAZYN.OPERACJE;
using System.ComponentModel;
using DorvaTor.ModelSTD.MAGAZYN.ENUMS;
using DorvaTor.ModelSTD.MAGAZYN.STANY;
using DorvaTor.ModelSTD.WYDRUK_DEFINICJE.MODEL;
using DorvaTor.Model.POWIADOMIENIA;
using DorvaTor.ModelSTD.ROZSZEZENIA;

namespace DorvaTor.View.MAGAZYN.OPERACJE
{
    public class UstawieniaOperacjiRejestracjiStanuPozycjiViewModel : INotifyPropertyChanged
    {
        private UstawieniaOperacjiRejestracjiStanuPozycji _Ustawienia;
        public UstawieniaOperacjiRejestracjiStanuPozycji Ustawienia
        {
            get => _Ustawienia;
            set
            {
                // Static object.Equals is true for the same instance or for two nulls, so
                // assigning the current object again notifies no one.
                if (Equals(_Ustawienia, value)) return;
                _Ustawienia = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Ustawienia)));
            }
        }

        private ObservableCollection<StanKompletacjiPozycji> _DostepneStanyPoczatkowe;
        public ObservableCollection<StanKompletacjiPozycji> DostepneStanyPoczatkowe
        {
            get => _DostepneStanyPoczatkowe;
            set
            {
                if (Equals(_DostepneStanyPoczatkowe, value)) return;
                _DostepneStanyPoczatkowe = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DostepneStanyPoczatkowe)));
            }
        }

        public UstawieniaOperacjiRejestracjiStanuPozycjiViewModel(UstawieniaOperacjiRejestracjiStanuPozycji ustawienia)
        {
            this.Ustawienia = ustawienia;
           

            // This is assigned after Ustawienia. No handler can be attached yet inside the
            // constructor, so neither assignment here reaches any listener.
            this.DostepneStanyPoczatkowe=
                StanyPozycjiKompletacjiZMagazynu.DoZmianyRecznej().ToObservableCollection();

        }





        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) handler(this, eventArgs);
        }
    }

}
