/*
 * Carries one email message: subject, body, HTML flag and the Do, Dw and Udw address strings. Each
 * setter skips unchanged values; otherwise it raises PropertyChanged with the matching
 * ArgumentyZmianPowiadomien argument. Konwertuj builds a new message from a DataRow, and Clone
 * produces a copy through SerializacjaXml.KlonujSerializujac. The event field is NonSerialized.
 * PowiadomienieEmail derives from this class and reuses its properties.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using DorvaTor.ModelSTD.UTILS;

namespace DorvaTor.ModelSTD.POWIADOMIENIA
{
    /// <summary>
    /// Klasa reprezentujaca email wiadomosci
    /// </summary>
    [Serializable]
    public class WiadomoscEmail : ICloneable, INotifyPropertyChanged
    {
        /// <summary>
        /// Strings start as null until set; the constructor switches the HTML flag to true.
        /// </summary>
        private string _temat;
        private string _tresc;
        private bool _czyWiadomoscHtml;
        private string _do;
        private string _dw;
        private string _udw;
        #region properties

        /// <summary>
        /// Temat wiadomosci
        /// </summary>
        public string Temat
        {
            get { return _temat; }
            set
            {
                // Ordinal, case-sensitive comparison: changing "Temat" to "temat" raises a
                // notification, and null differs from an empty string.
                if (String.Equals(_temat, value, StringComparison.Ordinal))
                    return;
                _temat = value;
                OnPropertyChanged(ArgumentyZmianPowiadomien.Temat);
            }
        }

        /// <summary>
        /// Tresc wiadomosci
        /// </summary>
        public string Tresc
        {
            get { return _tresc; }
            set
            {
                if (String.Equals(_tresc, value, StringComparison.Ordinal))
                    return;
                _tresc = value;
                OnPropertyChanged(ArgumentyZmianPowiadomien.Tresc);
            }
        }

        /// <summary>
        /// Czy wiadomosc ma forme html
        /// </summary>
        public bool CzyWiadomoscHtml
        {
            get { return _czyWiadomoscHtml; }
            set
            {
                // Boolean guard: setting the same flag twice raises only one notification.
                if (_czyWiadomoscHtml == value)
                    return;
                _czyWiadomoscHtml = value;
                OnPropertyChanged(ArgumentyZmianPowiadomien.CzyWiadomoscHtml);
            }
        }

        /// <summary>
        /// Adresat
        /// </summary>
        public string Do
        {
            get { return _do; }
            set
            {
                if (String.Equals(_do, value, StringComparison.Ordinal))
                    return;
                _do = value;
                OnPropertyChanged(ArgumentyZmianPowiadomien.Do);
            }
        }

        /// <summary>
        /// Dw
        /// </summary>
        public string Dw
        {
            get { return _dw; }
            set
            {
                if (String.Equals(_dw, value, StringComparison.Ordinal))
                    return;
                _dw = value;
                OnPropertyChanged(ArgumentyZmianPowiadomien.Dw);
            }
        }

        /// <summary>
        /// Udw
        /// </summary>
        public string Udw
        {
            get { return _udw; }
            set
            {
                if (String.Equals(_udw, value, StringComparison.Ordinal))
                    return;
                _udw = value;
                OnPropertyChanged(ArgumentyZmianPowiadomien.Udw);
            }
        }

        #endregion properties

        #region constructor

        /// <summary>
        /// Konstruktor obiektu email
        /// </summary>
        public WiadomoscEmail()
        {
            // Messages default to HTML. Konwertuj reads no column for this flag, so converted
            // messages keep true.
            CzyWiadomoscHtml = true;
        }

        #endregion

        #region methods
        /// <summary>
        /// Konwersja wiersza danych do obiektu wiadomosci
        /// </summary>
        /// <param name="dr">Wiersz danych</param>
        /// <returns>Obiekt wiadomosci</returns>
        public static WiadomoscEmail Konwertuj(DataRow dr)
        {
            // Text columns holding DBNull become empty strings through ToString(). TRESC must hold
            // a byte array, which is decoded as UTF-8; DBNull gives an empty body. Each assignment
            // raises a notification on the new object, which has no subscribers yet.
            return new WiadomoscEmail
            {
                Temat = dr["TEMAT"].ToString(),
                Tresc = dr["TRESC"] != DBNull.Value ? Encoding.UTF8.GetString((byte[])dr["TRESC"]) : String.Empty,
                Do = dr["ODBIORCA"].ToString(),
                Dw = dr["DW"].ToString(),
                Udw = dr["UDW"].ToString()
            };
        }

        /// <summary>
        /// Klonowanie obiektu
        /// </summary>
        /// <returns>Kopia obiektu</returns>
        public object Clone()
        {
            // Returned as object to satisfy ICloneable, so callers must cast the result to
            // WiadomoscEmail.
            return SerializacjaXml.KlonujSerializujac(this);
        }

        #endregion

        #region eventy

        /// <summary>
        /// Zdarzenie zmiany wartosci property w klasie
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion eventy

        #region protected

        /// <summary>
        /// Protected wywolujace zdarzenie o zmianie danych
        /// </summary>
        /// <param name="eventArgs">Zmieniana properta</param>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // A local copy of the delegate means an unsubscribe on another thread between the
            // check and the call cannot leave a null handler.
            PropertyChangedEventHandler handler = PropertyChanged;
            handler?.Invoke(this, eventArgs);
        }

        #endregion
    }
}
