/*
 * Pairs one read file row with a settlement state and message that change later; setting Stan or
 * Komunikat raises PropertyChanged with that property's name, so a bound table refreshes just that
 * cell.
 */
using DorvaTor.Model.POBRANIA;
using DorvaTor.Model.POBRANIA.ENUMS;
using System.ComponentModel;

namespace DorvaTor.View.POBRANIA.VIEWMODEL
{
    /// <summary>
    /// Wiersz wczytanego pliku z wpłatami pobrań wraz ze stanem jego rozliczenia i komunikatem,
    /// które tabela pokazuje po rejestracji wpłaty.
    /// </summary>
    public class WplataPobraniaDoRozliczenia : INotifyPropertyChanged
    {
        private StanRozliczeniaWplatyPobrania _stan;
        private string _komunikat;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// A plain auto-property with no change notification, unlike Stan and Komunikat.
        /// </summary>
        public WierszPlikuWplatyPobrania WierszPliku { get; set; }

        public StanRozliczeniaWplatyPobrania Stan
        {
            get { return _stan; }
            set
            {
                _stan = value;
                // Raised on every assignment, even when the value is unchanged; with no
                // subscribers the null-conditional call does nothing.
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Stan)));
            }
        }

        public string Komunikat
        {
            get { return _komunikat; }
            set
            {
                _komunikat = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Komunikat)));
            }
        }
    }
}
