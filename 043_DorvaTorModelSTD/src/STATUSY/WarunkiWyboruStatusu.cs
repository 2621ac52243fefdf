/*
 * Holds the bindable, serializable rule that decides which statuses are passed on, and applies it
 * in WarunkiWyboruStatusuService. The settings object raises PropertyChanged only when a value
 * really changes. The service reads the current Sposób on every call and checks the status symbol
 * against either the names produced for StatusAplikacji or the user's own symbol list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DorvaTor.ModelSTD.COMON.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.STATUSY.ENUMS;

namespace DorvaTor.ModelSTD.STATUSY
{
    [Serializable]
    public class WarunkiWyboruStatusu : INotifyPropertyChanged
    {
        private SposóbPrzenoszeniaStatusu _sposób;
        private List<string> _tylkoWybraneSymbole;

        public WarunkiWyboruStatusu()
        {
            // The defaults pass every status and start with an empty list, so switching to Wybrane
            // without adding symbols passes none.
            Sposób = SposóbPrzenoszeniaStatusu.Wszysktie;
            TylkoWybraneSymbole = new List<string>();
        }

        /// <summary>
        /// Handlers are kept out of serialization, so a deserialized copy starts with no
        /// subscribers.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        [DisplayName("Przenoszone")]
        [Description("Określa jakie statusy mają być przenoszone")]
        public SposóbPrzenoszeniaStatusu Sposób
        {
            get { return _sposób; }
            set
            {
                if (_sposób == value) return;
                _sposób = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Sposób)));
            }
        }

        [Description("Lista symboli statusów, które będą przenoszone")]
        [DisplayName("Tylko wybrane - lista symboli")]
        [Browsable(true)]
        [DefaultValue(null)]
        public List<string> TylkoWybraneSymbole
        {
            get { return _tylkoWybraneSymbole; }
            set
            {
                // Equals on lists compares references. Assigning a new list with the same items
                // still raises the event, while adding to the current list raises nothing.
                if (Equals(_tylkoWybraneSymbole, value)) return;
                _tylkoWybraneSymbole = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(TylkoWybraneSymbole)));
            }
        }

        public override string ToString() => $"{Sposób}";

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            var handler = PropertyChanged;
            if (handler != null) handler(this, eventArgs);
        }
    }


    public class WarunkiWyboruStatusuService
    {
        private readonly WarunkiWyboruStatusu _ustawienia;

        public WarunkiWyboruStatusuService(WarunkiWyboruStatusu ustawienia)
        {
            _ustawienia = ustawienia;
        }

        public bool CzyPrzetwarzac(StatusDoObslugiDlaDokumentow status)
        {
            // Status must be set on the argument, or this line throws.
            var symbol = status.Status.Symbol;


            switch (_ustawienia.Sposób)
            {
                case SposóbPrzenoszeniaStatusu.Wszysktie:
                    return true;
                case SposóbPrzenoszeniaStatusu.Wewnetrzne:
                    // Wewnetrzne and Logistyczne split symbols by membership in the
                    // StatusAplikacji name list: a symbol in that list is internal, and anything
                    // else counts as logistic. Matching is case-sensitive.
                    return GetStatusyWewnetrzne().Contains(symbol);
                case SposóbPrzenoszeniaStatusu.Logistyczne:
                    return !GetStatusyWewnetrzne().Contains(symbol);
                case SposóbPrzenoszeniaStatusu.Wybrane:
                    // TylkoWybraneSymbole must be non-null here, and matching is case-sensitive.
                    return _ustawienia.TylkoWybraneSymbole.Contains(symbol);
            }

            // Any enum value not handled above rejects the status.
            return false;
        }

        /// <summary>
        /// The list is built anew on every call.
        /// </summary>
        private List<string> GetStatusyWewnetrzne()
        {
            return EnumExtension.GetListString<StatusAplikacji>();
        }
    }
}
