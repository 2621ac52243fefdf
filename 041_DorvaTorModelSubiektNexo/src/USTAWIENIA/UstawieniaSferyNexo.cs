/*
 * Serializable group of Sfera options: an automatic-reservation flag, an automatic-copy flag and a
 * binaries directory path. Each setter raises a change event only when its value really changes.
 * KonfiguracjaPolaczeniaDoSubiektNexo creates one in its constructor and exposes it as
 * UstawieniaSfery.
 */
using System;
using System.ComponentModel;

namespace DorvaTor.Model.SubiektNexo.USTAWIENIA
{
    [Serializable]
    public class UstawieniaSferyNexo : INotifyPropertyChanged
    {
        #region Notyfikacja zmian

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The delegate is read into a local before the null check, so a concurrent unsubscribe
        /// cannot null it between the check and the call.
        /// </summary>
        protected void RaisePropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, eventArgs);
            }
        }

        #endregion


        private bool _automatycznaRezerwacja;
        /// <summary>
        /// No validation happens here; any string, including null or a path to a directory that
        /// does not exist, is accepted.
        /// </summary>
        private string _sciezkaKataloguBinariow;
        private bool _czyAutomatyczneKopiowanie;


        public UstawieniaSferyNexo()
        { }

        public bool AutomatycznaRezerwacja
        {
            get { return _automatycznaRezerwacja; }
            set
            {
                if (_automatycznaRezerwacja == value)
                    return;

                _automatycznaRezerwacja = value;
                RaisePropertyChanged(ObserwatorModeluArgs.AutomatycznaRezerwacja);
            }
        }

        public string SciezkaKataloguBinariow
        {
            get { return _sciezkaKataloguBinariow; }
            set
            {
                // The comparison is ordinal and case-sensitive: changing "C:\Bin" to "c:\bin"
                // counts as a change and raises the event.
                if (String.Equals(_sciezkaKataloguBinariow, value, StringComparison.Ordinal))
                    return;

                _sciezkaKataloguBinariow = value;
                RaisePropertyChanged(ObserwatorModeluArgs.SciezkaKataloguBinariow);
            }
        }

        public bool CzyAutomatyczneKopiowanie
        {
            get { return _czyAutomatyczneKopiowanie; }
            set
            {
                if (_czyAutomatyczneKopiowanie == value)
                    return;

                _czyAutomatyczneKopiowanie = value;
                RaisePropertyChanged(ObserwatorModeluArgs.CzyAutomatyczneKopiowanie);
            }
        }

     


    }
}
