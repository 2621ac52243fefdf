/*
 * Holds the default Apaczka extra-service flags, the same five booleans as
 * UslugiZamowieniaApaczka. The UslugiZamowieniaApaczka constructor reads them to initialise an
 * order's flags. All flags start as false, and each setter raises PropertyChanged only when its
 * value actually changes.
 */
using System;
using System.ComponentModel;

namespace DorvaTor.Model.APACZKA
{
    [Serializable]
    public class UslugiZamowieniaApaczkaUstawienia : INotifyPropertyChanged
    {
        public UslugiZamowieniaApaczkaUstawienia()
        {
        }        

        private bool _zwrotDokumentow;

        /// <summary>
        /// Copied into each new order's flags by the UslugiZamowieniaApaczka constructor.
        /// </summary>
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
        /// Unlike the other flags here, this value is not read by the UslugiZamowieniaApaczka
        /// constructor.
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
        /// Not serialized, so UI bindings are not stored with the saved defaults.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            var handler = PropertyChanged;
            handler?.Invoke(this, eventArgs);
        }

        #endregion
    }
}
