/*
 * Holds eleven free-text string fields and lets bound listeners follow edits through
 * INotifyPropertyChanged. Each setter stores a new value only when it differs ordinally from the
 * current one. It then raises two notifications: one for the read-only CzyPusty flag and one for
 * the property itself, because CzyPusty is computed from all eleven fields and has no setter to
 * announce its own changes. CzyPusty reads the fields back through their getters on demand, so no
 * extra state is kept. The class is serializable but its subscriber list is excluded, so a
 * serialized copy carries only the field values.
 */
using System;
using System.ComponentModel;

namespace DorvaTor.Model.PRZEWOZNIK.PACZKOKMATY
{
    [Serializable]
    public class OdbiorcaPaczkomat : INotifyPropertyChanged
    {
        #region Property change
        /// <summary>
        /// Subscribers are kept in an explicit field so it can carry NonSerialized. Handlers are
        /// therefore not written out with the data, and the field is null after deserialization
        /// until something subscribes again.
        /// </summary>
        [NonSerialized] private PropertyChangedEventHandler _propertyChanged;

        public event PropertyChangedEventHandler PropertyChanged
        {
            add { _propertyChanged += value; }
            remove { _propertyChanged -= value; }
        }

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Copying the delegate into a local before invoking means a handler removed on another
            // thread between the null check and the call cannot cause a NullReferenceException;
            // with no subscribers, including right after deserialization, nothing happens.
            var handler = _propertyChanged;
            handler?.Invoke(this, eventArgs);
        }
        #endregion

        /// <summary>
        /// Backing fields for the eleven properties stay null until set, and CzyPusty treats null,
        /// empty and whitespace alike.
        /// </summary>
        private string _imie;
        private string _nazwisko;
        private string _nazwaFirmy;
        private string _email;
        private string _telefon;
        private string _ulica;
        private string _numerDomu;
        private string _numerLokalu;
        private string _miejscowosc;
        private string _kodPocztowy;
        private string _wojewodztwo;

        /// <summary>
        /// Every string property below follows this same pattern, so a change to the comparison or
        /// the notification order here should be mirrored in the other ten.
        /// </summary>
        public string Imie
        {
            get => _imie;
            set
            {
                // Ordinal comparison skips only an exact character match: null to null and "Ab" to
                // "Ab" return early. But "ab" to "AB", or null to "", counts as a change and
                // raises both notifications, even though CzyPusty stays true in the null to ""
                // case.
                if (string.Equals(_imie, value, StringComparison.Ordinal))
                {
                    return;
                }

                _imie = value;

                // CzyPusty is announced before the property itself. Both notifications pass
                // event-args objects taken from BINDING rather than new instances, so the names
                // those objects carry must match these property names for bindings to refresh.
                OnPropertyChanged(BINDING.CzyPusty);
                OnPropertyChanged(BINDING.Imie);
            }
        }

        public string Nazwisko
        {
            get => _nazwisko;
            set
            {
                if (string.Equals(_nazwisko, value, StringComparison.Ordinal))
                {
                    return;
                }

                _nazwisko = value;

                OnPropertyChanged(BINDING.CzyPusty);
                OnPropertyChanged(BINDING.Nazwisko);
            }
        }

        public string NazwaFirmy
        {
            get => _nazwaFirmy;
            set
            {
                if (string.Equals(_nazwaFirmy, value, StringComparison.Ordinal))
                {
                    return;
                }

                _nazwaFirmy = value;

                OnPropertyChanged(BINDING.CzyPusty);
                OnPropertyChanged(BINDING.NazwaFirmy);
            }
        }

        public string Email
        {
            get => _email;
            set
            {
                if (string.Equals(_email, value, StringComparison.Ordinal))
                {
                    return;
                }

                _email = value;

                OnPropertyChanged(BINDING.CzyPusty);
                OnPropertyChanged(BINDING.Email);
            }
        }

