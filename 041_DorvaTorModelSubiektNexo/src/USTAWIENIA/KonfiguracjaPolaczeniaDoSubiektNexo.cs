/*
 * Holds the connection settings (server, database, login, timeout, Sfera user and Sfera options)
 * and keeps them in a per-user file. Every setter ignores a value equal to the current one, so
 * change events go out only on real edits. Odczytaj loads the file, or falls back to a fresh
 * instance, and decrypts both stored passwords. Zapisz encrypts them only for the write, so
 * between these two calls the passwords stay as plain text in memory.
 */
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.Utils;
using DorvaTor.Model.UTILS;
using System;
using System.ComponentModel;

namespace DorvaTor.Model.SubiektNexo.USTAWIENIA
{
    [Serializable]
    public class KonfiguracjaPolaczeniaDoSubiektNexo : INotifyPropertyChanged
    {
        /// <summary>
        /// The attribute applies to the event's backing delegate field, so subscribers are not
        /// pulled into field-based serialization of this [Serializable] object.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The delegate is copied to a local first, so a handler removed on another thread between
        /// the null check and the call cannot cause a null invocation.
        /// </summary>
        protected void RaisePropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, eventArgs);
            }
        }



        /// <summary>
        /// Odczytaj and Zapisz both use this name with the same MiejsceZapisu value; if either
        /// changes on its own, settings saved by one are not found by the other.
        /// </summary>
        private const string NAZWA_PLIKU = "subiekt_nexo_Konfiguracja_polaczenia.xml";


        private string _serwer;
        private bool _autoryzacjaWindows;
        private string _uzytkownik;
        private int _timeout;
        /// <summary>
        /// Plain text while the object is in memory; only Zapisz encrypts it, and only for the
        /// duration of the write.
        /// </summary>
        private string _haslo;
        private string _bazaDanych;
        private UzytkownikSferyNexo _uzytkownikSfery;
        private UstawieniaSferyNexo _ustawienieSfery;

        /// <summary>
        /// Creating UstawieniaSfery here means a new configuration, including the default one
        /// Odczytaj returns, has a non-null Sfera settings object; UzytkownikSfery stays null until
        /// assigned.
        /// </summary>
        public KonfiguracjaPolaczeniaDoSubiektNexo()
        {
            this.UstawieniaSfery = new UstawieniaSferyNexo();
        }

        public string Serwer
        {
            get { return _serwer; }
            set
            {
                // The comparison is ordinal, so a change in letter case alone counts as a new
                // value and raises both events.
                if (String.Equals(_serwer, value, StringComparison.Ordinal))
                    return;

                _serwer = value;
                // CzyWprowadzoneUstawienia is computed from Serwer and BazaDanych, so their
                // setters also announce it; without this, a binding on it would not refresh.
                RaisePropertyChanged(ObserwatorModeluArgs.CzyWprowadzoneUstawienia);
                RaisePropertyChanged(ObserwatorModeluArgs.Serwer);
            }
        }

        public bool AutoryzacjaWindows
        {
            get { return _autoryzacjaWindows; }
            set
            {
                if (_autoryzacjaWindows == value)
                    return;

                this._autoryzacjaWindows = value;
                RaisePropertyChanged(ObserwatorModeluArgs.AutoryzacjaWindows);
            }
        }

        public string Uzytkownik
        {
            get { return _uzytkownik; }
            set
            {
                if (String.Equals(_uzytkownik, value, StringComparison.Ordinal))
                    return;

                _uzytkownik = value; 
                RaisePropertyChanged(ObserwatorModeluArgs.Uzytkownik);
            }
        }

        public int Timeout
        {
            get { return _timeout; }
            set
            {
                if (_timeout == value)
                    return;

                 _timeout = value;
                RaisePropertyChanged(ObserwatorModeluArgs.Timeout);
            }
        }

        public string Haslo
        {
            get { return _haslo; }
            set
            {
                if (String.Equals(_haslo, value, StringComparison.Ordinal))
                    return;

                _haslo = value;
                RaisePropertyChanged(ObserwatorModeluArgs.Haslo);
            }
        }

        public string BazaDanych
        {
            get { return _bazaDanych; }
            set
            {
                if (String.Equals(_bazaDanych, value, StringComparison.Ordinal))
                    return;

                _bazaDanych = value;
                RaisePropertyChanged(ObserwatorModeluArgs.CzyWprowadzoneUstawienia);
                RaisePropertyChanged(ObserwatorModeluArgs.BazaDanych);
            }
        }

        public UzytkownikSferyNexo UzytkownikSfery
        {
            get { return _uzytkownikSfery; }
            set
            {
                // Object.Equals uses the type's own equality; without an override, an object with
                // the same contents still counts as a change.
                if (Object.Equals(_uzytkownikSfery, value))
                    return;

                _uzytkownikSfery = value;
                RaisePropertyChanged(ObserwatorModeluArgs.UzytkownikSfery);
            }
        }

        public UstawieniaSferyNexo UstawieniaSfery
        {
            get { return _ustawienieSfery; }
            set
            {
                if (Object.Equals(_ustawienieSfery, value))
                    return;

                _ustawienieSfery = value;
                RaisePropertyChanged(ObserwatorModeluArgs.UstawieniaSfery);
            }
        }


        /// <summary>
        /// True only when both Serwer and BazaDanych contain non-whitespace text; for example,
        /// Serwer "SQL01" with BazaDanych "  " gives false. Login and passwords are not checked.
        /// </summary>
        public bool CzyWprowadzoneUstawienia
        {
            get
            {
                if (String.IsNullOrWhiteSpace(this.Serwer) || String.IsNullOrWhiteSpace(this.BazaDanych))
                    return false;


                return true;
            }
        }


       

        public static KonfiguracjaPolaczeniaDoSubiektNexo Odczytaj()
        {
            // When deserialization yields null, a default instance is returned instead, so callers
            // never receive null.
            var wynik = Serializacja.DeSerializeObject<KonfiguracjaPolaczeniaDoSubiektNexo>(NAZWA_PLIKU, MiejsceZapisu.TylkoMojeDokumentyUzytkownika);
            if (wynik == null)
                wynik = new KonfiguracjaPolaczeniaDoSubiektNexo();
            else
            {
                // The file holds the passwords encrypted by Zapisz; they are decrypted here so the
                // rest of the program sees plain text. A null password stays null.
                if (wynik.Haslo != null)
                    wynik.Haslo = Szyfrowanie.Odszyfruj(wynik.Haslo);

                if (wynik.UzytkownikSfery != null)
                {
                    if (wynik.UzytkownikSfery.Haslo != null)
                        wynik.UzytkownikSfery.Haslo = Szyfrowanie.Odszyfruj(wynik.UzytkownikSfery.Haslo);
                }

            }
            return wynik;
        }

        public void Zapisz()
        {
            // Both passwords are encrypted only while the file is written; the plain ones are put
            // back afterwards, so saving twice does not encrypt them twice.
            string haslo = Haslo;
            // A null or empty Haslo is written as it is; the local copy is put back in finally
            // either way.
            if (!String.IsNullOrEmpty(Haslo))
                Haslo = Szyfrowanie.Szyfruj(this.Haslo);

            //SFERA
            string hasloSfery = this.UzytkownikSfery?.Haslo;
            // Without a UzytkownikSfery there is no Sfera password, and hasloSfery stays null.
            if (this.UzytkownikSfery != null && !String.IsNullOrWhiteSpace(UzytkownikSfery.Haslo))
            {
                UzytkownikSfery.Haslo = Szyfrowanie.Szyfruj(this.UzytkownikSfery.Haslo);
            }
          
            // The finally block restores the plain passwords even if serialization throws, so a
            // failed save leaves the object usable with unencrypted values.
            try
            {
                Serializacja.SerializeObject<KonfiguracjaPolaczeniaDoSubiektNexo>(this, NAZWA_PLIKU, MiejsceZapisu.TylkoMojeDokumentyUzytkownika);
            }
            finally
            {
                Haslo = haslo;
                if (this.UzytkownikSfery != null)
                    UzytkownikSfery.Haslo = hasloSfery;
            }
        }


    }
}
