/*
 * Collects the customer search conditions as bindable properties. Each raises PropertyChanged with
 * its own name when set to a different value, so the search window's fields and this object stay
 * in step.
 */
using System.ComponentModel;

namespace DorvaTor.SUBIEKT_GT.INTERFEJSY
{
    /// <summary>
    /// Search conditions for Subiekt GT customers, filled in the customer search window; empty
    /// texts do not narrow the search. TylkoDostawcy limits the search to suppliers.
    /// </summary>
    public class ParametryWyszukiwaniaKontrahenta : INotifyPropertyChanged
    {
        /// <summary>
        /// A new object starts with every text null and TylkoDostawcy false.
        /// </summary>
        private string _symbol;
        private string _nazwa;
        private string _nip;
        private string _email;
        private string _telefon;
        private string _kodPocztowy;
        private string _miejscowosc;
        private bool _tylkoDostawcy;

        /// <summary>
        /// The string setters compare with ==, an ordinal value comparison, so null and an empty
        /// string count as different and moving between them raises a notification; setting the
        /// same text raises nothing.
        /// </summary>
        public string Symbol { get => _symbol; set { if (_symbol == value) return; _symbol = value; OnPropertyChanged(nameof(Symbol)); } }
        public string Nazwa { get => _nazwa; set { if (_nazwa == value) return; _nazwa = value; OnPropertyChanged(nameof(Nazwa)); } }
        public string NIP { get => _nip; set { if (_nip == value) return; _nip = value; OnPropertyChanged(nameof(NIP)); } }
        public string Email { get => _email; set { if (_email == value) return; _email = value; OnPropertyChanged(nameof(Email)); } }
        public string Telefon { get => _telefon; set { if (_telefon == value) return; _telefon = value; OnPropertyChanged(nameof(Telefon)); } }
        public string KodPocztowy { get => _kodPocztowy; set { if (_kodPocztowy == value) return; _kodPocztowy = value; OnPropertyChanged(nameof(KodPocztowy)); } }
        public string Miejscowosc { get => _miejscowosc; set { if (_miejscowosc == value) return; _miejscowosc = value; OnPropertyChanged(nameof(Miejscowosc)); } }
        public bool TylkoDostawcy { get => _tylkoDostawcy; set { if (_tylkoDostawcy == value) return; _tylkoDostawcy = value; OnPropertyChanged(nameof(TylkoDostawcy)); } }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Bound controls refresh only if the name passed in matches a property name; each setter
        /// passes nameof of itself.
        /// </summary>
        protected void OnPropertyChanged(string nazwaWlasciwosci)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nazwaWlasciwosci));
        }
    }
}
