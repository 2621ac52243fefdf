/*
 * Holds one DPD account's credentials and sender details as bindable properties. Every setter
 * first compares the new value with the stored one and returns without notifying when they are
 * equal; strings are compared ordinally. Otherwise the setter stores the value and raises
 * PropertyChanged. The Fid, Login and Haslo setters also raise CzySaPodstawoweDane, and they raise
 * it before their own name, because that property is computed from those three values. The
 * constructor assigns a fresh GUID string as Id, which KontaDPD uses for lookups and default
 * selection, and sets KodKraju to "PL".
 */
using DorvaTor.ModelSTD.INTERFEJSY;
using System;
using System.ComponentModel;
using System.Security.Cryptography;

namespace DorvaTor.Model.PRZEWOZNIK.DPD
{
    [Serializable]
    public class KontoDPD : ModelSTD.COMMON.KontoDostepoweBase, IKontoDostepowe, INotifyPropertyChanged
    {
        /// <summary>
        /// Each new instance gets a distinct Id, so two accounts created separately never match the
        /// same Id in KontaDPD.GetKonto or SetDomyslne.
        /// </summary>
        public KontoDPD()
        {
            base.Id = Guid.NewGuid().ToString();
            // The value goes through the property setter; at this point no handler can be attached
            // yet, so the notification reaches nobody.
            KodKraju = "PL";
        }

        private int _fid;
        public int Fid
        {
            get { return _fid; }
            set
            {
                // The early return prevents redundant notifications when a binding writes back an
                // unchanged value.
                if (_fid == value)
                    return;

                _fid = value;

                // CzySaPodstawoweDane has no setter and no field, so it is re-announced here
                // whenever one of its inputs changes.
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(CzySaPodstawoweDane)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Fid)));
            }
        }

        private string _login;
        public string Login
        {
            get { return _login; }
            set
            {
                // The ordinal comparison is case-sensitive: changing "abc" to "ABC" counts as a
                // change. Changing null to "" also counts, while null to null does not.
                if (string.Equals(_login, value, StringComparison.Ordinal))
                    return;

                _login = value;

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(CzySaPodstawoweDane)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Login)));
            }
        }

        private string _haslo;
        public string Haslo
        {
            get { return _haslo; }
            set
            {
                // Same pattern as Login; changing Haslo also affects CzySaPodstawoweDane.
                if (string.Equals(_haslo, value, StringComparison.Ordinal))
                    return;

                _haslo = value;

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(CzySaPodstawoweDane)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Haslo)));
            }
        }

        private string _loginInfoServices;
        public string LoginInfoServices
        {
            get { return _loginInfoServices; }
            set
            {
                // The validity check does not read this credential pair, so only its own name is
                // raised.
                if (string.Equals(_loginInfoServices, value, StringComparison.Ordinal))
                    return;

                _loginInfoServices = value;

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(LoginInfoServices)));

            }
        }

        private string _hasloInfoServices;
        public string HasloInfoServices
        {
            get { return _hasloInfoServices; }
            set
            {
                if (string.Equals(_hasloInfoServices, value, StringComparison.Ordinal))
                    return;

                _hasloInfoServices = value;

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(HasloInfoServices)));

            }
        }

        private bool _allegroDPdWeryfikacjaEmail;
        public bool AllegroDPdWeryfikacjaEmail {
            get { return _allegroDPdWeryfikacjaEmail; }
            set
            {
                // A bool needs no string comparison; the plain equality test suppresses repeated
                // notifications.
                if (_allegroDPdWeryfikacjaEmail == value)
                    return;

                _allegroDPdWeryfikacjaEmail = value;

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(AllegroDPdWeryfikacjaEmail)));
            }
        }

        private string _nazwaFirmy;
        public string NazwaFirmy {
            get { return _nazwaFirmy; }
            set
            {
                // Sender fields from here on follow the same ordinal early-return pattern. None of
                // them feeds CzySaPodstawoweDane, so each raises only its own name.
                if (string.Equals(_nazwaFirmy, value, StringComparison.Ordinal))
                    return;

                _nazwaFirmy = value;

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NazwaFirmy)));
            }
        }

        private string _nazwisko;
        public string Nazwisko {
            get { return _nazwisko; }
            set
            {
                if (string.Equals(_nazwisko, value, StringComparison.Ordinal))
                    return;

                _nazwisko = value;

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Nazwisko)));
            }
        }

        private string _miasto;
        public string Miasto
        {
            get { return _miasto; }
            set
            {
                if (string.Equals(_miasto, value, StringComparison.Ordinal))
                    return;

                _miasto = value;

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Miasto)));
            }
        }

        private string _adres;
        public string Adres
        {
            get { return _adres; }
            set
            {
                if (string.Equals(_adres, value, StringComparison.Ordinal))
                    return;

                _adres = value;

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Adres)));
            }
        }

        private string _kodKraju;
        public string KodKraju
        {
            get { return _kodKraju; }
            set
            {
                // Its default "PL" comes from the constructor. Assigning null later still counts
                // as a change and is stored.
                if (string.Equals(_kodKraju, value, StringComparison.Ordinal))
                    return;

                _kodKraju = value;

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(KodKraju)));
            }
        }

        private string _kodPocztowy;
        public string KodPocztowy
        {
            get { return _kodPocztowy; }
            set
            {
                if (string.Equals(_kodPocztowy, value, StringComparison.Ordinal))
                    return;

                _kodPocztowy = value;

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(KodPocztowy)));
            }
        }

        private string _numerTelefonu;
        public string NumerTelefonu {
            get { return _numerTelefonu; }
            set
            {
                if (string.Equals(_numerTelefonu, value, StringComparison.Ordinal))
                    return;

                _numerTelefonu = value;

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(NumerTelefonu)));
            }
        }

        private string _email;
        public string Email {
            get { return _email; }
            set
            {
                if (string.Equals(_email, value, StringComparison.Ordinal))
                    return;

                _email = value;

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Email)));
            }
        }


        /// <summary>
        /// The result is true only when Fid is positive and both Login and Haslo are non-empty. For
        /// example, Fid 0 gives false, and Fid 5 with Login "a" and Haslo "" gives false. A
        /// whitespace-only string counts as non-empty.
        /// </summary>
        public bool CzySaPodstawoweDane
        {
            get
            {
                if (Fid > 0 && !string.IsNullOrEmpty(Haslo) && !string.IsNullOrEmpty(Login))
                    return true;

                return false;
            }
        }

        #region -- Implementacja INotifyPropertyChanged --

        /// <summary>
        /// The backing field is skipped by binary serialization, so handlers are not serialized
        /// with the account.
        /// </summary>
        [field: NonSerialized()]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The null-conditional call does nothing when there are no subscribers.
            PropertyChanged?.Invoke(this, eventArgs);
        }

        #endregion
    }
}
