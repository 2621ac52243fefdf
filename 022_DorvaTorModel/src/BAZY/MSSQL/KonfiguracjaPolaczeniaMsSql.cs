/*
 * Holds the SQL Server connection settings: server, Windows-authentication flag, database name,
 * user, password and timeout. Each setter stores a value and raises PropertyChanged only when the
 * value actually differs from the stored one. Strings are compared ordinally, so a change in case
 * alone counts as a change. MsSQLService.GetConnectionString reads all six properties to build a
 * connection string.
 */
using System;
using System.ComponentModel;

namespace DorvaTor.Model.BAZY.MSSQL
{
    [Serializable]
    public class KonfiguracjaPolaczeniaMsSql : INotifyPropertyChanged
    {
        private string serwer;
        private bool autoryzacjaWindows;
        private string nazwaBazyDanych;
        private string uzytkownik;
        private string haslo;
        /// <summary>
        /// Defaults to 0. GetConnectionString appends a timeout only when this value is positive,
        /// so zero or a negative value leaves the driver's default in place.
        /// </summary>
        private int timeout;

        #region publiczne

        public KonfiguracjaPolaczeniaMsSql()
        {
        }

        #endregion

        #region właściwości

        public string Serwer
        {
            get { return serwer; }
            set
            {
                // Ordinal comparison treats null as equal to null, and "srv" as different from
                // "SRV".
                if (String.Equals(serwer, value, StringComparison.Ordinal))
                {
                    return;
                }

                serwer = value;
                OnPropertyChanged(jq.Serwer);
            }
        }

        public bool AutoryzacjaWindows
        {
            get { return autoryzacjaWindows; }
            set
            {
                if (autoryzacjaWindows == value)
                {
                    return;
                }

                autoryzacjaWindows = value;
                OnPropertyChanged(jq.AutoryzacjaWindows);
            }
        }

        public string NazwaBazyDanych
        {
            get { return nazwaBazyDanych; }
            set
            {
                if (String.Equals(nazwaBazyDanych, value, StringComparison.Ordinal))
                {
                    return;
                }

                nazwaBazyDanych = value;
                OnPropertyChanged(jq.NazwaBazyDanych);
            }
        }

        public string Uzytkownik
        {
            get { return uzytkownik; }
            set
            {
                if (String.Equals(uzytkownik, value, StringComparison.Ordinal))
                {
                    return;
                }

                uzytkownik = value;
                OnPropertyChanged(jq.Uzytkownik);
            }
        }

        public string Haslo
        {
            get { return haslo; }
            set
            {
                if (String.Equals(haslo, value, StringComparison.Ordinal))
                {
                    return;
                }

                haslo = value;
                OnPropertyChanged(jq.Haslo);
            }
        }

        public int Timeout
        {
            get { return timeout; }
            set
            {
                if (timeout == value)
                {
                    return;
                }

                timeout = value;
                OnPropertyChanged(jq.Timeout);
            }
        }

		#endregion
		#region INotifyPropertyChanged

		/// <summary>
		/// Subscribers are kept out of serialization, so saved settings carry no references to
		/// listeners.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

        #endregion INotifyPropertyChanged
        #region prywatne

        /// <summary>
        /// Copying the delegate to a local first means a handler removed on another thread between
        /// the null check and the call cannot cause a NullReferenceException.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            var handler = PropertyChanged;
            handler?.Invoke(this, eventArgs);
        }

        #endregion prywatne
    }
}
