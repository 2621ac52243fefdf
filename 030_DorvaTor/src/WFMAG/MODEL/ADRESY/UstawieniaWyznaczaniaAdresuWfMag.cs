/*
 * Serializable, bindable settings for finding the e-mail of a delivery address. They hold three
 * independent switches, the regular expression for the remarks, the contact positions that supply
 * the e-mail, and a separate list of positions for notifications. Both lists start empty rather
 * than null: one is created in the constructor, the other in its field initializer. Setters raise
 * PropertyChanged only when a different value is assigned. For the lists this means a different
 * List instance, so adding or removing items in place raises nothing.
 */
namespace DorvaTor.WFMAG.MODEL.ADRESY
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;

    /// <summary>
    /// Where the e-mail of a WF-Mag delivery address comes from: the remarks (by a regular expression), the default contact person, or contact persons of the given positions.
    /// </summary>
    [Serializable]
    public class UstawieniaWyznaczaniaAdresuWfMag : INotifyPropertyChanged
    {
        /// <summary>
        /// Same List&lt;string&gt; type as the notification list below, written with its full name.
        /// </summary>
        private System.Collections.Generic.List<string> _adresEmailOsKontaktStanowiska;
        private string _adresEmailZUwagRegex;
        private bool _czyAdresEmailOsKontakt;
        private bool _czyAdresEmailOsKontaktStanowiska;
        private bool _czyAdresEmailZUwag;

        public UstawieniaWyznaczaniaAdresuWfMag()
        {
            // Starts empty, so callers can read or add positions without a null check; the setter
            // still accepts any list, including null.
            AdresEmailOsKontaktStanowiska = new System.Collections.Generic.List<string>();
        }

        public System.Collections.Generic.List<string> AdresEmailOsKontaktStanowiska
        {
            get { return _adresEmailOsKontaktStanowiska; }
            set
            {
                // List<T> does not override Equals, so this compares references: a new list with
                // the same items still replaces the old one and notifies.
                if (Equals(_adresEmailOsKontaktStanowiska, value)) return;
                _adresEmailOsKontaktStanowiska = value;
                OnPropertyChanged(nameof(AdresEmailOsKontaktStanowiska));
            }
        }

        /// <summary>
        /// Stored as plain text; nothing here compiles or validates the pattern, or ties it to
        /// CzyAdresEmailZUwag.
        /// </summary>
        public string AdresEmailZUwagRegex
        {
            get { return _adresEmailZUwagRegex; }
            set
            {
                if (Equals(_adresEmailZUwagRegex, value)) return;
                _adresEmailZUwagRegex = value;
                OnPropertyChanged(nameof(AdresEmailZUwagRegex));
            }
        }

        public bool CzyAdresEmailOsKontakt
        {
            get { return _czyAdresEmailOsKontakt; }
            set
            {
                if (Equals(_czyAdresEmailOsKontakt, value)) return;
                _czyAdresEmailOsKontakt = value;
                OnPropertyChanged(nameof(CzyAdresEmailOsKontakt));
            }
        }

        /// <summary>
        /// The three e-mail switches are independent; nothing here stops more than one of them from
        /// being on at once.
        /// </summary>
        public bool CzyAdresEmailOsKontaktStanowiska
        {
            get { return _czyAdresEmailOsKontaktStanowiska; }
            set
            {
                if (Equals(_czyAdresEmailOsKontaktStanowiska, value)) return;
                _czyAdresEmailOsKontaktStanowiska = value;
                OnPropertyChanged(nameof(CzyAdresEmailOsKontaktStanowiska));
            }
        }

        public bool CzyAdresEmailZUwag
        {
            get { return _czyAdresEmailZUwag; }
            set
            {
                if (Equals(_czyAdresEmailZUwag, value)) return;
                _czyAdresEmailZUwag = value;
                OnPropertyChanged(nameof(CzyAdresEmailZUwag));
            }
        }

        /// <summary>
        /// Initialized at its declaration rather than in the constructor, with the same result that
        /// the list never starts out null.
        /// </summary>
        private List<string> _doPowiadomienZOsKontaktStanowiska = new List<string>();

        /// <summary>
        /// Positions of the contact persons whose e-mail is used for notifications.
        /// </summary>
        public List<string> DoPowiadomienZOsKontaktStanowiska
        {
            get { return _doPowiadomienZOsKontaktStanowiska; }
            set
            {
                if (Equals(_doPowiadomienZOsKontaktStanowiska, value)) return;
                _doPowiadomienZOsKontaktStanowiska = value;
                OnPropertyChanged(nameof(DoPowiadomienZOsKontaktStanowiska));
            }
        }

        /// <summary>
        /// Kept out of binary serialization, so subscribers are not saved with the settings.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string nazwa)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nazwa));
        }
    }
}
