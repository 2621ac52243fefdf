/*
 * Holds an Oracle connection-string template with separate user and password values, and raises
 * PropertyChanged whenever one of them is set to a different string. The constructor builds the
 * template around the PP_USER and PP_PASS marker texts. OracleService.GetConnectionString later
 * replaces those markers with Uzytkownik and the decoded Haslo. The class is serializable, but the
 * event field is excluded so that subscribers are not serialized with it.
 */
using System;
using System.ComponentModel;

namespace DorvaTor.Model.BAZY.ORACLE  {

    [Serializable]
    public class KonfiguracjaPolaczeniaOracle : INotifyPropertyChanged
    {
        public KonfiguracjaPolaczeniaOracle()
        {
            // The template holds the marker texts themselves, not credentials, and they must
            // appear literally so that the Replace calls in OracleService.GetConnectionString can
            // find them.
            this.ConnectionString = @"Data Source=(DESCRIPTION=(ADDRESS_LIST=(ADDRESS=(PROTOCOL=TCP)(HOST=MyHost)(PORT=MyPort)))(CONNECT_DATA=(SERVER=DEDICATED)(SERVICE_NAME=MyOracleSID)));User Id=" + PP_USER + ";Password="+ PP_PASS;
        }

        /// <summary>
        /// This marker text is searched for when the user name is substituted; a ConnectionString
        /// that was already built keeps the value this field had at construction.
        /// </summary>
        public static string PP_USER = "PP_USER";
        public const string PP_PASS = "PP_PASS";

        string connectionString;
        string uzytkownik;
        string haslo;

        #region Properties

        
        public string ConnectionString
        {
            get
            {
                return connectionString;
            }

            set
            {
                // The comparison is ordinal, so assigning an identical string raises no event,
                // while a value that differs only in letter case does raise one.
                if (String.Equals(this.connectionString, value, StringComparison.Ordinal))
                    return;
                this.connectionString = value;
                this.OnPropertyChanged(ArgumentyZmianWlasciwosci.ConnectionString);
            }
        }

        public string Uzytkownik
        {
            get
            {
                return uzytkownik;
            }

            set
            {
                if (String.Equals(this.uzytkownik, value, StringComparison.Ordinal))
                    return;
                this.uzytkownik = value;
                this.OnPropertyChanged(ArgumentyZmianWlasciwosci.Uzytkownik);
            }
        }

        public string Haslo
        {
            get
            {
                return haslo;
            }

            set
            {
                if (String.Equals(this.haslo, value, StringComparison.Ordinal))
                    return;
                this.haslo = value;
                this.OnPropertyChanged(ArgumentyZmianWlasciwosci.Haslo);
            }
        }

        #endregion

        #region ImplementacjaINotifyProperty

        /// <summary>
        /// The field: target puts NonSerialized on the compiler-generated delegate field, so
        /// serialization skips the attached listeners.
        /// </summary>
        [field: NonSerializedAttribute()]
        public event PropertyChangedEventHandler PropertyChanged;
        
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Copying the delegate to a local keeps a handler that unsubscribes between the null
            // check and the call from causing a null reference.
            var handler = this.PropertyChanged;
            if (handler != null)
                handler(this, eventArgs);
        }
        #endregion
    }
}
