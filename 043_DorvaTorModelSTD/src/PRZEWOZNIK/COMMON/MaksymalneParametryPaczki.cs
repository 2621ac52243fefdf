/*
 * A serializable set of package limits (weight, three sides, sum of sides) that raises
 * PropertyChanged only when a value really changes. One constructor fills weight and the three
 * sides, the other weight and the side sum. Fields left at zero are treated by
 * MaksymalneParametryPaczkiService as no limit.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.COMMON
{
    [System.Serializable]
    public class MaksymalneParametryPaczki : INotifyPropertyChanged
    {

        private decimal waga;
        private decimal dlugosc;
        private decimal szerokosc;
        private decimal wysokosc;
        private decimal sumaWymiarow;

        /// <summary>
        /// Konstruktor domyślny > Serializer
        /// </summary>
        public MaksymalneParametryPaczki() { }

        public MaksymalneParametryPaczki(decimal waga, decimal dlugosc, decimal szerokosc, decimal wysokosc)
        {
            Waga = waga;
            Dlugosc = dlugosc;
            Szerokosc = szerokosc;
            Wysokosc = wysokosc;
        }
        
        public MaksymalneParametryPaczki(decimal waga, decimal sumaWymiarow)
        {
            Waga = waga;
            SumaWymiarow = sumaWymiarow;
        }
        
        [DisplayName("Waga")]
        public decimal Waga {
            get => waga;
            set {
                // Returning early on an equal value keeps repeated assignments silent, so
                // listeners hear only real changes. The other setters follow the same pattern.
                if (decimal.Equals(waga, value)) return;
                waga = value;
                OnPropertyChanged();
            }
        }

        [DisplayName("Długość")]
        public decimal Dlugosc {
            get => dlugosc;
            set {
                if (decimal.Equals(dlugosc, value)) return;
                dlugosc = value;
                OnPropertyChanged();
            }
        }

        [DisplayName("Szerokość")]
        public decimal Szerokosc {
            get => szerokosc;
            set {
                if (decimal.Equals(szerokosc, value)) return;
                szerokosc = value;
                OnPropertyChanged();
            }
        }

        [DisplayName("Wysokość")]
        public decimal Wysokosc {
            get => wysokosc;
            set {
                if (decimal.Equals(wysokosc, value)) return;
                wysokosc = value;
                OnPropertyChanged();
            }
        }

        [DisplayName("Suma wszystkich wymiarów")]
        public decimal SumaWymiarow {
            get => sumaWymiarow;
            set {
                if (decimal.Equals(sumaWymiarow, value)) return;
                sumaWymiarow = value;
                OnPropertyChanged();
            }
        }

        public override string ToString() {
            // Example: weight 10, sides 60, 40 and 30, and no sum give "10 kg, 60 x 40 x 30 cm,
            // suma wymiarów: 0 cm".
            return $"{Waga} kg, {Dlugosc} x {Szerokosc} x {Wysokosc} cm, suma wymiarów: {SumaWymiarow} cm";
        }

        /// <summary>
        /// NonSerialized on the event's backing field keeps subscribed handlers out of the
        /// serialized data.
        /// </summary>
        [field: System.NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // The delegate is copied to a local first, so a handler removed on another thread
            // between the check and the call cannot cause a null reference. CallerMemberName
            // supplies the name of the calling property.
            var handler = PropertyChanged;
            handler?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
