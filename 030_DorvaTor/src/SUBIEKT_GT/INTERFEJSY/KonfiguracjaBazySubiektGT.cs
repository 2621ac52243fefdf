using System;
using System.ComponentModel;
using DorvaTor.Model.COMON;
using DorvaTor.Model.UTILS;
using DorvaTor.ModelSTD.COMMON.ENUMS;

namespace DorvaTor.SUBIEKT_GT.INTERFEJSY
{
    /// <summary>
    /// Connection to the Subiekt GT database on its SQL Server: server, database, Windows or SQL
    /// authentication, user, password and timeout. The password (Haslo2) is plain in memory and
    /// encrypted only in the written file.
    /// </summary>
    [Serializable]
    public class KonfiguracjaBazySubiektGT : INotifyPropertyChanged
    {
        private const string NAZWA_PLIKU = "subiekt_gt_Konfiguracja_polaczenia.xml";

        private string _serwer;
        private string _nazwaBazyDanych;
        private bool _autoryzacjaWindows;
        private string _uzytkownik;
        private string _haslo2;
        private int _timeout;

        public string Serwer { get => _serwer; set { if (_serwer == value) return; _serwer = value; OnPropertyChanged(nameof(Serwer)); OnPropertyChanged(nameof(CzyWprowadzoneUstawienia)); } }
        public string NazwaBazyDanych { get => _nazwaBazyDanych; set { if (_nazwaBazyDanych == value) return; _nazwaBazyDanych = value; OnPropertyChanged(nameof(NazwaBazyDanych)); OnPropertyChanged(nameof(CzyWprowadzoneUstawienia)); } }
        public bool AutoryzacjaWindows { get => _autoryzacjaWindows; set { if (_autoryzacjaWindows == value) return; _autoryzacjaWindows = value; OnPropertyChanged(nameof(AutoryzacjaWindows)); OnPropertyChanged(nameof(CzyWprowadzoneUstawienia)); } }
        public string Uzytkownik { get => _uzytkownik; set { if (_uzytkownik == value) return; _uzytkownik = value; OnPropertyChanged(nameof(Uzytkownik)); OnPropertyChanged(nameof(CzyWprowadzoneUstawienia)); } }
        public string Haslo2 { get => _haslo2; set { if (_haslo2 == value) return; _haslo2 = value; OnPropertyChanged(nameof(Haslo2)); } }
        public int Timeout { get => _timeout; set { if (_timeout == value) return; _timeout = value; OnPropertyChanged(nameof(Timeout)); } }

        /// <summary>
        /// Server and database are always needed; a user only with SQL authentication.
        /// </summary>
        public bool CzyWprowadzoneUstawienia
        {
            get
            {
                if (string.IsNullOrWhiteSpace(Serwer) || string.IsNullOrWhiteSpace(NazwaBazyDanych))
                {
                    return false;
                }
                return AutoryzacjaWindows || !string.IsNullOrWhiteSpace(Uzytkownik);
            }
        }

        public bool WeryfikujWypelnienei()
        {
            return CzyWprowadzoneUstawienia;
        }

        public static KonfiguracjaBazySubiektGT Odczytaj()
        {
            var konfiguracja = Serializacja.DeSerializeObject<KonfiguracjaBazySubiektGT>(NAZWA_PLIKU, MiejsceZapisu.Ustawienia) ?? new KonfiguracjaBazySubiektGT();
            if (konfiguracja.Haslo2 != null)
            {
                konfiguracja.Haslo2 = Szyfrowanie.Odszyfruj(konfiguracja.Haslo2);
            }
            return konfiguracja;
        }

        /// <summary>
        /// The password is encrypted only while the file is written; the plain one is put back
        /// afterwards, so saving twice does not encrypt it twice.
        /// </summary>
        public void Zapisz()
        {
            string haslo = Haslo2;
            if (!string.IsNullOrEmpty(haslo))
            {
                Haslo2 = Szyfrowanie.Szyfruj(haslo);
            }
            try
            {
                Serializacja.SerializeObject(this, NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
            }
            finally
            {
                Haslo2 = haslo;
            }
        }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string nazwaWlasciwosci)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nazwaWlasciwosci));
        }
    }
}
