/*
 * Bindable, serializable setting for how many days back statuses are processed. It defaults to 3
 * and raises PropertyChanged only when the number changes.
 */
using System;
using System.ComponentModel;

namespace DorvaTor.ModelSTD.STATUSY
{
    [Serializable]
    public class WarunkiWyszukiwaniaStatusu : INotifyPropertyChanged
    {
        private int _liczbaDniWstecz;

        public WarunkiWyszukiwaniaStatusu()
        {
            LiczbaDniWstecz = 3;
        }

        /// <summary>
        /// Handlers are not serialized, so a loaded copy has no subscribers.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        [DisplayName("Liczba dni")]
        [Description("Liczba dni z ilu mają być przetwarzane statusy")]
        public int LiczbaDniWstecz
        {
            get { return _liczbaDniWstecz; }
            set
            {
                // Any int is accepted; only a different value raises the event.
                if (_liczbaDniWstecz == value) return;
                _liczbaDniWstecz = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(LiczbaDniWstecz)));
            }
        }

        /// <summary>
        /// For the default this gives "Z 3 dni.".
        /// </summary>
        public override string ToString() => $"Z {LiczbaDniWstecz} dni.";

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            var handler = PropertyChanged;
            if (handler != null) handler(this, eventArgs);
        }
    }
}
