using System;
using System.ComponentModel;
using DorvaTor.ModelSTD.UTILS;

namespace DorvaTor.ModelSTD.POWIADOMIENIA
{
    /// <summary>
    /// Klasa reprezentuje email szablonu powiadomien
    /// </summary>
    [Serializable]
    public class SzablonPowiadomieniaEmail : INotifyPropertyChanged
    {
        /// <summary>
        /// Unlike WiadomoscEmail, Temat and Tresc here hold Base64 text. Their getters return the
        /// encoded form, and GetRozkodowanyTemat and GetRozkodowanaTresc give the plain text.
        /// </summary>
        private string _temat;
        private string _tresc;
        private bool _czyTrescHtml;
        private string _do;
        private string _dw;
        private string _udw;

        /// <summary>
        /// Temat wiadomosci zakodowany w Base64
        /// </summary>
        public string Temat
        {
            get { return _temat; }
            set
            {
                // The value is stored exactly as given and is not encoded here, so callers must
                // pass text that is already Base64.
                if (String.Equals(_temat, value, StringComparison.Ordinal))
                    return;
                _temat = value;
                OnPropertyChanged(ArgumentyZmianPowiadomien.Temat);
            }
        }

        /// <summary>
        /// Tresc wiadomosci zakodowana w Base64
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
        /// Zaznaczone wiadomosc jest w kodzie html
        /// </summary>
        public bool CzyTrescHtml
        {
            get { return _czyTrescHtml; }
            set
            {
                if (_czyTrescHtml == value)
                    return;
                _czyTrescHtml = value;
                OnPropertyChanged(ArgumentyZmianPowiadomien.CzyTrescHtml);
            }
        }

        /// <summary>
        /// Odbiorcy wiadomosci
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
        /// Odbiorcy DW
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
        /// Odbiorcy UDW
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

        #region constructor

        /// <summary>
        /// Konstruktor szablonu
        /// </summary>
        public SzablonPowiadomieniaEmail()
        {
            // HTML is the default, the same as in WiadomoscEmail.
            CzyTrescHtml = true;
        }
        #endregion constructor

        #region methods
        /// <summary>
        /// Metoda zwracajaca temat wiadomosci w postaci jawnej
        /// </summary>
        /// <returns>Temat wiadomosci</returns>
        public string GetRozkodowanyTemat()
        {
            // The text is decoded again on every call, and the result is not stored.
            return StringUtilsStd.StringBase64ToTextString(Temat);
        }

        /// <summary>
        /// Metoda zwracajaca tresc wiadomosci w postaci jawnej
        /// </summary>
        /// <returns>Tresc wiadomosci</returns>
        public string GetRozkodowanaTresc()
        {
            return StringUtilsStd.StringBase64ToTextString(Tresc);
        }
        #endregion methods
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
            // Subscribers are excluded from serialization by NonSerialized, so a serialized copy
            // starts with no handlers.
            PropertyChangedEventHandler handler = PropertyChanged;
            handler?.Invoke(this, eventArgs);
        }

        #endregion
    }
}
