/*
 * Holds the serializable, bindable choice of where a WF-Mag document's pickup point code comes
 * from: two switches and the regular expression text used on the remarks. Each setter compares the
 * new value with the stored one and raises PropertyChanged only when it differs.
 */
namespace DorvaTor.WFMAG.MODEL.ADRESY
{
    using System;
    using System.ComponentModel;

    /// <summary>
    /// Where the pickup point code of a WF-Mag document is taken from: its pickup point address or its remarks (by a regular expression).
    /// </summary>
    [Serializable]
    public class PunktOdbioruWfMagUstawienia : INotifyPropertyChanged
    {
        private bool _czyZPunktuOdbioru;
        private bool _czyZUwagDokumentu;
        private string _czyZUwagDokumentuRegex;

        public bool CzyZPunktuOdbioru
        {
            get { return _czyZPunktuOdbioru; }
            set
            {
                if (Equals(_czyZPunktuOdbioru, value)) return;
                _czyZPunktuOdbioru = value;
                OnPropertyChanged(nameof(CzyZPunktuOdbioru));
            }
        }

        public bool CzyZUwagDokumentu
        {
            get { return _czyZUwagDokumentu; }
            set
            {
                if (Equals(_czyZUwagDokumentu, value)) return;
                _czyZUwagDokumentu = value;
                OnPropertyChanged(nameof(CzyZUwagDokumentu));
            }
        }

        /// <summary>
        /// Only the pattern text is stored; nothing here checks that it is a valid regular
        /// expression, or that CzyZUwagDokumentu is on when it is set.
        /// </summary>
        public string CzyZUwagDokumentuRegex
        {
            get { return _czyZUwagDokumentuRegex; }
            set
            {
                if (Equals(_czyZUwagDokumentuRegex, value)) return;
                _czyZUwagDokumentuRegex = value;
                OnPropertyChanged(nameof(CzyZUwagDokumentuRegex));
            }
        }

        /// <summary>
        /// The event's backing field is left out of binary serialization, so subscribers such as
        /// bound views are not serialized along with the settings.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string nazwa)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nazwa));
        }
    }
}
