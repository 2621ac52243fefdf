/*
 * Describes one access account: a login, a password, a key and a sender object, each behind a
 * setter that skips equal values and otherwise raises PropertyChanged. The constructor gives every
 * new account its own identifier and an empty sender, so a fresh instance starts with both set.
 * The event is kept out of serialization, so stored accounts carry only their data.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.COMMON;

namespace DorvaTor.Model.PRZEWOZNIK.POST_INT
{
    [Serializable]
    public class KontoPostInt: KontoDostepoweBase, INotifyPropertyChanged
    {
        #region Private Fields

        private string login;
        private string haslo;
        private string klucz;
        private NadawcaPostInt nadawca;
        #endregion Private Fields

        #region Public Properties
        public KontoPostInt()
        {
            // Format "N" gives 32 hex digits with no hyphens; this is the value that GetKonto in
            // the account list matches with ordinary string equality.
            Id = Guid.NewGuid().ToString("N");
            // Assigning through the setter here raises PropertyChanged, but no handler can be
            // attached yet, so nobody is notified.
            Nadawca = new NadawcaPostInt();
        }

        public string Login
        {
            get { return login; }
            set
            {
                if (string.Equals(login, value, StringComparison.Ordinal))
                {
                    return;
                }

                login = value;
                OnPropertyChanged(jq.Login);
            }
        }

        public string Haslo
        {
            get { return haslo; }
            set
            {
                if (string.Equals(haslo, value, StringComparison.Ordinal))
                {
                    return;
                }

                haslo = value;
                OnPropertyChanged(jq.Haslo);
            }
        }

        public string Klucz
        {
            get { return klucz; }
            set
            {
                if (string.Equals(klucz, value, StringComparison.Ordinal))
                {
                    return;
                }

                klucz = value;
                OnPropertyChanged(jq.Klucz);
            }
        }

        public NadawcaPostInt Nadawca
        {
            get { return nadawca; }
            set
            {
                // Equals falls back to reference equality unless the sender type overrides it, so
                // assigning a different object with the same contents still counts as a change and
                // notifies.
                if (Equals(nadawca, value))
                {
                    return;
                }

                nadawca = value;
                OnPropertyChanged(jq.Nadawca);
            }
        }
        #endregion Public Properties
        [field:NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
