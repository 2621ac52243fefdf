/*
 * Describes how a parcel-locker size is chosen: a fixed default, operator input, or derivation
 * from the packages assigned to offers, with two sub-modes for the last. The flags are independent
 * booleans, so nothing here stops several being true; GabarytService and ToString resolve that by
 * checking them in the same order. Each setter raises PropertyChanged only when the value changes.
 */
using System;
using System.ComponentModel;
using DorvaTor.Model.PRZEWOZNIK.PACZKOKMATY.ENUMS;

namespace DorvaTor.Model.ALLEGRO.DO_LISTU.INPOST
{
    [Serializable]
    public class GabarytUstawienia : INotifyPropertyChanged
    {
        private bool _wstawiajDomyslny;
        private TypPaczkiPaczkomat _domyslnyGabaryt;
        private bool _wpisywanyPrzezOperatora;
        private bool _zOpakowanDoAukcji;
        private bool _zOpakowanDoAukcjiPojedyncze;
        private bool _zOpakowanDoAukcjiMaxObjetosc;
        /// <summary>
        /// A new object uses the fixed default size, and single-package mode is preselected so
        /// switching to package-based sizing already has a sub-mode; DomyslnyGabaryt keeps the
        /// enum's default value.
        /// </summary>
        public GabarytUstawienia()
        {
            WstawiajDomyslny = true;
            ZOpakowanDoAukcjiPojedyncze = true;
        }
        public bool WstawiajDomyslny
        {
            get => _wstawiajDomyslny;
            set
            {
                if (_wstawiajDomyslny == value) return;
                _wstawiajDomyslny = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WstawiajDomyslny)));
            }
        }
        /// <summary>
        /// Only read when WstawiajDomyslny is true.
        /// </summary>
        public TypPaczkiPaczkomat DomyslnyGabaryt
        {
            get => _domyslnyGabaryt;
            set
            {
                if (_domyslnyGabaryt == value) return;
                _domyslnyGabaryt = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnyGabaryt)));
            }
        }
        public bool WpisywanyPrzezOperatora
        {
            get => _wpisywanyPrzezOperatora;
            set
            {
                if (_wpisywanyPrzezOperatora == value) return;
                _wpisywanyPrzezOperatora = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(WpisywanyPrzezOperatora)));
            }
        }
        public bool ZOpakowanDoAukcji
        {
            get => _zOpakowanDoAukcji;
            set
            {
                if (_zOpakowanDoAukcji == value) return;
                _zOpakowanDoAukcji = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZOpakowanDoAukcji)));
            }
        }
        public bool ZOpakowanDoAukcjiPojedyncze
        {
            get => _zOpakowanDoAukcjiPojedyncze;
            set
            {
                if (_zOpakowanDoAukcjiPojedyncze == value) return;
                _zOpakowanDoAukcjiPojedyncze = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZOpakowanDoAukcjiPojedyncze)));
            }
        }
        public bool ZOpakowanDoAukcjiMaxObjetosc
        {
            get => _zOpakowanDoAukcjiMaxObjetosc;
            set
            {
                if (_zOpakowanDoAukcjiMaxObjetosc == value) return;
                _zOpakowanDoAukcjiMaxObjetosc = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZOpakowanDoAukcjiMaxObjetosc)));
            }
        }

        /// <summary>
        /// Produces a short label following the same precedence as GabarytService.Get, e.g.
        /// "Domyślny: " followed by the default size name.
        /// </summary>
        public override string ToString()
        {
            if (WstawiajDomyslny)
            {
                return string.Format("Domyślny: {0}", DomyslnyGabaryt);
            }
            if (WpisywanyPrzezOperatora)
            {
                return "Przez operatora";
            }
            if (ZOpakowanDoAukcji)
            {
                string text = "Z opakowań do aukcji: ";
                // When both sub-mode flags are true, both texts are appended one after the other;
                // with neither, only the prefix is returned.
                if (ZOpakowanDoAukcjiPojedyncze)
                {
                    text += "tylko pojedyncze opakowania";
                }
                if (ZOpakowanDoAukcjiMaxObjetosc)
                {
                    text += "Auto. wybór największego po objętości";
                }
                return text;
            }
            // No mode selected; GabarytService then asks the operator.
            return "Brak";
        }

        /// <summary>
        /// Excluded from serialization, so listeners are not saved with the settings and a loaded
        /// object has none.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The local copy keeps the null check and the call on the same delegate even if a
            // listener unsubscribes in between.
            var handler = PropertyChanged;
            handler?.Invoke(this, eventArgs);
        }
    }
}
