/*
 * Holds one set of address and contact text fields and reports each change through PropertyChanged
 * so bound views can follow edits. Every field is a plain string behind a setter that compares the
 * old and new value ordinally and raises events only on a real change. JestWypelniony has no field
 * of its own. It is computed from all ten text fields, so every setter also announces it. The
 * event field is kept out of serialization, so a deserialized copy starts with no subscribers.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.COMMON;

namespace DorvaTor.Model.PRZEWOZNIK.SUUS
{
    /// <summary>
    /// Binary serialization stores the ten backing string fields, and the event field is excluded
    /// at the marked declaration below.
    /// </summary>
    [Serializable]
    public class AdresSuus : INotifyPropertyChanged
    {
        /// <summary>
        /// Leaves every field null, so a new instance reports JestWypelniony as false until some
        /// field gets non-whitespace text.
        /// </summary>
        public AdresSuus()
        {

        }

        String _nazwa;
        public String Nazwa
        {
            get { return _nazwa; }
            set
            {
                // The ordinal comparison is case-sensitive, so "Abc" replacing "abc" raises
                // events. It also treats null and "" as different, so switching null to ""
                // notifies even though JestWypelniony stays false.
                if (!string.Equals(_nazwa, value, StringComparison.Ordinal))
                {
                    _nazwa = value;
                    // JestWypelniony is announced before the property's own name in every setter.
                    // A new field added to the check in JestWypelniony needs the same line, or
                    // bound views keep a stale value.
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(JestWypelniony)));
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(Nazwa)));
                }
            }
        }

        String _ulica;
        public String Ulica
        {
            get { return _ulica; }
            set
            {
                if (!string.Equals(_ulica, value, StringComparison.Ordinal))
                {
                    _ulica = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(JestWypelniony)));
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(Ulica)));
                }
            }
        }

        String _nrDomuLokalu;
        public String NrDomuLokalu
        {
            get { return _nrDomuLokalu; }
            set
            {
                if (!string.Equals(_nrDomuLokalu, value, StringComparison.Ordinal))
                {
                    _nrDomuLokalu = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(JestWypelniony)));
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(NrDomuLokalu)));
                }
            }
        }

        String _kodPocztowy;
        public String KodPocztowy
        {
            get { return _kodPocztowy; }
            set
            {
                if (!string.Equals(_kodPocztowy, value, StringComparison.Ordinal))
                {
                    _kodPocztowy = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(JestWypelniony)));
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(KodPocztowy)));
                }
            }
        }

        String _miasto;
        public String Miasto
        {
            get { return _miasto; }
            set
            {
                if (!string.Equals(_miasto, value, StringComparison.Ordinal))
                {
                    _miasto = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(JestWypelniony)));
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(Miasto)));
                }
            }
        }

        String _kodKraju;
        public String KodKraju
        {
            get { return _kodKraju; }
            set
            {
                if (!string.Equals(_kodKraju, value, StringComparison.Ordinal))
                {
                    _kodKraju = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(JestWypelniony)));
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(KodKraju)));
                }
            }
        }

        String _email;
        public String Email
        {
            get { return _email; }
            set
            {
                if (!string.Equals(_email, value, StringComparison.Ordinal))
                {
                    _email = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(JestWypelniony)));
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(Email)));
                }
            }
        }

        String _telefon;
        public String Telefon
        {
            get { return _telefon; }
            set
            {
                if (!string.Equals(_telefon, value, StringComparison.Ordinal))
                {
                    _telefon = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(JestWypelniony)));
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(Telefon)));
                }
            }
        }

        String _telefonGsm;
        public String TelefonGsm
        {
            get { return _telefonGsm; }
            set
            {
                if (!string.Equals(_telefonGsm, value, StringComparison.Ordinal))
                {
                    _telefonGsm = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(JestWypelniony)));
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(TelefonGsm)));
                }
            }
        }

        String _osobaKontaktowa;
        public String OsobaKontaktowa
        {
            get { return _osobaKontaktowa; }
            set
            {
                if (!string.Equals(_osobaKontaktowa, value, StringComparison.Ordinal))
                {
                    _osobaKontaktowa = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(JestWypelniony)));
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(OsobaKontaktowa)));
                }
            }
        }

        /// <summary>
        /// True as soon as any one of the ten fields holds a character other than whitespace.
        /// Example: only Miasto = "   " gives false, while adding Email = "a@b" gives true. Null,
        /// empty and whitespace-only values all count as unfilled. The order of checks only affects
        /// where the evaluation short-circuits.
        /// </summary>
        public Boolean JestWypelniony
        {
            get
            {
                if (!string.IsNullOrWhiteSpace(Nazwa) ||
                    !string.IsNullOrWhiteSpace(OsobaKontaktowa) ||
                    !string.IsNullOrWhiteSpace(Email) ||
                    !string.IsNullOrWhiteSpace(Telefon) ||
                    !string.IsNullOrWhiteSpace(TelefonGsm) ||
                    !string.IsNullOrWhiteSpace(KodKraju) ||
                    !string.IsNullOrWhiteSpace(KodPocztowy) ||
                    !string.IsNullOrWhiteSpace(Miasto) ||
                    !string.IsNullOrWhiteSpace(Ulica) ||
                    !string.IsNullOrWhiteSpace(NrDomuLokalu))
                {
                    return true;
                }
                return false;
            }
        }




        /// <summary>
        /// Keeps subscribers out of the serialized data. After deserialization the event is null
        /// until something subscribes again.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// The null-conditional call makes raising with no subscribers, including on a freshly
        /// deserialized instance, a no-op.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
