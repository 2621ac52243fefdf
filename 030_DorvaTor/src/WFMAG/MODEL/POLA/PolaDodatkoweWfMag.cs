/*
 * Holds the texts of the ten POLE slots of one WF-Mag document and resolves which slot a given
 * document source should use. GetPole reads the per-kind choice from UstawieniaPolDodatkowychWfMag
 * after converting the source to a document kind, and GetZawartosc turns a slot into its text, so
 * a caller typically passes the result of GetPole to GetZawartosc. Every slot setter raises
 * PropertyChanged only on a real change, comparing strings by content.
 */
namespace DorvaTor.WFMAG.MODEL.POLA
{
    using System;
    using System.ComponentModel;
    using DorvaTor.WFMAG.ENUMS;
    using DorvaTor.ModelSTD.COMMON.ENUMS;
    using DorvaTor.WFMAG.KONWERTERY;

    /// <summary>
    /// The values of the additional text fields POLE1..POLE10 of a WF-Mag document.
    /// </summary>
    [Serializable]
    public class PolaDodatkoweWfMag : INotifyPropertyChanged
    {
        /// <summary>
        /// Each slot starts as null, not as an empty string, and stays null until a setter assigns
        /// text.
        /// </summary>
        private string _pole1;
        private string _pole2;
        private string _pole3;
        private string _pole4;
        private string _pole5;
        private string _pole6;
        private string _pole7;
        private string _pole8;
        private string _pole9;
        private string _pole10;

        public string Pole1
        {
            get { return _pole1; }
            set
            {
                // Equals on two strings compares their content ordinally, so setting the same text
                // again, or null over null, raises nothing, while "ab" over "AB" does raise.
                if (Equals(_pole1, value)) return;
                _pole1 = value;
                OnPropertyChanged(nameof(Pole1));
            }
        }

        public string Pole2
        {
            get { return _pole2; }
            set
            {
                if (Equals(_pole2, value)) return;
                _pole2 = value;
                OnPropertyChanged(nameof(Pole2));
            }
        }

        public string Pole3
        {
            get { return _pole3; }
            set
            {
                if (Equals(_pole3, value)) return;
                _pole3 = value;
                OnPropertyChanged(nameof(Pole3));
            }
        }

        public string Pole4
        {
            get { return _pole4; }
            set
            {
                if (Equals(_pole4, value)) return;
                _pole4 = value;
                OnPropertyChanged(nameof(Pole4));
            }
        }

        public string Pole5
        {
            get { return _pole5; }
            set
            {
                if (Equals(_pole5, value)) return;
                _pole5 = value;
                OnPropertyChanged(nameof(Pole5));
            }
        }

        public string Pole6
        {
            get { return _pole6; }
            set
            {
                if (Equals(_pole6, value)) return;
                _pole6 = value;
                OnPropertyChanged(nameof(Pole6));
            }
        }

        public string Pole7
        {
            get { return _pole7; }
            set
            {
                if (Equals(_pole7, value)) return;
                _pole7 = value;
                OnPropertyChanged(nameof(Pole7));
            }
        }

        public string Pole8
        {
            get { return _pole8; }
            set
            {
                if (Equals(_pole8, value)) return;
                _pole8 = value;
                OnPropertyChanged(nameof(Pole8));
            }
        }

        public string Pole9
        {
            get { return _pole9; }
            set
            {
                if (Equals(_pole9, value)) return;
                _pole9 = value;
                OnPropertyChanged(nameof(Pole9));
            }
        }

        public string Pole10
        {
            get { return _pole10; }
            set
            {
                if (Equals(_pole10, value)) return;
                _pole10 = value;
                OnPropertyChanged(nameof(Pole10));
            }
        }

        /// <summary>
        /// The text of the given field; empty for Brak.
        /// </summary>
        public string GetZawartosc(PoleDodatkoweWfMag pole)
        {
            // Each enum slot maps one to one onto its property. Brak and any value outside
            // Pole1..Pole10, such as an integer cast to the enum, fall to the default branch. An
            // unset slot therefore returns null while Brak returns an empty string, and callers
            // must handle both.
            switch (pole)
            {
                case PoleDodatkoweWfMag.Pole1: return Pole1;
                case PoleDodatkoweWfMag.Pole2: return Pole2;
                case PoleDodatkoweWfMag.Pole3: return Pole3;
                case PoleDodatkoweWfMag.Pole4: return Pole4;
                case PoleDodatkoweWfMag.Pole5: return Pole5;
                case PoleDodatkoweWfMag.Pole6: return Pole6;
                case PoleDodatkoweWfMag.Pole7: return Pole7;
                case PoleDodatkoweWfMag.Pole8: return Pole8;
                case PoleDodatkoweWfMag.Pole9: return Pole9;
                case PoleDodatkoweWfMag.Pole10: return Pole10;
                default: return string.Empty;
            }
        }

        /// <summary>
        /// The field the settings choose for documents of the given source (order, sales or
        /// warehouse document).
        /// </summary>
        public static PoleDodatkoweWfMag GetPole(Zrodlo zrodlo, UstawieniaPolDodatkowychWfMag ustawienia)
        {
            // Without settings no slot is configured, so the answer is Brak, which GetZawartosc
            // turns into an empty string.
            if (ustawienia == null)
            {
                return PoleDodatkoweWfMag.Brak;
            }
            // The source is converted to a document kind and then looked up. For example, if the
            // settings hold DlaZamowien = Pole3 and the conversion yields Zamowienie, the result
            // is Pole3; a kind with no branch in GetDlaDokumentu gives Brak.
            return ustawienia.GetDlaDokumentu(ZrodloNaRodzajDokumentuWfMag.Konwertuj(zrodlo));
        }

        /// <summary>
        /// The delegate field is excluded from serialization, so subscribers are never written out
        /// and a deserialized instance starts with no handlers; the null check in OnPropertyChanged
        /// then makes raising a no-op.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string nazwa)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nazwa));
        }
    }
}
