/*
 * An operation that adds a configurable integer, Liczba, to an integer value, with GetNazwa
 * showing it as "Dodaj: " followed by the number.
 */
using DorvaTor.ModelSTD.ATRYBUTY.ENUMS;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace DorvaTor.ModelSTD.ATRYBUTY
{
    /// <summary>
    /// Operacje na atrybucie: dodaj liczbę całkowitą.
    /// </summary>
    [Serializable]
    public class OperacjaNaAtrybucieDodajCalkowita : OperacjaNaAtrybucieBase, INotifyPropertyChanged
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public OperacjaNaAtrybucieDodajCalkowita() : base()
        {
            // Both input and output kinds are LiczbaCalkowita, so a chain ending with this step
            // passes validation only for an integer target.
            this.Rodzaj = RodzajOperacji.DodajLiczbeCalkowita;
            this.OperacjaZ = RodzajAtrybutu.LiczbaCalkowita;
            this.OperacjaDo = RodzajAtrybutu.LiczbaCalkowita;
            this.NazwaOperacji = "Dodaj liczbę całkowitą";
        }

        #region Liczba

        int _liczba;

        public int Liczba
        {
            get { return this._liczba; }
            set
            {
                if (_liczba != value)
                {
                    this._liczba = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(Liczba)));
                }
            }
        }

        #endregion

        public override string GetNazwa()
        {
            return string.Format("Dodaj: {0}", this.Liczba);
        }

        public override object Wykonaj(object wartosc)
        {
            // A null input is treated as zero and yields Liczba alone.
            if (wartosc == null) return this.Liczba;

            // The check is on the exact runtime type, so a boxed long or short is refused with
            // InvalidOperationException even though it could be converted.
            if (wartosc.GetType() != typeof(int)) throw new InvalidOperationException(string.Format("Nie można dodać liczby do wartości '{0}' typu {1}", wartosc, wartosc.GetType()));

            // For example, 5 with Liczba 3 gives 8. Past int.MaxValue, the sum wraps in the
            // default unchecked context.
            return (int)wartosc + this.Liczba;

        }

        #region NotificationProperty

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null) handler(this, eventArgs);
        }
        #endregion
    }
}
