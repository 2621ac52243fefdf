/*
 * Represents one carrier option as a bindable code-and-name pair whose setters notify only on an
 * ordinal change. NaKodNazwa converts it into the shared KodNazwa type for use elsewhere.
 */
using System;
using System.ComponentModel;
using DorvaTor.ModelSTD.COMMON;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.POLKURIER
{
    /// <summary>
    /// Przewoźnik dostępny na koncie Polkurier: kod usługi i nazwa.
    /// </summary>
    [Serializable]
    public class PrzewoznikPolKurier : INotifyPropertyChanged
    {
        private string _kod;
        private string _nazwa;

        public string Kod
        {
            get => _kod;
            set
            {
                if (string.Equals(_kod, value, StringComparison.Ordinal)) return;
                _kod = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Kod)));
            }
        }

        public string Nazwa
        {
            get => _nazwa;
            set
            {
                if (string.Equals(_nazwa, value, StringComparison.Ordinal)) return;
                _nazwa = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Nazwa)));
            }
        }

        /// <summary>
        /// Builds a new KodNazwa from the current Kod and Nazwa on every call, so a later change to
        /// this object does not show up in a result taken earlier.
        /// </summary>
        public KodNazwa NaKodNazwa()
        {
            return new KodNazwa(Kod, Nazwa);
        }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
