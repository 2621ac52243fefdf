/*
 * Holds one packaging definition as a serializable object that reports its own changes. It keeps
 * string fields such as Kod and OpisPP, and five WymiarOpakowaniaSchenker objects (Wysokosc,
 * Szerokosc, Dlugosc, Waga, Objetosc). It also keeps the CzyPaletowe flag, a decimal
 * MiejscPaletowych and two more strings. Every setter compares the stored value with the new one
 * and returns early when they match, so PropertyChanged fires only on a real change and only after
 * the field is updated. Other code reads Kod, which PaczkaSchenkerKonwerter copies into a parcel.
 * It also calls ToString, which yields OpisPP, and reads CzyPaletowe, which
 * SlownikOpakowanSchenker uses to split its list.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using static DorvaTor.ModelSTD.ROZSZEZENIA.EnumExtension;

#pragma warning disable 1591

namespace DorvaTor.ModelSTD.PRZEWOZNIK.SCHENKER
{
    [Serializable]
    public class OpakowanieSchenker : INotifyPropertyChanged
    {
        private string kodField;

        private string nazwaField;

        private string opisppField;

        private WymiarOpakowaniaSchenker wysokoscField;

        private WymiarOpakowaniaSchenker szerokoscField;

        private WymiarOpakowaniaSchenker dlugoscField;

        private WymiarOpakowaniaSchenker wagaField;

        private WymiarOpakowaniaSchenker objetoscField;

        /// <summary>
        /// Decides which list this packaging lands in: false puts it in
        /// SlownikOpakowanSchenker.GetDlaParcel, and true puts it in GetDlaSystem.
        /// </summary>
        private bool czyPaletoweField;

        /// <summary>
        /// Stored as decimal, so a fractional value such as 0.5 is representable.
        /// </summary>
        private decimal miejscPaletowychField;

        private string dozwoloneProduktyField;

        private string nazwaWydrukField;

        /// <summary>
        /// Gives each of the five WymiarOpakowaniaSchenker properties a fresh instance, so reading
        /// Waga right after construction does not return null. Each assignment goes through the
        /// setter and would raise PropertyChanged, though no handler can be attached yet.
        /// </summary>
        public OpakowanieSchenker()
        {
            Wysokosc = new WymiarOpakowaniaSchenker();
            Szerokosc = new WymiarOpakowaniaSchenker();
            Dlugosc = new WymiarOpakowaniaSchenker();
            Waga = new WymiarOpakowaniaSchenker();
            Objetosc = new WymiarOpakowaniaSchenker();
        }

        public string Kod
        {
            get
            {
                return kodField;
            }
            set
            {
                // Ordinal comparison is case-sensitive and culture-free: changing "ab" to "AB"
                // counts as a change, two nulls count as equal, and null versus an empty string
                // counts as a change.
                if (string.Equals(this.kodField, value, StringComparison.Ordinal)) return;
                this.kodField = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Kod)));
            }
        }

        public string Nazwa
        {
            get
            {
                return nazwaField;
            }
            set
            {
                if (string.Equals(this.nazwaField, value, StringComparison.Ordinal)) return;
                this.nazwaField = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Nazwa)));
            }
        }

        public string OpisPP
        {
            get
            {
                return opisppField;
            }
            set
            {
                if (string.Equals(this.opisppField, value, StringComparison.Ordinal)) return;
                this.opisppField = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(OpisPP)));
            }
        }

        public WymiarOpakowaniaSchenker Wysokosc
        {
            get
            {
                return wysokoscField;
            }
            set
            {
                // The static object.Equals treats two nulls as equal and otherwise defers to
                // WymiarOpakowaniaSchenker's own Equals. Whether a new instance with the same
                // contents raises PropertyChanged therefore depends on that type's equality.
                if (Equals(this.wysokoscField, value)) return;
                this.wysokoscField = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Wysokosc)));
            }
        }

        public WymiarOpakowaniaSchenker Szerokosc
        {
            get
            {
                return szerokoscField;
            }
            set
            {
                if (Equals(this.szerokoscField, value)) return;
                this.szerokoscField = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Szerokosc)));
            }
        }

        public WymiarOpakowaniaSchenker Dlugosc
        {
            get
            {
                return dlugoscField;
            }
            set
            {
                if (Equals(this.dlugoscField, value)) return;
                this.dlugoscField = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Dlugosc)));
            }
        }

        public WymiarOpakowaniaSchenker Waga
        {
            get
            {
                return wagaField;
            }
            set
            {
                if (Equals(this.wagaField, value)) return;
                this.wagaField = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Waga)));
            }
        }

        public WymiarOpakowaniaSchenker Objetosc
        {
            get
            {
                return objetoscField;
            }
            set
            {
                if (Equals(this.objetoscField, value)) return;
                this.objetoscField = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Objetosc)));
            }
        }

        public bool CzyPaletowe
        {
            get
            {
                return czyPaletoweField;
            }
            set
            {
                if (this.czyPaletoweField == value) return;
                this.czyPaletoweField = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(CzyPaletowe)));
            }
        }

        public decimal MiejscPaletowych
        {
            get
            {
                return miejscPaletowychField;
            }
            set
            {
                // Decimal equality ignores scale, so assigning 2.50 when 2.5 is stored is not a
                // change and raises no event.
                if (decimal.Equals(this.miejscPaletowychField, value)) return;
                this.miejscPaletowychField = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(MiejscPaletowych)));
            }
        }

        public string DozwoloneProdukty
        {
            get
            {
                return dozwoloneProduktyField;
            }
            set
            {
                if (string.Equals(this.dozwoloneProduktyField, value, StringComparison.Ordinal)) return;
                this.dozwoloneProduktyField = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DozwoloneProdukty)));
            }
        }

        public string NazwaWydruk
        {
            get
            {
                return nazwaWydrukField;
            }
            set
            {
                if (string.Equals(this.nazwaWydrukField, value, StringComparison.Ordinal)) return;
                this.nazwaWydrukField = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(NazwaWydruk)));
            }
        }

        /// <summary>
        /// Returns OpisPP as it is, which is null until that property is set;
        /// RodzajPaczkiInterfejsuSchenker.ToString places this text after the Api description.
        /// </summary>
        public override string ToString()
        {
            return this.OpisPP;
        }

        /// <summary>
        /// The attribute applies to the event's backing field, so handlers are left out of binary
        /// serialization and a deserialized object starts with no subscribers.
        /// </summary>
        [field:NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>Notifies listeners that a property value has changed.</summary>
        /// <param name="eventArgs">Event arguments that identify the property that changed.</param>
        /// <remarks>
        /// The <see cref="PropertyChanged" /> event is not raised if the property value does not change. A value is consider to have not changed if an assignment is made, but the values used in the comparison are determined equal.
        /// </remarks>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Copying the delegate to a local before the null check means a handler removed on
            // another thread between the check and the call cannot cause a NullReferenceException.
            var onPropertyChanged = PropertyChanged;
            onPropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
