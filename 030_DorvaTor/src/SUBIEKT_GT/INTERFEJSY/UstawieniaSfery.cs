using System;
using System.ComponentModel;

namespace DorvaTor.SUBIEKT_GT.INTERFEJSY
{
    /// <summary>
    /// Sfera (Subiekt GT) part of the Subiekt GT settings: the operator the Sfera starts as, its
    /// password and whether a held Sfera reserves documents automatically. Haslo2 holds the password
    /// (plain in memory, encrypted in the file by UstawieniaSubiektGT.Zapisz); Haslo is the older
    /// place of the password, moved to Haslo2 when read.
    /// </summary>
    [Serializable]
    public class UstawieniaSfery : INotifyPropertyChanged
    {
        private string _uzytkownik;
        private string _haslo;
        private string _haslo2;
        private bool _czyAutomatycznaRezerwacja;

        public string Uzytkownik { get => _uzytkownik; set { if (_uzytkownik == value) return; _uzytkownik = value; OnPropertyChanged(nameof(Uzytkownik)); } }
        public string Haslo { get => _haslo; set { if (_haslo == value) return; _haslo = value; OnPropertyChanged(nameof(Haslo)); } }
        public string Haslo2 { get => _haslo2; set { if (_haslo2 == value) return; _haslo2 = value; OnPropertyChanged(nameof(Haslo2)); } }
        public bool CzyAutomatycznaRezerwacja { get => _czyAutomatycznaRezerwacja; set { if (_czyAutomatycznaRezerwacja == value) return; _czyAutomatycznaRezerwacja = value; OnPropertyChanged(nameof(CzyAutomatycznaRezerwacja)); } }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string nazwaWlasciwosci)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nazwaWlasciwosci));
        }
    }
}
