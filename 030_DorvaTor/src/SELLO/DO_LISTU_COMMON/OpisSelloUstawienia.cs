/*
 * Holds the description options: one free text and seven independent flags, each naming a part of
 * the parcel to include. Every setter raises PropertyChanged only on a real change, so the object
 * can be bound directly to checkboxes and a text box. The object is serializable, but the event is
 * not. CzyWybraneCokolwiek condenses all eight options into one answer, which is useful for
 * checking whether a description would be empty before building one.
 */
namespace DorvaTor.SELLO.DO_LISTU_COMMON
{
    using System;
    using System.ComponentModel;

    /// <summary>
    /// Which parts of a Sello parcel OpisSelloService joins into a text (description, reference, ...);
    /// the parts are joined with "; " in the order of the properties.
    /// </summary>
    [Serializable]
    public class OpisSelloUstawienia : INotifyPropertyChanged
    {
        private string _stalyTekst;
        private bool _symbolPaczki;
        private bool _numerWstepny;
        private bool _numerKoncowy;
        private bool _nick;
        private bool _numerAukcji;
        private bool _tytulAukcji;
        private bool _symboleTowarow;

        public string StalyTekst
        {
            get { return _stalyTekst; }
            set
            {
                // The static object.Equals is null-safe and compares strings by content, so
                // replacing null with null, or "abc" with an equal "abc", raises no notification.
                if (Equals(_stalyTekst, value)) return;
                _stalyTekst = value;
                OnPropertyChanged(nameof(StalyTekst));
            }
        }

        public bool SymbolPaczki
        {
            get { return _symbolPaczki; }
            set
            {
                if (Equals(_symbolPaczki, value)) return;
                _symbolPaczki = value;
                OnPropertyChanged(nameof(SymbolPaczki));
            }
        }

        /// <summary>
        /// The order number (NumerZamowienia) of the parcel.
        /// </summary>
        public bool NumerWstepny
        {
            get { return _numerWstepny; }
            set
            {
                if (Equals(_numerWstepny, value)) return;
                _numerWstepny = value;
                OnPropertyChanged(nameof(NumerWstepny));
            }
        }

        /// <summary>
        /// The receipt number (NumerParagonu) of the parcel.
        /// </summary>
        public bool NumerKoncowy
        {
            get { return _numerKoncowy; }
            set
            {
                if (Equals(_numerKoncowy, value)) return;
                _numerKoncowy = value;
                OnPropertyChanged(nameof(NumerKoncowy));
            }
        }

        public bool Nick
        {
            get { return _nick; }
            set
            {
                if (Equals(_nick, value)) return;
                _nick = value;
                OnPropertyChanged(nameof(Nick));
            }
        }

        public bool NumerAukcji
        {
            get { return _numerAukcji; }
            set
            {
                if (Equals(_numerAukcji, value)) return;
                _numerAukcji = value;
                OnPropertyChanged(nameof(NumerAukcji));
            }
        }

        public bool TytulAukcji
        {
            get { return _tytulAukcji; }
            set
            {
                if (Equals(_tytulAukcji, value)) return;
                _tytulAukcji = value;
                OnPropertyChanged(nameof(TytulAukcji));
            }
        }

        public bool SymboleTowarow
        {
            get { return _symboleTowarow; }
            set
            {
                if (Equals(_symboleTowarow, value)) return;
                _symboleTowarow = value;
                OnPropertyChanged(nameof(SymboleTowarow));
            }
        }

        /// <summary>
        /// True when any part of the description is set: the fixed text or one of the parcel's values.
        /// </summary>
        public bool CzyWybraneCokolwiek()
        {
            // The text counts only if it has a non-whitespace character. For example, StalyTekst =
            // "   " with every flag false gives false. StalyTekst = null with only Nick true gives
            // true. StalyTekst = "X" gives true whatever the flags are. Evaluation stops at the
            // first true operand.
            return !string.IsNullOrWhiteSpace(StalyTekst) || SymbolPaczki || NumerWstepny || NumerKoncowy || Nick || NumerAukcji || TytulAukcji || SymboleTowarow;
        }

        /// <summary>
        /// Marking the event's backing field NonSerialized keeps subscribers out of the serialized
        /// settings.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string nazwa)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nazwa));
        }
    }
}
