/*
 * Mirrors the Biznesowa settings for FormatValrovia2021Type: five property-backed slots, S to XXL,
 * each raising PropertyChanged only when the stored object changes. GetObecne and Zapisz translate
 * an enum value to the matching property for the fitting service and other callers, and Zapisz
 * writes through the setters so listeners are notified.
 */
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using System;
using System.ComponentModel;

namespace DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA
{
    /// <summary>
    /// Holds per-format limits for the Valrovia service, with one slot per FormatValrovia2021Type
    /// value; this service has no XS. It is marked Serializable so the settings can be stored, and
    /// PropertyChanged lets bound views refresh.
    /// </summary>
    [Serializable]
    public class MaksymalneWymiaryValrovia : INotifyPropertyChanged
    {
        /// <summary>
        /// Only the setters write these fields, so every change is paired with its notification.
        /// </summary>
        private MaksymalneParametryPaczki _s;
        private MaksymalneParametryPaczki _m;
        private MaksymalneParametryPaczki _l;
        private MaksymalneParametryPaczki _xl;
        private MaksymalneParametryPaczki _xxl;

        public MaksymalneWymiaryValrovia()
        {
            // Slots start as empty objects rather than null, so GetObecne has something to return
            // before defaults are applied; nothing can be subscribed yet, so these assignments
            // notify nobody.
            FormatS = new MaksymalneParametryPaczki();
            FormatM = new MaksymalneParametryPaczki();
            FormatL = new MaksymalneParametryPaczki();
            FormatXL = new MaksymalneParametryPaczki();
            FormatXXL = new MaksymalneParametryPaczki();
        }

        public MaksymalneParametryPaczki FormatS
        {
            get { return _s; }
            set
            {
                // object.Equals counts two nulls as equal and otherwise uses the instance's
                // Equals, so assigning the same object again raises no event.
                if (Equals(_s, value))
                    return;
                _s = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(FormatS)));
            }
        }

        public MaksymalneParametryPaczki FormatM
        {
            get { return _m; }
            set
            {
                if (Equals(_m, value))
                    return;
                _m = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(FormatM)));
            }
        }

        public MaksymalneParametryPaczki FormatL
        {
            get { return _l; }
            set
            {
                if (Equals(_l, value))
                    return;
                _l = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(FormatL)));
            }
        }

        public MaksymalneParametryPaczki FormatXL
        {
            get { return _xl; }
            set
            {
                if (Equals(_xl, value))
                    return;
                _xl = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(FormatXL)));
            }
        }

        public MaksymalneParametryPaczki FormatXXL
        {
            get { return _xxl; }
            set
            {
                if (Equals(_xxl, value))
                    return;
                _xxl = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(FormatXXL)));
            }
        }

        public MaksymalneParametryPaczki GetObecne(FormatValrovia2021Type format)
        {
            switch (format)
            {
                case FormatValrovia2021Type.S: return FormatS;
                case FormatValrovia2021Type.M: return FormatM;
                case FormatValrovia2021Type.L: return FormatL;
                case FormatValrovia2021Type.XL: return FormatXL;
                case FormatValrovia2021Type.XXL: return FormatXXL;
                // Thrown for an integer cast to FormatValrovia2021Type that matches none of the
                // five cases.
                default: throw new Exception($"Brak mechanizmu zwracania wartosci dla formatu: {format}");
            }
        }

        public void Zapisz(FormatValrovia2021Type format, MaksymalneParametryPaczki nowe)
        {
            switch (format)
            {
                // Going through the property keeps the equality check and raises PropertyChanged
                // for the named format.
                case FormatValrovia2021Type.S: FormatS = nowe; break;
                case FormatValrovia2021Type.M: FormatM = nowe; break;
                case FormatValrovia2021Type.L: FormatL = nowe; break;
                case FormatValrovia2021Type.XL: FormatXL = nowe; break;
                case FormatValrovia2021Type.XXL: FormatXXL = nowe; break;
                default: throw new Exception($"Brak mechanizmu zapisywania parametrów dla formatu: {format}");
            }
        }

        /// <summary>
        /// Handlers are excluded from serialization, so a deserialized instance has no subscribers
        /// until they attach again.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The local copy guards against the last handler being removed between the null check
            // and the call.
            PropertyChangedEventHandler changed = PropertyChanged;
            if (changed != null)
                changed(this, eventArgs);
        }
    }
}
