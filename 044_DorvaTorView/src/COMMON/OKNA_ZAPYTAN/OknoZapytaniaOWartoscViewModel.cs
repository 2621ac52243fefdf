/*
 * Asks for one text value and decides in PrzedZapisem whether it may be accepted, writing the
 * reason into Komunikat when it is not. The constructor chosen sets the rule: none, a regular
 * expression, or a list of allowed values. Informacja, Wartosc and Komunikat are bindable
 * properties that raise a change notification only when the string actually changes. A null, empty
 * or whitespace-only value is rejected before any rule is applied.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.View.COMMON.OKNA_ZAPYTAN
{
    public class OknoZapytaniaOWartoscViewModel : UstawieniaViewModelBase
    {
        /// <summary>
        /// Allowed values for Wartosc. Null or empty means no restriction. Matching is exact and
        /// case-sensitive, so " abc" or "ABC" does not match "abc".
        /// </summary>
        private List<string> _dozwoloneWartosci;

        /// <summary>
        /// Leaves every property null, so PrzedZapisem rejects with the "Wprowadź wartość" message
        /// until Wartosc is set.
        /// </summary>
        public OknoZapytaniaOWartoscViewModel()
        {
        }

        public OknoZapytaniaOWartoscViewModel(string informacja, string wartosc, string komunikat)
        {
            Informacja = informacja;
            Wartosc = wartosc;
            Komunikat = komunikat;
        }

        public OknoZapytaniaOWartoscViewModel(string informacja, string wartosc, string komunikat, string wyrazenie)
        {
            Informacja = informacja;
            Wartosc = wartosc;
            Komunikat = komunikat;
            // Goes through the private property, so this also raises a change notification during
            // construction.
            _wyrazenieSprawdzajace = wyrazenie;
        }

        public OknoZapytaniaOWartoscViewModel(string informacja, string wartosc, string komunikat, List<string> dozwoloneWartosci)
        {
            Informacja = informacja;
            Wartosc = wartosc;
            Komunikat = komunikat;
            _dozwoloneWartosci = dozwoloneWartosci;
        }

        #region Properties

        /// <summary>
        /// Whether Enter in the value box saves, as the save button does. True unless a caller turns
        /// it off.
        /// </summary>
        public bool AkceptujEnter { get; set; } = true;

        private string _informacja;

        public string Informacja
        {
            get { return _informacja; }

            set
            {
                if (string.Equals(_informacja, value))
                {
                    return;
                }

                _informacja = value;
                RaisePropertyChanged(ArgumentyZmian.Informacja);
            }
        }

        private string _wartosc;

        public string Wartosc
        {
            get { return _wartosc; }

            set
            {
                if (string.Equals(_wartosc, value))
                {
                    return;
                }

                _wartosc = value;
                RaisePropertyChanged(ArgumentyZmian.Wartosc);
            }
        }

        private string _komunikat;

        public string Komunikat
        {
            get { return _komunikat; }

            set
            {
                if (string.Equals(_komunikat, value))
                {
                    return;
                }

                _komunikat = value;
                RaisePropertyChanged(ArgumentyZmian.Komunikat);
            }
        }

        private string _wyrazenie;

        /// <summary>
        /// Pattern checked in PrzedZapisem. Null or whitespace means there is no regex rule.
        /// </summary>
        private string _wyrazenieSprawdzajace
        {
            get { return _wyrazenie; }

            set
            {
                if (string.Equals(_wyrazenie, value))
                {
                    return;
                }

                _wyrazenie = value;
                RaisePropertyChanged(ArgumentyZmian._wyrazenieSprawdzajace);
            }
        }

        #endregion

        public override bool PrzedZapisem()
        {
            if (!string.IsNullOrWhiteSpace(Wartosc))
            {
                if (!string.IsNullOrWhiteSpace(_wyrazenieSprawdzajace))
                {
                    // Regex.Match succeeds if the pattern matches anywhere in the value, so "\d+"
                    // accepts "ab12". Anchor the pattern with ^ and $ to require the whole value
                    // to match. An invalid pattern makes this call throw.
                    Match match = Regex.Match(Wartosc, _wyrazenieSprawdzajace);
                    if (!match.Success)
                    {
                        Komunikat = "Wartość nieprawidłowa.";
                    }

                    // When a pattern is set, the allowed-values list is never consulted.
                    return match.Success;
                }

                // Example: with list ["A","B"] and Wartosc "C", the message names "C" and control
                // falls through to return false.
                if (_dozwoloneWartosci != null && _dozwoloneWartosci.Any())
                {
                    if (_dozwoloneWartosci.Contains(Wartosc))
                    {
                        return true;
                    }
                    Komunikat = $"Wpisana wartość: {Wartosc} nie należy do dozwolonych wartości.";
                }
                else
                {
                    return true;
                }
            }
            else
            {
                Komunikat = "Wprowadź wartość";
            }

            // Reached only for an empty value, or for one missing from a non-empty allowed list.
            return false;
        }
    }
}
