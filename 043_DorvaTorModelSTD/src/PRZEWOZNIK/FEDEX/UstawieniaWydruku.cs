/*
 * Holds the print settings: the output format, two printer names and three flags for printing and
 * sending output to the printers. Setters raise PropertyChanged only when a value really changes.
 * GetNazwaPliku returns the file name stored in NAZWA_PLIKU.
 */
using System;
using System.Xml.Serialization;
using DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using System.ComponentModel;
using System.Runtime.CompilerServices;


namespace DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX
{
    [Serializable]
    public class UstawieniaWydruku : IUstawienieZapisywalneDoPliku, INotifyPropertyChanged
    {
        /// <summary>
        /// This is a static field, not a const, so it can be reassigned at runtime; GetNazwaPliku
        /// reads it on each call, so a new value affects every instance.
        /// </summary>
        public static string NAZWA_PLIKU = "fedex_wydruk.xml";
        private FormatWydruku format;
        private string drukarkaDpp;
        private string drukarkaLp;
        private bool drukujEtykietePoEksporcie;
        private bool wysylajDppNaDrukarke;
        private bool wysylajEtykieteNaDrukarke;

        /// <summary>
        /// The format starts as Etykieta and both printer names start as empty strings rather than
        /// null; the three flags keep their default of false.
        /// </summary>
        public UstawieniaWydruku()
        {
            Format = FormatWydruku.Etykieta;
            DrukarkaDpp = string.Empty;
            DrukarkaLp = string.Empty;
        }


        public FormatWydruku Format
        {
            get => format;
            set
            {
                if (format == value)
                {
                    return;
                }
                format = value;
                OnPropertyChanged();
            }
        }

        public string DrukarkaDpp
        {
            get => drukarkaDpp;
            set
            {
                // Ordinal comparison is case-sensitive, so a printer name that differs only in
                // case counts as a change; null and an empty string are also different here.
                if (string.Equals(drukarkaDpp, value, StringComparison.Ordinal))
                {
                    return;
                }
                drukarkaDpp = value;
                OnPropertyChanged();
            }
        }

        public string DrukarkaLp
        {
            get => drukarkaLp;
            set
            {
                // Same comparison rule as DrukarkaDpp, applied to the second printer name.
                if (string.Equals(drukarkaLp, value, StringComparison.Ordinal))
                {
                    return;
                }
                drukarkaLp = value;
                OnPropertyChanged();
            }
        }

        public bool DrukujEtykietePoEksporcie
        {
            get => drukujEtykietePoEksporcie;
            set
            {
                if (drukujEtykietePoEksporcie == value)
                {
                    return;
                }
                drukujEtykietePoEksporcie = value;
                OnPropertyChanged();
            }
        }

        public bool WysylajDppNaDrukarke
        {
            get => wysylajDppNaDrukarke;
            set
            {
                if (wysylajDppNaDrukarke == value)
                {
                    return;
                }
                wysylajDppNaDrukarke = value;
                OnPropertyChanged();
            }
        }

        public bool WysylajEtykieteNaDrukarke
        {
            get => wysylajEtykieteNaDrukarke;
            set
            {
                if (wysylajEtykieteNaDrukarke == value)
                {
                    return;
                }
                wysylajEtykieteNaDrukarke = value;
                OnPropertyChanged();
            }
        }

        public string GetNazwaPliku()
        {
            // The static field is read when the method is called, not captured per instance.
            return UstawieniaWydruku.NAZWA_PLIKU;
        }

        /// <summary>
        /// The attribute applies to the event's delegate field, so subscribers are not serialized
        /// and a deserialized object has no handlers.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
        }

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Does nothing when no handler is attached.
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
