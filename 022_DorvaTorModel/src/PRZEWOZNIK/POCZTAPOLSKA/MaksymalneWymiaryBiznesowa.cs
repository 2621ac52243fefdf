/*
 * Keeps one MaksymalneParametryPaczki per GabarytBiznesowaType value, from XS to XXL, each behind
 * a property that raises PropertyChanged only when the stored object changes. GetObecne and Zapisz
 * map an enum value to the matching property, so the fitting service and other callers can work by
 * format rather than by property name. Zapisz writes through the setters, so it notifies listeners
 * just as a direct assignment does. The class is Serializable but its event is not, so stored
 * settings come back without subscribers.
 */
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using System;
using System.ComponentModel;

namespace DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA
{
    [Serializable]
    public class MaksymalneWymiaryBiznesowa : INotifyPropertyChanged
    {
        /// <summary>
        /// Backing fields, one per format; only the setters write them, so every change is paired
        /// with its notification.
        /// </summary>
        private MaksymalneParametryPaczki _xs;
        private MaksymalneParametryPaczki _s;
        private MaksymalneParametryPaczki _m;
        private MaksymalneParametryPaczki _l;
        private MaksymalneParametryPaczki _xl;
        private MaksymalneParametryPaczki _xxl;

        public MaksymalneWymiaryBiznesowa()
        {
            // Each slot starts as an empty parameter object rather than null, so GetObecne returns
            // a usable instance before any defaults are applied; no listener can be attached yet,
            // so these assignments notify nobody.
            FormatXS = new MaksymalneParametryPaczki();
            FormatS = new MaksymalneParametryPaczki();
            FormatM = new MaksymalneParametryPaczki();
            FormatL = new MaksymalneParametryPaczki();
            FormatXL = new MaksymalneParametryPaczki();
            FormatXXL = new MaksymalneParametryPaczki();
        }

        public MaksymalneParametryPaczki FormatXS
        {
            get { return _xs; }
            set
            {
                // object.Equals treats two nulls as equal and otherwise defers to the instance's
                // Equals, so reassigning the same object, or an equal one if
                // MaksymalneParametryPaczki overrides Equals, raises no event.
                if (Equals(_xs, value))
                    return;
                _xs = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(FormatXS)));
            }
        }

        public MaksymalneParametryPaczki FormatS
        {
            get { return _s; }
            set
            {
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

        public MaksymalneParametryPaczki GetObecne(GabarytBiznesowaType format)
        {
            switch (format)
            {
                case GabarytBiznesowaType.XS: return FormatXS;
                case GabarytBiznesowaType.S: return FormatS;
                case GabarytBiznesowaType.M: return FormatM;
                case GabarytBiznesowaType.L: return FormatL;
                case GabarytBiznesowaType.XL: return FormatXL;
                case GabarytBiznesowaType.XXL: return FormatXXL;
                // Reached for an integer cast to GabarytBiznesowaType that matches none of the six
                // cases.
                default: throw new Exception($"Brak mechanizmu zwracania wartosci dla formatu: {format}");
            }
        }

        public void Zapisz(GabarytBiznesowaType format, MaksymalneParametryPaczki nowe)
        {
            switch (format)
            {
                // Assigning through the property rather than the field keeps the equality check
                // and the notification.
                case GabarytBiznesowaType.XS: FormatXS = nowe; break;
                case GabarytBiznesowaType.S: FormatS = nowe; break;
                case GabarytBiznesowaType.M: FormatM = nowe; break;
                case GabarytBiznesowaType.L: FormatL = nowe; break;
                case GabarytBiznesowaType.XL: FormatXL = nowe; break;
                case GabarytBiznesowaType.XXL: FormatXXL = nowe; break;
                default: throw new Exception($"Brak mechanizmu zapisywania parametrów dla formatu: {format}");
            }
        }

        /// <summary>
        /// The handler list is left out of serialization, so after deserializing PropertyChanged is
        /// null until views subscribe again.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Copying to a local first means a handler removed on another thread between the check
            // and the call cannot cause a null invocation.
            PropertyChangedEventHandler changed = PropertyChanged;
            if (changed != null)
                changed(this, eventArgs);
        }
    }
}
