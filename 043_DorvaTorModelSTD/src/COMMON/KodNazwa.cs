using System;
using System.ComponentModel;

namespace DorvaTor.ModelSTD.COMMON
{
    /// <summary>
    /// Para kod - nazwa (np. przewoźnik, usługa, typ przesyłki). Kod idzie do przewoźnika, nazwa
    /// jest wyświetlana użytkownikowi.
    /// </summary>
    [Serializable]
    public class KodNazwa : INotifyPropertyChanged
    {
        private string kod;
        private string nazwa;

        public KodNazwa()
        {
        }

        public KodNazwa(string kod, string nazwa)
        {
            Kod = kod;
            Nazwa = nazwa;
        }

        public string Kod
        {
            get { return kod; }
            set
            {
                if (string.Equals(kod, value, StringComparison.Ordinal)) return;
                kod = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Kod)));
            }
        }

        public string Nazwa
        {
            get { return nazwa; }
            set
            {
                if (string.Equals(nazwa, value, StringComparison.Ordinal)) return;
                nazwa = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Nazwa)));
            }
        }

        public KodNazwa Kopiuj()
        {
            return new KodNazwa(Kod, Nazwa);
        }

        /// <summary>
        /// Przepisuje kod i nazwę z innej pary w tym samym obiekcie; null czyści oba pola.
        /// </summary>
        public void Aktualizuj(KodNazwa nowy)
        {
            Kod = nowy?.Kod;
            Nazwa = nowy?.Nazwa;
        }

        public override string ToString()
        {
            return Nazwa ?? string.Empty;
        }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
