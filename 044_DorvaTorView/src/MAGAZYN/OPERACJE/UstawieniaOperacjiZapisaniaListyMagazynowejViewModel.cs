/*
 * Wraps one UstawieniaOperacjiZapisaniaListyMagazynowej object for data binding. The constructor
 * only stores it, and no lists of choices are built.
 */
using DorvaTor.ModelSTD.MAGAZYN.OPERACJE;
using DorvaTor.Utils;
using System.ComponentModel;

namespace DorvaTor.View.MAGAZYN.OPERACJE
{
    public class UstawieniaOperacjiZapisaniaListyMagazynowejViewModel : INotifyPropertyChanged
    {
        private UstawieniaOperacjiZapisaniaListyMagazynowej _Ustawienia;
        public UstawieniaOperacjiZapisaniaListyMagazynowej Ustawienia
        {
            get => _Ustawienia;
            set
            {
                // object.Equals is true for the same instance or for two nulls, so only a
                // different settings object raises PropertyChanged.
                if (Equals(_Ustawienia, value)) return;
                _Ustawienia = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Ustawienia)));
            }
        }



        public UstawieniaOperacjiZapisaniaListyMagazynowejViewModel(UstawieniaOperacjiZapisaniaListyMagazynowej ustawienia)
        {
            this.Ustawienia = ustawienia;

            
        }


        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The handler is read into a local once, so a listener removed between the check and the
        /// call does not cause a NullReferenceException.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) handler(this, eventArgs);
        }
    }

}
