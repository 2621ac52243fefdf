/*
 * Holds the per-order Apaczka extra-service flags as bindable booleans, each raising
 * PropertyChanged only when its value changes. An order's flags can start from a
 * UslugiZamowieniaApaczkaUstawienia defaults object passed to the second constructor. The order
 * object is separate from those defaults, so later edits to one do not affect the other.
 */
using System;
using System.ComponentModel;

namespace DorvaTor.Model.APACZKA
{
    [Serializable]
    public class UslugiZamowieniaApaczka : INotifyPropertyChanged
    {
        public UslugiZamowieniaApaczka()
        {
        }

        /// <summary>
        /// Copies four of the five flags from the defaults. DoreczenieDoOsPrywatnej is not copied
        /// and starts as false. A null argument throws NullReferenceException on the first read.
        /// The copies go through the property setters, but no one can be subscribed yet, so no
        /// events are seen.
        /// </summary>
        public UslugiZamowieniaApaczka(UslugiZamowieniaApaczkaUstawienia ustawienia)
        {
            ZwrotDokumentow = ustawienia.ZwrotDokumentow;
            DostarczenieWlasne = ustawienia.DostarczenieWlasne;
            DostawaWSobote = ustawienia.DostawaWSobote;
            PodpisOsobyDoroslej = ustawienia.PodpisOsobyDoroslej;
        }

        private bool _zwrotDokumentow;

        public bool ZwrotDokumentow
        {
            get { return _zwrotDokumentow; }
            set
            {
                if (_zwrotDokumentow == value) return;
                _zwrotDokumentow = value;
                OnPropertyChanged(EventArgsCache.ZwrotDokumentow);
            }
        }

        /// <summary>
        /// This flag is set only through its property, never by the defaults constructor.
        /// </summary>
        private bool _doreczenieDoOsPrywatnej;

        public bool DoreczenieDoOsPrywatnej
        {
            get { return _doreczenieDoOsPrywatnej; }
            set
            {
                if (_doreczenieDoOsPrywatnej == value) return;
                _doreczenieDoOsPrywatnej = value;
                OnPropertyChanged(EventArgsCache.DoreczenieDoOsPrywatnej);
            }
        }

        private bool _dostawaWSobote;

        public bool DostawaWSobote
        {
            get { return _dostawaWSobote; }
            set
            {
                if (_dostawaWSobote == value) return;
                _dostawaWSobote = value;
                OnPropertyChanged(EventArgsCache.DostawaWSobote);
            }
        }

        private bool _podpisOsobyDoroslej;

        public bool PodpisOsobyDoroslej
        {
            get { return _podpisOsobyDoroslej; }
            set
            {
                if (_podpisOsobyDoroslej == value) return;
                _podpisOsobyDoroslej = value;
                OnPropertyChanged(EventArgsCache.PodpisOsobyDoroslej);
            }
        }

        private bool _dostarczenieWlasne;

        public bool DostarczenieWlasne
        {
            get { return _dostarczenieWlasne; }
            set
            {
                if (_dostarczenieWlasne == value) return;
                _dostarczenieWlasne = value;
                OnPropertyChanged(EventArgsCache.DostarczenieWlasne);
            }
        }

        #region Notify

        /// <summary>
        /// Excluded from serialization, so handlers are not saved with the object and are gone
        /// after it is restored.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The local copy avoids a race with unsubscription between the null check and the
            // call.
            var handler = PropertyChanged;
            handler?.Invoke(this, eventArgs);
        }

        #endregion
    }
}
