/*
 * Collects the optional UPS services chosen for a shipment. These cover the cash-on-delivery
 * amount, currency and return form, document return, Saturday delivery, and several notification
 * switches, each paired with its own contact fields. Every setter stores the value only when it
 * differs and then raises PropertyChanged, so a bound view refreshes only on real changes. The
 * constructor preselects Cash as the return form, and every other option starts at its type
 * default of false, zero or null.
 */
using System.ComponentModel;
using DorvaTor.Model.PRZEWOZNIK.UPS.ENUMS;

namespace DorvaTor.Model.PRZEWOZNIK.UPS
{
    [System.Serializable]
    public class UslugiUps : INotifyPropertyChanged
    {
        private decimal _kwotaPobrania;
        private string _walutaPobrania;
        private FormaZwrotuPobraniaUps _formatZwrotuPobrania;
        private bool _zwrotDokumentow;
        private bool _doreczenieWSobote;
        private bool _powiadomienieAdl;
        private string _powiadomienieAdlTelefon;
        private string _powiadomienieAdlEmail;
        private bool _powiadomienieQvWyjatek;
        private string _powiadomienieQvWyjatekEmail;
        private bool _powiadomienieQvDoreczenie;
        private string _powiadomienieQvDoreczenieEmail;

        /// <summary>
        /// Any decimal is stored as given. The class does not check for zero or negative amounts,
        /// and it does not link the amount to WalutaPobrania.
        /// </summary>
        public decimal KwotaPobrania
        {
            get { return _kwotaPobrania; }
            set
            {
                // Value comparison treats 10 and 10.00 as equal, so that change raises no event.
                if (decimal.Equals(_kwotaPobrania, value)) return;
                _kwotaPobrania = value;
                OnPropertyChanged(jq.KwotaPobrania);
            }
        }

        public string WalutaPobrania
        {
            get { return _walutaPobrania; }
            set
            {
                if (string.Equals(_walutaPobrania, value)) return;
                _walutaPobrania = value;
                OnPropertyChanged(jq.WalutaPobrania);
            }
        }

        /// <summary>
        /// Enum values compare with ==, so reassigning the current form raises nothing.
        /// </summary>
        public FormaZwrotuPobraniaUps FormatZwrotuPobrania
        {
            get { return _formatZwrotuPobrania; }
            set
            {
                if (_formatZwrotuPobrania == value) return;
                _formatZwrotuPobrania = value;
                OnPropertyChanged(jq.FormatZwrotuPobrania);
            }
        }

        public bool ZwrotDokumentow
        {
            get { return _zwrotDokumentow; }
            set
            {
                if (_zwrotDokumentow == value) return;
                _zwrotDokumentow = value;
                OnPropertyChanged(jq.ZwrotDokumentow);
            }
        }

        public bool DoreczenieWSobote
        {
            get { return _doreczenieWSobote; }
            set
            {
                if (_doreczenieWSobote == value) return;
                _doreczenieWSobote = value;
                OnPropertyChanged(jq.DoreczenieWSobote);
            }
        }

        /// <summary>
        /// The flag and its PowiadomienieAdlTelefon and PowiadomienieAdlEmail fields are
        /// independent: turning the flag off leaves the contact values in place, and setting a
        /// contact value does not turn the flag on.
        /// </summary>
        public bool PowiadomienieAdl
        {
            get { return _powiadomienieAdl; }
            set
            {
                if (_powiadomienieAdl == value) return;
                _powiadomienieAdl = value;
                OnPropertyChanged(jq.PowiadomienieAdl);
            }
        }

        public string PowiadomienieAdlTelefon
        {
            get { return _powiadomienieAdlTelefon; }
            set
            {
                if (string.Equals(_powiadomienieAdlTelefon, value)) return;
                _powiadomienieAdlTelefon = value;
                OnPropertyChanged(jq.PowiadomienieAdlTelefon);
            }
        }

        public string PowiadomienieAdlEmail
        {
            get { return _powiadomienieAdlEmail; }
            set
            {
                if (string.Equals(_powiadomienieAdlEmail, value)) return;
                _powiadomienieAdlEmail = value;
                OnPropertyChanged(jq.PowiadomienieAdlEmail);
            }
        }

        /// <summary>
        /// Follows the same pattern as the ADL notification: each QV flag keeps its own email
        /// field, which is neither cleared nor required when the flag changes.
        /// </summary>
        public bool PowiadomienieQvWyjatek
        {
            get { return _powiadomienieQvWyjatek; }
            set
            {
                if (_powiadomienieQvWyjatek == value) return;
                _powiadomienieQvWyjatek = value;
                OnPropertyChanged(jq.PowiadomienieQvWyjatek);
            }
        }

        public string PowiadomienieQvWyjatekEmail
        {
            get { return _powiadomienieQvWyjatekEmail; }
            set
            {
                if (string.Equals(_powiadomienieQvWyjatekEmail, value)) return;
                _powiadomienieQvWyjatekEmail = value;
                OnPropertyChanged(jq.PowiadomienieQvWyjatekEmail);
            }
        }

        public bool PowiadomienieQvDoreczenie
        {
            get { return _powiadomienieQvDoreczenie; }
            set
            {
                if (_powiadomienieQvDoreczenie == value) return;
                _powiadomienieQvDoreczenie = value;
                OnPropertyChanged(jq.PowiadomienieQvDoreczenie);
            }
        }

        public string PowiadomienieQvDoreczenieEmail
        {
            get { return _powiadomienieQvDoreczenieEmail; }
            set
            {
                if (string.Equals(_powiadomienieQvDoreczenieEmail, value)) return;
                _powiadomienieQvDoreczenieEmail = value;
                OnPropertyChanged(jq.PowiadomienieQvDoreczenieEmail);
            }
        }

        /// <summary>
        /// Assigning through the property rather than the field runs the equality check, and with
        /// no subscribers yet no event is delivered either way.
        /// </summary>
        public UslugiUps()
        {
            FormatZwrotuPobrania =FormaZwrotuPobraniaUps.Cash;
        }
        #region Property changed

        /// <summary>
        /// Not serialized, so stored service options do not carry event handlers.
        /// </summary>
        [field: System.NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The null check is needed because the event stays null until a handler is attached.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, eventArgs);
        }

        #endregion
    }
}