        public string Telefon
        {
            get => _telefon;
            set
            {
                if (string.Equals(_telefon, value, StringComparison.Ordinal))
                {
                    return;
                }

                _telefon = value;

                OnPropertyChanged(BINDING.CzyPusty);
                OnPropertyChanged(BINDING.Telefon);
            }
        }

        public string Ulica
        {
            get => _ulica;
            set
            {
                if (string.Equals(_ulica, value, StringComparison.Ordinal))
                {
                    return;
                }

                _ulica = value;

                OnPropertyChanged(BINDING.CzyPusty);
                OnPropertyChanged(BINDING.Ulica);
            }
        }

        public string NumerDomu
        {
            get => _numerDomu;
            set
            {
                if (string.Equals(_numerDomu, value, StringComparison.Ordinal))
                {
                    return;
                }

                _numerDomu = value;

                OnPropertyChanged(BINDING.CzyPusty);
                OnPropertyChanged(BINDING.NumerDomu);
            }
        }

        public string NumerLokalu
        {
            get => _numerLokalu;
            set
            {
                if (string.Equals(_numerLokalu, value, StringComparison.Ordinal))
                {
                    return;
                }

                _numerLokalu = value;

                OnPropertyChanged(BINDING.CzyPusty);
                OnPropertyChanged(BINDING.NumerLokalu);
            }
        }

        public string Miejscowosc
        {
            get => _miejscowosc;
            set
            {
                if (string.Equals(_miejscowosc, value, StringComparison.Ordinal))
                {
                    return;
                }

                _miejscowosc = value;

                OnPropertyChanged(BINDING.CzyPusty);
                OnPropertyChanged(BINDING.Miejscowosc);
            }
        }

        public string KodPocztowy
        {
            get => _kodPocztowy;
            set
            {
                if (string.Equals(_kodPocztowy, value, StringComparison.Ordinal))
                {
                    return;
                }

                _kodPocztowy = value;

                OnPropertyChanged(BINDING.CzyPusty);
                OnPropertyChanged(BINDING.KodPocztowy);
            }
        }

        public string Wojewodztwo
        {
            get => _wojewodztwo;
            set
            {
                if (string.Equals(_wojewodztwo, value, StringComparison.Ordinal))
                {
                    return;
                }

                _wojewodztwo = value;

                OnPropertyChanged(BINDING.CzyPusty);
                OnPropertyChanged(BINDING.Wojewodztwo);
            }
        }

        /// <summary>
        /// Computed flag that is true only when all eleven fields are null, empty or whitespace; it
        /// has no backing field, so its value is always current and is announced by the setters
        /// above.
        /// </summary>
        public bool CzyPusty
        {
            get
            {
                // Returns false at the first field holding a visible character; the order of
                // checks changes only how soon it stops, not the result. Example: with Imie = "
                // ", Email = "a" and the rest null, Imie passes as blank and the Email check
                // returns false; with Email also null it reaches the end and returns true.
                if (!string.IsNullOrWhiteSpace(Imie))
                {
                    return false;
                }

                if (!string.IsNullOrWhiteSpace(Nazwisko))
                {
                    return false;
                }

                if (!string.IsNullOrWhiteSpace(NazwaFirmy))
                {
                    return false;
                }

                if (!string.IsNullOrWhiteSpace(Telefon))
                {
                    return false;
                }

                if (!string.IsNullOrWhiteSpace(Email))
                {
                    return false;
                }

                if (!string.IsNullOrWhiteSpace(Wojewodztwo))
                {
                    return false;
                }

                if (!string.IsNullOrWhiteSpace(KodPocztowy))
                {
                    return false;
                }

                if (!string.IsNullOrWhiteSpace(Miejscowosc))
                {
                    return false;
                }

                if (!string.IsNullOrWhiteSpace(Ulica))
                {
                    return false;
                }

                if (!string.IsNullOrWhiteSpace(NumerDomu))
                {
                    return false;
                }

                if (!string.IsNullOrWhiteSpace(NumerLokalu))
                {
                    return false;
                }

                // Reached only when every one of the eleven checks found a blank value.
                return true;
            }
        }
    }
}
