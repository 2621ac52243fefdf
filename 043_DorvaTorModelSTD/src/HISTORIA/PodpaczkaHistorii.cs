/*
 * Holds eleven long, string, decimal and bool values as properties and reports each change through
 * INotifyPropertyChanged. Each setter compares the incoming value with the stored one, writes only
 * when they differ, and then calls RaisePropertyChanged, which invokes any attached
 * PropertyChanged handlers. DodajOpis appends through the Dodatkowe setter, so appending text
 * raises a notification as well.
 */
using System.ComponentModel;

namespace DorvaTor.ModelSTD.HISTORIA
{
    /// <summary>
    /// Binary serialization stores all backing fields; the event's delegate field is excluded so
    /// subscribers are not serialized with the data.
    /// </summary>
    [System.Serializable]
    public class PodpaczkaHistorii : INotifyPropertyChanged
    {

        /// <summary>
        /// A new instance starts with zeros, false and null strings, and no event is raised for
        /// these defaults.
        /// </summary>
        private long idField;
        private long idListuField;
        private string idOperatoraField;
        private string numerField;
        private string typField;
        private decimal wagaField;
        private decimal dlugoscField;
        private decimal szerokoscField;
        private decimal wysokoscField;
        private string dodatkoweField;
        private bool niestandardField;

        /// <remarks/>
        public long Id
        {
            get { return idField; }
            set
            {
                if ((idField.Equals(value) != true))
                {
                    this.idField = value;
                    // Only this setter takes its name from KList.ID; the others use nameof, which
                    // follows a rename of the property automatically. Here, the constant and the
                    // property name must be kept equal by hand.
                    this.RaisePropertyChanged(new PropertyChangedEventArgs(KList.ID));
                }
            }
        }

        /// <remarks/>
        public long IdListu
        {
            get { return this.idListuField; }
            set
            {
                if ((this.idListuField.Equals(value) != true))
                {
                    this.idListuField = value;
                    this.RaisePropertyChanged(new PropertyChangedEventArgs(nameof(IdListu)));
                }
            }
        }

        /// <remarks/>
        public string idOperatora
        {
            get { return this.idOperatoraField; }
            set
            {
                // The ordinal comparison is case-sensitive, so changing "abc" to "ABC" raises an
                // event. Setting null when null is stored raises nothing, but changing null to ""
                // counts as a change.
                if ((string.Equals(this.idOperatoraField, value, System.StringComparison.Ordinal) != true))
                {
                    this.idOperatoraField = value;
                    this.RaisePropertyChanged(new PropertyChangedEventArgs(nameof(idOperatora)));
                }
            }
        }

        /// <remarks/>
        public string Numer
        {
            get { return this.numerField; }
            set
            {
                if ((string.Equals(this.numerField, value, System.StringComparison.Ordinal) != true))
                {
                    this.numerField = value;
                    this.RaisePropertyChanged(new PropertyChangedEventArgs(nameof(Numer)));
                }
            }
        }

        /// <remarks/>
        public string Typ
        {
            get { return this.typField; }
            set
            {
                if ((string.Equals(this.typField, value, System.StringComparison.Ordinal) != true))
                {
                    this.typField = value;
                    this.RaisePropertyChanged(new PropertyChangedEventArgs(nameof(Typ)));
                }
            }
        }

        /// <remarks/>
        public decimal Waga
        {
            get { return this.wagaField; }
            set
            {
                // decimal.Equals compares numeric value and ignores scale, so setting 1.00 when
                // 1.0 is stored is not a change: the old scale is kept and no event fires.
                if ((this.wagaField.Equals(value) != true))
                {
                    this.wagaField = value;
                    this.RaisePropertyChanged(new PropertyChangedEventArgs(nameof(Waga)));
                }
            }
        }

        /// <remarks/>
        public decimal Dlugosc
        {
            get { return this.dlugoscField; }
            set
            {
                if ((this.dlugoscField.Equals(value) != true))
                {
                    this.dlugoscField = value;
                    this.RaisePropertyChanged(new PropertyChangedEventArgs(nameof(Dlugosc)));
                }
            }
        }

        /// <remarks/>
        public decimal Szerokosc
        {
            get { return this.szerokoscField; }
            set
            {
                if ((this.szerokoscField.Equals(value) != true))
                {
                    this.szerokoscField = value;
                    this.RaisePropertyChanged(new PropertyChangedEventArgs(nameof(Szerokosc)));
                }
            }
        }

        /// <remarks/>
        public decimal Wysokosc
        {
            get { return this.wysokoscField; }
            set
            {
                if ((this.wysokoscField.Equals(value) != true))
                {
                    this.wysokoscField = value;
                    this.RaisePropertyChanged(new PropertyChangedEventArgs(nameof(Wysokosc)));
                }
            }
        }

        /// <remarks/>
        public string Dodatkowe
        {
            get { return this.dodatkoweField; }
            set
            {
                if ((string.Equals(this.dodatkoweField, value, System.StringComparison.Ordinal) != true))
                {
                    this.dodatkoweField = value;
                    this.RaisePropertyChanged(new PropertyChangedEventArgs(nameof(Dodatkowe)));
                }
            }
        }

        /// <remarks/>
        public bool Niestandard
        {
            get { return this.niestandardField; }
            set
            {
                if ((this.niestandardField.Equals(value) != true))
                {
                    this.niestandardField = value;
                    this.RaisePropertyChanged(new PropertyChangedEventArgs(nameof(Niestandard)));
                }
            }
        }

        /// <summary>
        /// Builds the new value from the current one plus opis and Environment.NewLine, so every
        /// entry ends with a line break. If Dodatkowe is null, the result starts directly with
        /// opis. A null opis still adds a bare line break, which counts as a change and raises
        /// PropertyChanged for Dodatkowe.
        /// </summary>
        public void DodajOpis(string opis)
        {
            Dodatkowe += opis + System.Environment.NewLine;
        }

        /// <summary>
        /// The field: target places the attribute on the compiler-generated delegate field behind
        /// the event, which keeps handler targets out of the serialized data.
        /// </summary>
        [field: System.NonSerialized]
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Protected, so derived classes can raise notifications for their own properties.
        /// </summary>
        protected void RaisePropertyChanged(System.ComponentModel.PropertyChangedEventArgs eventArgs)
        {
            // The handler is copied to a local first so that, if another thread unsubscribes the
            // last handler between the null check and the call, the call does not throw
            // NullReferenceException.
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, eventArgs);
            }
        }


    }
}
