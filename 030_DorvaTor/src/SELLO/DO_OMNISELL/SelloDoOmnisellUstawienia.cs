/*
 * Holds the Sello to Omnisell export defaults and persists them as one object: reference-number
 * flags, default package size, weight and type, and whether the weight comes from Sello. Odczytaj
 * loads a stored copy, or returns a fresh default one when deserialization yields null. Zapisz
 * writes the whole current object back to the same file. Setters raise PropertyChanged only on
 * change, so an instance can be bound directly to a settings form.
 */
namespace DorvaTor.SELLO.DO_OMNISELL
{
    using System;
    using System.ComponentModel;
    using DorvaTor.Model.COMON;
    using DorvaTor.ModelSTD.COMMON.ENUMS;

    /// <summary>
    /// Settings of SelloDoOmnisellUstawienia, kept in their own file.
    /// </summary>
    [Serializable]
    public class SelloDoOmnisellUstawienia : INotifyPropertyChanged
    {
        /// <summary>
        /// Zapisz and Odczytaj both use this one name under MiejsceZapisu.Ustawienia. If it is
        /// renamed, settings written under the old name are no longer read.
        /// </summary>
        private const string NAZWA_PLIKU = "sello_do_omnisell_ustawienia.xml";

        private bool _dodajNumerAukcjiDoRef;
        private bool _dodajNumerKoncowyDoRef;
        private bool _dodajSymbolPaczkiDoRef;
        private bool _domysllnieNadgabaryt;
        private int _domyslnaDlugosc;
        private int _domyslnaSzerokosc;
        private decimal _domyslnaWaga;
        private int _domyslnaWysokosc;
        private global::DorvaTor.Model.PRZEWOZNIK.OMNISELL.ENUMS.TypPaczkiOmnisell _domyslnyTypPaczki;
        private bool _wagaZSello;

        public bool DodajNumerAukcjiDoRef
        {
            get { return _dodajNumerAukcjiDoRef; }
            set
            {
                if (Equals(_dodajNumerAukcjiDoRef, value)) return;
                _dodajNumerAukcjiDoRef = value;
                OnPropertyChanged(nameof(DodajNumerAukcjiDoRef));
            }
        }

        public bool DodajNumerKoncowyDoRef
        {
            get { return _dodajNumerKoncowyDoRef; }
            set
            {
                if (Equals(_dodajNumerKoncowyDoRef, value)) return;
                _dodajNumerKoncowyDoRef = value;
                OnPropertyChanged(nameof(DodajNumerKoncowyDoRef));
            }
        }

        public bool DodajSymbolPaczkiDoRef
        {
            get { return _dodajSymbolPaczkiDoRef; }
            set
            {
                if (Equals(_dodajSymbolPaczkiDoRef, value)) return;
                _dodajSymbolPaczkiDoRef = value;
                OnPropertyChanged(nameof(DodajSymbolPaczkiDoRef));
            }
        }

        public bool DomysllnieNadgabaryt
        {
            get { return _domysllnieNadgabaryt; }
            set
            {
                if (Equals(_domysllnieNadgabaryt, value)) return;
                _domysllnieNadgabaryt = value;
                OnPropertyChanged(nameof(DomysllnieNadgabaryt));
            }
        }

        public int DomyslnaDlugosc
        {
            get { return _domyslnaDlugosc; }
            set
            {
                if (Equals(_domyslnaDlugosc, value)) return;
                _domyslnaDlugosc = value;
                OnPropertyChanged(nameof(DomyslnaDlugosc));
            }
        }

        public int DomyslnaSzerokosc
        {
            get { return _domyslnaSzerokosc; }
            set
            {
                if (Equals(_domyslnaSzerokosc, value)) return;
                _domyslnaSzerokosc = value;
                OnPropertyChanged(nameof(DomyslnaSzerokosc));
            }
        }

        public decimal DomyslnaWaga
        {
            get { return _domyslnaWaga; }
            set
            {
                if (Equals(_domyslnaWaga, value)) return;
                _domyslnaWaga = value;
                OnPropertyChanged(nameof(DomyslnaWaga));
            }
        }

        public int DomyslnaWysokosc
        {
            get { return _domyslnaWysokosc; }
            set
            {
                if (Equals(_domyslnaWysokosc, value)) return;
                _domyslnaWysokosc = value;
                OnPropertyChanged(nameof(DomyslnaWysokosc));
            }
        }

        public global::DorvaTor.Model.PRZEWOZNIK.OMNISELL.ENUMS.TypPaczkiOmnisell DomyslnyTypPaczki
        {
            get { return _domyslnyTypPaczki; }
            set
            {
                if (Equals(_domyslnyTypPaczki, value)) return;
                _domyslnyTypPaczki = value;
                OnPropertyChanged(nameof(DomyslnyTypPaczki));
            }
        }

        public bool WagaZSello
        {
            get { return _wagaZSello; }
            set
            {
                if (Equals(_wagaZSello, value)) return;
                _wagaZSello = value;
                OnPropertyChanged(nameof(WagaZSello));
            }
        }

        /// <summary>
        /// The whole object is written, so every property is saved together. Callers save
        /// explicitly after editing, because setters only notify and never persist.
        /// </summary>
        public void Zapisz()
        {
            Serializacja.SerializeObject(this, NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
        }

        public static SelloDoOmnisellUstawienia Odczytaj()
        {
            // A null result from DeSerializeObject falls back to a new instance with all defaults:
            // false flags, zero dimensions and weight, and the enum's zero value. Callers
            // therefore never receive null from this method.
            return Serializacja.DeSerializeObject<SelloDoOmnisellUstawienia>(NAZWA_PLIKU, MiejsceZapisu.Ustawienia) ?? new SelloDoOmnisellUstawienia();
        }

        /// <summary>
        /// The event's backing field is kept out of serialization, so subscribers are not saved
        /// into the settings file.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string nazwa)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nazwa));
        }
    }
}
