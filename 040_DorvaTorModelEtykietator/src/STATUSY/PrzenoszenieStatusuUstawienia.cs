/*
 * Settings that hold one status search condition and one condition for which statuses are carried
 * over, and raise PropertyChanged when either is replaced. The constructor creates both, so a new
 * instance starts with no nulls.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using DorvaTor.Model.Annotations;
using DorvaTor.ModelSTD.STATUSY;
using DorvaTor.ModelSTD.STATUSY.INTERFEJSY;

namespace DorvaTor.Model.Etykietator.STATUSY
{
    [System.Serializable]
    public class PrzenoszenieStatusuUstawienia : INotifyPropertyChanged
    {
        private WarunkiWyszukiwaniaStatusu _warunkiWyszukiwania;
        private WarunkiWyboruStatusu _przenoszoneStatusy;

        public PrzenoszenieStatusuUstawienia()
        {
            WarunkiWyszukiwania = new WarunkiWyszukiwaniaStatusu();
            PrzenoszoneStatusy = new WarunkiWyboruStatusu();
        }

        public WarunkiWyszukiwaniaStatusu WarunkiWyszukiwania
        {
            get { return _warunkiWyszukiwania; }
            set
            {
                // Static Equals is true for the same reference or two nulls, and otherwise uses
                // the instance Equals, so an equal object is not stored and raises no event.
                if (Equals(_warunkiWyszukiwania, value))
                {
                    return;
                }

                _warunkiWyszukiwania = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WarunkiWyszukiwania)));
            }
        }

        public WarunkiWyboruStatusu PrzenoszoneStatusy
        {
            get { return _przenoszoneStatusy; }
            set
            {
                if (Equals(_przenoszoneStatusy, value))
                {
                    return;
                }
                _przenoszoneStatusy = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(PrzenoszoneStatusy)));
            }
        }

        public override string ToString()
        {
            // Concatenation treats null as empty, so the result is never null, even when both
            // parts are null.
            string close = null;
            close += WarunkiWyszukiwania;
            close += PrzenoszoneStatusy;
            return close;
        }

        /// <summary>
        /// Handlers are not serialized, so a deserialized instance has no subscribers.
        /// </summary>
        [field: System.NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        [NotifyPropertyChangedInvocator]
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            var handler = PropertyChanged;
            handler?.Invoke(this, eventArgs);
        }

    }
}
