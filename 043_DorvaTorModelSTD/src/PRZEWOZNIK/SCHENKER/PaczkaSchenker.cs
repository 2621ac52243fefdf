/*
 * Holds one parcel record as a serializable object that reports its own changes. It keeps int and
 * long identifiers, Nazwa, KodOpakowania, a short LiczbaOpakowan and TypZabezpieczenia. It also
 * keeps decimal Waga, Objetosc, Szerokosc, Dlugosc and Wysokosc, two flags and Numer.
 * PaczkaSchenkerKonwerter.Konwertuj creates instances from an Opakowanie, filling KodOpakowania,
 * Waga, the three dimensions and CzyNiestandard. Objetosc is not bound to the dimensions: it
 * changes only when assigned directly or when OblczObjetosc multiplies the current Dlugosc,
 * Wysokosc and Szerokosc. A caller that changes a dimension must therefore call OblczObjetosc
 * again. Each setter skips equal values and raises PropertyChanged only on an actual change.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using DorvaTor.ModelSTD.OPAKOWANIA;
using DorvaTor.ModelSTD.ROZSZEZENIA;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.SCHENKER
{
    /// <summary>
    /// Serializable for the runtime's binary serialization, while the attribute on PropertyChanged
    /// keeps event handlers out of the serialized data.
    /// </summary>
    [System.SerializableAttribute()]
    public class PaczkaSchenker : INotifyPropertyChanged
    {
        private int idField;

        private int idListuField;

        private long idHistoriiField;

        private int idOpakowaniaField;

        private string nazwaField;

        private string kodOpakowaniaField;

        /// <summary>
        /// Starts at 1 because the constructor sets it; being a short, it cannot hold values above
        /// 32767.
        /// </summary>
        private short liczbaOpakowanField;

        private string typZabezpieczeniaField;

        private decimal wagaField;

        /// <summary>
        /// Not recalculated when a dimension changes; see OblczObjetosc.
        /// </summary>
        private decimal objetoscField;

        private decimal szerokoscField;

        private decimal dlugoscField;

        private decimal wysokoscField;

        private bool czyPietrowanieField;

        private bool czyNiestandardField;

        private string numerField;

        public int Id
        {
            get
            {
                return this.idField;
            }
            set
            {
                if (this.idField == value) return;
                this.idField = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Id)));
            }
        }

        public int IdListu
        {
            get
            {
                return this.idListuField;
            }
            set
            {
                if (this.idListuField == value) return;
                this.idListuField = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdListu)));
            }
        }

        public long IdHistorii
        {
            get
            {
                return this.idHistoriiField;
            }
            set
            {
                if (this.idHistoriiField == value) return;
                this.idHistoriiField = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdHistorii)));
            }
        }

        public int IdOpakowania
        {
            get
            {
                return this.idOpakowaniaField;
            }
            set
            {
                if (this.idOpakowaniaField == value) return;
                this.idOpakowaniaField = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdOpakowania)));
            }
        }

        public string Nazwa
        {
            get
            {
                return this.nazwaField;
            }
            set
            {
                // Ordinal, case-sensitive comparison: two nulls are equal, while null and an empty
                // string differ and raise the event.
                if (string.Equals(this.nazwaField, value, StringComparison.Ordinal)) return;
                this.nazwaField = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Nazwa)));
            }
        }

        public string KodOpakowania
        {
            get
            {
                return this.kodOpakowaniaField;
            }
            set
            {
                if (string.Equals(this.kodOpakowaniaField, value, StringComparison.Ordinal)) return;
                this.kodOpakowaniaField = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(KodOpakowania)));
            }
        }

        public short LiczbaOpakowan
        {
            get
            {
                return this.liczbaOpakowanField;
            }
            set
            {
                if (this.liczbaOpakowanField == value) return;
                this.liczbaOpakowanField = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(LiczbaOpakowan)));
            }
        }

        public string TypZabezpieczenia
        {
            get
            {
                return this.typZabezpieczeniaField;
            }
            set
            {
                if (string.Equals(this.typZabezpieczeniaField, value, StringComparison.Ordinal)) return;
                this.typZabezpieczeniaField = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(TypZabezpieczenia)));
            }
        }

        public decimal Waga
        {
            get
            {
                return this.wagaField;
            }
            set
            {
                // Decimal equality ignores scale, so setting 1.50 over a stored 1.5 is no change
                // and raises no event.
                if (decimal.Equals(this.wagaField, value)) return;
                this.wagaField = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Waga)));
            }
        }

        public decimal Objetosc
        {
            get
            {
                return this.objetoscField;
            }
            set
            {
                if (decimal.Equals(this.objetoscField, value)) return;
                this.objetoscField = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Objetosc)));
            }
        }

        public decimal Szerokosc
        {
            get
            {
                return this.szerokoscField;
            }
            set
            {
                if (decimal.Equals(this.szerokoscField, value)) return;
                this.szerokoscField = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Szerokosc)));
            }
        }

        public decimal Dlugosc
        {
            get
            {
                return this.dlugoscField;
            }
            set
            {
                if (decimal.Equals(this.dlugoscField, value)) return;
                this.dlugoscField = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Dlugosc)));
            }
        }

        public decimal Wysokosc
        {
            get
            {
                return this.wysokoscField;
            }
            set
            {
                if (decimal.Equals(this.wysokoscField, value)) return;
                this.wysokoscField = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Wysokosc)));
            }
        }

        public bool CzyPietrowanie
        {
            get
            {
                return this.czyPietrowanieField;
            }
            set
            {
                if (this.czyPietrowanieField == value) return;
                this.czyPietrowanieField = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(CzyPietrowanie)));
            }
        }

        public bool CzyNiestandard
        {
            get
            {
                return this.czyNiestandardField;
            }
            set
            {
                if (this.czyNiestandardField == value) return;
                this.czyNiestandardField = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(CzyNiestandard)));
            }
        }

        public string Numer
        {
            get
            {
                return this.numerField;
            }
            set
            {
                if (string.Equals(this.numerField,value,StringComparison.Ordinal)) return;
                this.numerField = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Numer)));
            }
        }

        /// <summary>
        /// Multiplies the three dimensions as they are now and stores the product, rounded to two
        /// decimal places, through the Objetosc setter. PropertyChanged therefore fires only if the
        /// rounded value differs from the stored one. Example: Dlugosc 1.20, Wysokosc 0.80 and
        /// Szerokosc 0.60 give 0.576, stored as 0.58. Any dimension at zero yields a volume of 0.
        /// </summary>
        public void OblczObjetosc()
        {
            // Decimal arithmetic throws OverflowException instead of wrapping if the product
            // exceeds the decimal range.
            decimal oblicz= (Dlugosc * Wysokosc * Szerokosc);
            // Math.Round on a decimal with no mode argument uses banker's rounding, so a midpoint
            // goes to the even digit: 0.125 becomes 0.12 and 0.135 becomes 0.14.
            this.Objetosc =Math.Round(oblicz,2);
        }

        /// <summary>
        /// Makes a new parcel count as one packaging by default. The assignment goes through the
        /// setter, and Konwertuj later sets the same value again, which is skipped as unchanged.
        /// </summary>
        public PaczkaSchenker()
        {
            LiczbaOpakowan = 1;
        }

        /// <summary>
        /// The event's backing field is left out of binary serialization, so a deserialized parcel
        /// starts with no subscribers.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>Notifies listeners that a property value has changed.</summary>
        /// <param name="eventArgs">Event arguments that identify the property that changed.</param>
        /// <remarks>
        /// The <see cref="PropertyChanged" /> event is not raised if the property value does not change. A value is consider to have not changed if an assignment is made, but the values used in the comparison are determined equal.
        /// </remarks>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Reading the delegate into a local first keeps the null check and the call on the
            // same value even if a handler is removed concurrently.
            var onPropertyChanged = this.PropertyChanged;
            onPropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
