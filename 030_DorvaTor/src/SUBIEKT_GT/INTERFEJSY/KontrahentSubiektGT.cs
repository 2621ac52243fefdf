/*
 * Carries one customer's data as bindable properties. Each setter stores its value and raises
 * PropertyChanged with its own name, and raises nothing when the value is unchanged.
 */
using System.ComponentModel;

namespace DorvaTor.SUBIEKT_GT.INTERFEJSY
{
    /// <summary>
    /// A customer (or supplier) found in Subiekt GT: its id, symbol, tax number, contact data and
    /// main address, from which the carriers' recipients are built.
    /// </summary>
    public class KontrahentSubiektGT : INotifyPropertyChanged
    {
        public KontrahentSubiektGT()
        {
            // Adres starts as an empty address object, so reading members of Adres on a new
            // instance does not meet null unless someone assigns null.
            Adres = new AdresSubiektGt();
        }

        private int _id;
        private string _symbol;
        private string _nip;
        private string _email;
        private string _telefon;
        private AdresSubiektGt _adres;

        public int Id { get => _id; set { if (_id == value) return; _id = value; OnPropertyChanged(nameof(Id)); } }
        public string Symbol { get => _symbol; set { if (_symbol == value) return; _symbol = value; OnPropertyChanged(nameof(Symbol)); } }
        public string NIP { get => _nip; set { if (_nip == value) return; _nip = value; OnPropertyChanged(nameof(NIP)); } }
        public string Email { get => _email; set { if (_email == value) return; _email = value; OnPropertyChanged(nameof(Email)); } }
        public string Telefon { get => _telefon; set { if (_telefon == value) return; _telefon = value; OnPropertyChanged(nameof(Telefon)); } }
        /// <summary>
        /// Only replacing the whole address notifies; edits inside the current AdresSubiektGt raise
        /// nothing from this class.
        /// </summary>
        public AdresSubiektGt Adres { get => _adres; set { if (Equals(_adres, value)) return; _adres = value; OnPropertyChanged(nameof(Adres)); } }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// A new argument object is built on each call.
        /// </summary>
        protected void OnPropertyChanged(string nazwaWlasciwosci)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nazwaWlasciwosci));
        }
    }
}
