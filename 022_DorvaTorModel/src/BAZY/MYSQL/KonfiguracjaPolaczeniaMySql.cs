/*
 * Holds the MySQL connection settings: server, port, database name, user and password. Each setter
 * raises PropertyChanged only when the new value differs from the stored one, and strings are
 * compared ordinally. MySqlService.GetConnectionString reads these five properties to build a
 * connection string.
 */
using System;
using System.ComponentModel;

namespace DorvaTor.Model.BAZY.MYSQL
{
    /// <summary>
    /// sterownik: https://dev.mysql.com/downloads/connector/net/
    /// </summary>
    [Serializable]
    public class KonfiguracjaPolaczeniaMySql : INotifyPropertyChanged
    {
        private string serwer;
        /// <summary>
        /// Defaults to 0, and GetConnectionString sets the port only when it is above zero. So 0
        /// keeps the connection-string builder's default port, and being unsigned rules out
        /// negative values.
        /// </summary>
        private uint port;
        private string nazwaBazyDanych;
        private string uzytkownik;
        private string haslo;

        #region publiczne

        public KonfiguracjaPolaczeniaMySql()
        {
        }

        #endregion publiczne

        #region właściwości

        public string Serwer
        {
            get { return serwer; }
            set
            {
                // Ordinal comparison treats null as equal to null and notices changes in case
                // alone.
                if (String.Equals(serwer, value, StringComparison.Ordinal))
                {
                    return;
                }

                serwer = value;
                OnPropertyChanged(jq.Serwer);
            }
        }

        public uint Port
        {
            get { return port; }
            set
            {
                if (port == value)
                {
                    return;
                }

                port = value;
                OnPropertyChanged(jq.Port);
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

		#endregion właściwości
		#region INotifyPropertyChanged

		/// <summary>
		/// Listeners are not serialized, so deserialized settings start with no subscribers.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

        #endregion INotifyPropertyChanged
        #region prywatne

        /// <summary>
        /// Copying the delegate to a local first means a handler removed on another thread between
        /// the check and the call cannot cause a NullReferenceException.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            var handler = PropertyChanged;
            handler?.Invoke(this, eventArgs);
        }

        #endregion prywatne
    }
}
