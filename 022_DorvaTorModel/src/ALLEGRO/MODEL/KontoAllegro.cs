/*
 * Holds one account's settings (name, user id, login, password, API key, download flag, country
 * id, authorization type and token) as a serializable object that tells listeners when a property
 * changes. Each setter first compares the new value with the current one and returns early when
 * they match, so PropertyChanged fires only on a real change. The event arguments come from
 * ArgumentyZmianyWlasciwosci. The event's field is left out of serialization, so a deserialized
 * copy starts with no listeners.
 */
using DorvaTor.Model.ALLEGRO.ENUMS;
using System;
using System.ComponentModel;

namespace DorvaTor.Model.ALLEGRO.MODEL
{
    [Serializable]
    public class KontoAllegro : INotifyPropertyChanged
    {
        private int _id;
        private string _nazwa;
        private long _idUzytkownika;
        private string _login;
        private string _haslo;
        private string _kluczApi;
        private bool _czyPobieranie;
        private int _idKraju;
        private TypAutoryzacjiAllegro _typAutoryzacji;
        private TokenAllegro _token;

        public KontoAllegro()
        {
            // Going through the property means a new account never starts with a null token.
            Token = new TokenAllegro();
        }


        public int ID
        {
            get { return _id; }
            set
            {
                // Value-type setters compare with ==, so setting the same number or flag again
                // raises nothing.
                if (_id == value)
                {
                    return;
                }

                _id = value;
                RaisePropertyChanged(ArgumentyZmianyWlasciwosci.ID);
            }
        }

        public string Nazwa
        {
            get { return _nazwa; }
            set
            {
                // Ordinal comparison counts a case-only change, such as "abc" to "ABC", as a
                // change and raises the event, while null replaced by null counts as equal.
                if (string.Equals(_nazwa, value, StringComparison.Ordinal))
                {
                    return;
                }

                _nazwa = value;
                RaisePropertyChanged(ArgumentyZmianyWlasciwosci.Nazwa);
            }
        }

        public long IdUzytkownika
        {
            get { return _idUzytkownika; }
            set
            {
                if (_idUzytkownika == value)
                {
                    return;
                }

                _idUzytkownika = value;
                RaisePropertyChanged(ArgumentyZmianyWlasciwosci.IdUzytkownika);
            }
        }

        public string Login
        {
            get { return _login; }
            set
            {
                if (string.Equals(_login, value, StringComparison.Ordinal))
                {
                    return;
                }

                _login = value;
                RaisePropertyChanged(ArgumentyZmianyWlasciwosci.Login);
            }
        }

        public string Haslo
        {
            get { return _haslo; }
            set
            {
                if (string.Equals(_haslo, value, StringComparison.Ordinal))
                {
                    return;
                }

                _haslo = value;
                RaisePropertyChanged(ArgumentyZmianyWlasciwosci.Haslo);
            }
        }

        public string KluczApi
        {
            get { return _kluczApi; }
            set
            {
                if (string.Equals(_kluczApi, value, StringComparison.Ordinal))
                {
                    return;
                }

                _kluczApi = value;
                RaisePropertyChanged(ArgumentyZmianyWlasciwosci.KluczApi);
            }
        }

        public bool CzyPobieranie
        {
            get { return _czyPobieranie; }
            set
            {
                if (_czyPobieranie == value)
                {
                    return;
                }

                _czyPobieranie = value;
                RaisePropertyChanged(ArgumentyZmianyWlasciwosci.CzyPobieranie);
            }
        }

        public int IdKraju
        {
            get { return _idKraju; }
            set
            {
                if (_idKraju == value)
                {
                    return;
                }

                _idKraju = value;
                RaisePropertyChanged(ArgumentyZmianyWlasciwosci.IdKraju);
            }
        }

        public TypAutoryzacjiAllegro TypAutoryzacji
        {
            get { return _typAutoryzacji; }
            set
            {
                if (_typAutoryzacji == value)
                {
                    return;
                }

                _typAutoryzacji = value;
                RaisePropertyChanged(ArgumentyZmianyWlasciwosci.TypAutoryzacji);
            }
        }

        public TokenAllegro Token
        {
            get { return _token; }
            set
            {
                // Static object.Equals treats two nulls as equal and otherwise defers to
                // TokenAllegro's Equals, so assigning the same instance again raises nothing.
                if (Equals(_token, value))
                {
                    return;
                }

                _token = value;
                RaisePropertyChanged(ArgumentyZmianyWlasciwosci.Token);
            }
        }

        /// <summary>
        /// The attribute targets the delegate's backing field. Without it, serializing the account
        /// would also try to serialize every subscriber and would fail when any subscriber is not
        /// serializable.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The null-conditional call does nothing when there are no subscribers. It reads the
        /// delegate once, so an unsubscribe between the check and the call cannot cause a null
        /// reference.
        /// </summary>
        protected void RaisePropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
