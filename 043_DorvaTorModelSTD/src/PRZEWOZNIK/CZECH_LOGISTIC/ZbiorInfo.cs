/*
 * Describes one set with its number, country, planned dispatch date, open flag and comment,
 * raising PropertyChanged when a property receives a different value. EdytowaneDaneZbioru copies
 * its number, date and comment for editing. ToString gives a one-line label that combines the
 * country, the date and the number.
 */
using System;
using System.ComponentModel;
using DorvaTor.ModelSTD.PRZEWOZNIK.CZECH_LOGISTIC.ENUMS;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.CZECH_LOGISTIC
{
    [Serializable]
    public class ZbiorInfo : INotifyPropertyChanged
    {
        private string numer;
        private KrajCzechLogistic kraj;
        private DateTime dataNadania;
        private bool czyOtwarty;
        private string komentarz;

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        [DisplayName("Numer")]
        public string Numer
        {
            get { return numer; }
            set
            {
                if (string.Equals(numer, value, StringComparison.Ordinal))
                    return;

                numer = value;
                OnPropertyChanged(nameof(Numer));
            }
        }

        [DisplayName("Symbol kraju")]
        public KrajCzechLogistic Kraj
        {
            get { return kraj; }
            set
            {
                // Enum comparison is by underlying value, so an event fires only when the country
                // actually changes.
                if (kraj == value)
                    return;

                kraj = value;
                OnPropertyChanged(nameof(Kraj));
            }
        }

        [DisplayName("Data nadania")]
        public DateTime DataNadania
        {
            get { return dataNadania; }
            set
            {
                // DateTime.Equals compares ticks only, so a value that differs solely in Kind
                // counts as equal and raises no event.
                if (DateTime.Equals(dataNadania, value))
                    return;

                dataNadania = value;
                OnPropertyChanged(nameof(DataNadania));
            }
        }

        [DisplayName("Czy otwarty")]
        public bool CzyOtwarty
        {
            get { return czyOtwarty; }
            set
            {
                if (czyOtwarty == value)
                    return;

                czyOtwarty = value;
                OnPropertyChanged(nameof(CzyOtwarty));
            }
        }

        [DisplayName("Komentarz")]

        public string Komentarz
        {
            get { return komentarz; }
            set
            {
                if (string.Equals(komentarz, value, StringComparison.Ordinal))
                    return;

                komentarz = value;
                OnPropertyChanged(nameof(Komentarz));
            }
        }

        public override string ToString()
        {
            // Kraj prints as its enum name, or as its number if the value is undefined. The date
            // shows as four-digit year, month and day with the time dropped. A null Numer leaves
            // empty parentheses.
            return $"{Kraj} - {DataNadania:yyyy-MM-dd} ({Numer})";
        }

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
