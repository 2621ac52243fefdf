/*
 * Holds the PrzeniesieniePlatnosci action settings: a transaction type plus the switches
 * JakoPrzelew, JakoKredyt, JakoKredytPoPlatnosci, JakoKredytKupiecki and JakoKarta, some paired
 * with a mapping list, a term or a dictionary record. Each property setter compares the new value
 * with its backing field and raises PropertyChanged only on a real change. The class enforces no
 * relation between the switches, so several can be true at once. The data paired with a switch is
 * kept even while that switch is off.
 */
using DorvaTor.SELLO.ENUMS;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.Synch.S2Sgt.INTERFEJSY;
using DorvaTor.Synch.S2Sgt.MODEL;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace DorvaTor.Synch.S2Sgt.SGT_WSTEPNY.MODEL.AKCJE
{
    /// <summary>
    /// ustawienia akcji przeniesienia formy płatności
    /// </summary>
    [Serializable]
    public class PrzeniesieniePlatnosciUstawienia : IUstawienieSynchronizacji, INotifyPropertyChanged
    {
        string _guid;
        TypTransakcjiSello _typTransakcji;
        bool _jakoPrzelew;
        bool _jakoKredyt;
        /// <summary>
        /// Non-null after construction unless a caller assigns null through the setter, which
        /// accepts it like any other value.
        /// </summary>
        List<MapowanieDostawcyNaPozycjeKredytu> _jakoKredytMapowania;
        bool _jakoKredytPoPlatnosci;
        List<MapowaniePlatnosciNaPozycjeKredytu> _jakoKredytPoPlatnosciMapowania;
        bool _jakoKredytKupiecki;
        int _jakoKredytKupieckiTermin;
        bool _jakoKarta;
        RekordSlownikaSubiektGT _jakoKartaPozycja;

        /// <summary>
        /// Starts both mapping lists empty rather than null so callers can add to them directly.
        /// The assignments go through the setters, which call OnPropertyChanged, but no handler can
        /// be attached yet, so nobody is notified. Binary deserialization does not run this
        /// constructor and restores the lists from the stored fields instead.
        /// </summary>
        public PrzeniesieniePlatnosciUstawienia()
        {
            JakoKredytMapowania=new List<MapowanieDostawcyNaPozycjeKredytu>();
            JakoKredytPoPlatnosciMapowania=new List<MapowaniePlatnosciNaPozycjeKredytu>();
        }


        public string Guid
        {
            get => _guid;
            set
            {
                if (string.Equals(_guid, value, StringComparison.Ordinal))
                {
                    return;
                }

                _guid = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Guid)));
            }
        }

        public TypTransakcjiSello TypTransakcji
        {
            get => _typTransakcji;
            set
            {
                // Enum values compare by their underlying number, so an undefined numeric value is
                // stored and reported like any other.
                if (_typTransakcji == value)
                {
                    return;
                }

                _typTransakcji = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(TypTransakcji)));
            }
        }

        public bool JakoPrzelew
        {
            get => _jakoPrzelew;
            set
            {
                if (_jakoPrzelew == value)
                {
                    return;

                }
                _jakoPrzelew = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(JakoPrzelew)));
            }
        }

        public bool JakoKredyt
        {
            get => _jakoKredyt;
            set
            {
                if (_jakoKredyt == value)
                {
                    return;
                }
                _jakoKredyt = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(JakoKredyt)));
            }
        }

        public List<MapowanieDostawcyNaPozycjeKredytu> JakoKredytMapowania
        {
            get => _jakoKredytMapowania;
            set
            {
                // object.Equals on a List compares references. Assigning a new list with the same
                // items raises the event, while adding or removing items in the current list
                // raises nothing, so listeners relying only on PropertyChanged will not see
                // content edits.
                if (Equals(_jakoKredytMapowania, value))
                {
                    return;
                }

                _jakoKredytMapowania = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(JakoKredytMapowania)));
            }
        }

        public bool JakoKredytPoPlatnosci
        {
            get => _jakoKredytPoPlatnosci;
            set
            {
                if (_jakoKredytPoPlatnosci == value)
                {
                    return;
                }

                _jakoKredytPoPlatnosci = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(JakoKredytPoPlatnosci)));
            }
        }

        public List<MapowaniePlatnosciNaPozycjeKredytu> JakoKredytPoPlatnosciMapowania
        {
            get => _jakoKredytPoPlatnosciMapowania;
            set
            {
                // Same reference comparison as JakoKredytMapowania: only replacing the list
                // instance is reported, not changes to its items.
                if (Equals(_jakoKredytPoPlatnosciMapowania, value))
                {
                    return;
                }

                _jakoKredytPoPlatnosciMapowania = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(JakoKredytPoPlatnosciMapowania)));
            }
        }

        public bool JakoKredytKupiecki
        {
            get => _jakoKredytKupiecki;
            set
            {
                if (_jakoKredytKupiecki == value)
                {
                    return;
                }

                _jakoKredytKupiecki = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(JakoKredytKupiecki)));
            }
        }

        public int JakoKredytKupieckiTermin
        {
            get => _jakoKredytKupieckiTermin;
            set
            {
                // Any int is accepted, including zero and negative values; no range is enforced
                // here.
                if (_jakoKredytKupieckiTermin == value)
                {
                    return;
                }
                _jakoKredytKupieckiTermin = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(JakoKredytKupieckiTermin)));
            }
        }

        public bool JakoKarta
        {
            get => _jakoKarta;
            set
            {
                if (_jakoKarta == value)
                {
                    return;
                }
                _jakoKarta = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(JakoKarta)));
            }
        }

        public RekordSlownikaSubiektGT JakoKartaPozycja
        {
            get => _jakoKartaPozycja;
            set
            {
                // Uses RekordSlownikaSubiektGT's own Equals override if it has one, otherwise
                // reference identity; null on either side is handled by static object.Equals.
                if (Equals(_jakoKartaPozycja, value))
                {
                    return;
                }

                _jakoKartaPozycja = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(JakoKartaPozycja)));
            }
        }

        /// <summary>
        /// Raises <see cref="PropertyChanged"/> event.
        /// </summary>
        /// <param name="eventArgs"></param>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The null-conditional invoke makes a change with no subscribers a no-op, and it reads
            // the delegate once, so a handler removed at the same moment cannot cause a null
            // dereference.
            PropertyChanged?.Invoke(this, eventArgs);
        }
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
