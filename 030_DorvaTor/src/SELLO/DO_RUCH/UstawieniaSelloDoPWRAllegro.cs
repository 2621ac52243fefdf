/*
 * Holds one persisted set of settings: a free-text string, a group of independent flags, two enum
 * choices, a note identifier string and a decimal limit. Each property setter compares the
 * incoming value with the stored one and raises PropertyChanged only on a real change, so bound
 * views and other listeners see actual edits only. Zapisz writes the whole object through
 * Serializacja under the settings location. The static Odczytaj reads it back from the same file
 * name and falls back to a new instance with constructor defaults when the result is null.
 */
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.RUCH.ENUMS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using System;
using System.ComponentModel;

namespace DorvaTor.SELLO.DO_RUCH
{
    [Serializable]
    public class UstawieniaSelloDoPWRAllegro : INotifyPropertyChanged
    {
        /// <summary>
        /// Zapisz and Odczytaj both use this name, so they always address the same file inside
        /// MiejsceZapisu.Ustawienia; renaming it means Odczytaj no longer looks at files saved
        /// under the old name.
        /// </summary>
        private const string NAZWA_PLIKU = "sello_paczkawruchallegro_ustawienia.xml";
        private string stalyOpisZawartosci;
        private bool dodajNumerPaczkiDoOpisuZawartosci;
        private bool dodajNumerParagonuDoOpisuZawartosci;
        private bool dodajNickDoOpisuZawartosci;
        private bool dodajNumerAukcjiDoOpisuZawartosci;
        private bool dodajTytulAukcjiDoOpisuZawartosc;
        private bool dodajSymboleTowarowDoZawartosci;
        private bool nieUstawiajWartosci;
        private bool wartoscZTransakcji;
        private bool wartoscZUbezpieczenia;
        private bool czyUbezpieczenie;
        private bool czyMoznaNadacZwrot;
        private AdresDoZwrotuPWR domyslnyAdresDoZwrotu;
        private string identyfikatorNotatki;
        private bool ustawiajDomyslnyTypPaczki;
        private TypPaczkiPWR domyslnyTypPaczki;
        private bool ustawiajTypPaczkiNaPodstawieWagi;
        /// <summary>
        /// No constructor default is set, so this stays at 0 until assigned; the setter applies no
        /// range check, so zero or negative values are stored as given.
        /// </summary>
        private decimal maksymalnaWagaDlaUslugiMini;

        /// <summary>
        /// These defaults apply to every freshly built instance, including the one Odczytaj returns
        /// when nothing is deserialized. Everything not listed keeps its language default: flags
        /// false, StalyOpisZawartosci null and the weight limit 0. The assignments go through the
        /// setters, but no handler can be attached yet, so no events reach anyone.
        /// </summary>
        public UstawieniaSelloDoPWRAllegro()
        {
            DomyslnyAdresDoZwrotu = AdresDoZwrotuPWR.Nadania;
            NieUstawiajWartosci = true;
            UstawiajDomyslnyTypPaczki = true;
            DomyslnyTypPaczki = TypPaczkiPWR.STANDARD;
            IdentyfikatorNotatki = "PACZKA w RUCHu:";
        }

        public string StalyOpisZawartosci
        {
            get => this.stalyOpisZawartosci;
            set
            {
                // Ordinal comparison is case-sensitive and culture-free: setting "abc" over "abc"
                // returns early, "ABC" over "abc" is stored and notifies, and null over null
                // counts as equal while "" over null does not.
                if (string.Equals(this.stalyOpisZawartosci, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.stalyOpisZawartosci = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(StalyOpisZawartosci)));
            }
        }

        public bool DodajNumerPaczkiDoOpisuZawartosci
        {
            get => this.dodajNumerPaczkiDoOpisuZawartosci;
            set
            {
                // The same guard appears in every setter: return before assigning when the value
                // is unchanged, so no PropertyChanged event is raised for a write that changes
                // nothing.
                if (this.dodajNumerPaczkiDoOpisuZawartosci == value)
                {
                    return;
                }
                this.dodajNumerPaczkiDoOpisuZawartosci = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajNumerPaczkiDoOpisuZawartosci)));
            }
        }
        public bool DodajNumerParagonuDoOpisuZawartosci
        {
            get => this.dodajNumerParagonuDoOpisuZawartosci;
            set
            {
                if (this.dodajNumerParagonuDoOpisuZawartosci == value)
                {
                    return;
                }
                this.dodajNumerParagonuDoOpisuZawartosci = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajNumerParagonuDoOpisuZawartosci)));
            }
        }

        public bool DodajNickDoOpisuZawartosci
        {
            get => this.dodajNickDoOpisuZawartosci;
            set
            {
                if (this.dodajNickDoOpisuZawartosci == value)
                {
                    return;
                }
                this.dodajNickDoOpisuZawartosci = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajNickDoOpisuZawartosci)));
            }
        }

        public bool DodajNumerAukcjiDoOpisuZawartosci
        {
            get => this.dodajNumerAukcjiDoOpisuZawartosci;
            set
            {
                if (this.dodajNumerAukcjiDoOpisuZawartosci == value)
                {
                    return;
                }
                this.dodajNumerAukcjiDoOpisuZawartosci = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajNumerAukcjiDoOpisuZawartosci)));
            }
        }

        public bool DodajTytulAukcjiDoOpisuZawartosc
        {
            get => this.dodajTytulAukcjiDoOpisuZawartosc;
            set
            {
                if (this.dodajTytulAukcjiDoOpisuZawartosc == value)
                {
                    return;
                }
                this.dodajTytulAukcjiDoOpisuZawartosc = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajTytulAukcjiDoOpisuZawartosc)));
            }
        }

        public bool DodajSymboleTowarowDoZawartosci
        {
            get => this.dodajSymboleTowarowDoZawartosci;
            set
            {
                if (this.dodajSymboleTowarowDoZawartosci == value)
                {
                    return;
                }
                this.dodajSymboleTowarowDoZawartosci = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajSymboleTowarowDoZawartosci)));
            }
        }

        /// <summary>
        /// This flag, WartoscZTransakcji and WartoscZUbezpieczenia are separate fields with no link
        /// between them, so any combination of the three can be set and saved.
        /// </summary>
        public bool NieUstawiajWartosci
        {
            get => this.nieUstawiajWartosci;
            set
            {
                if (this.nieUstawiajWartosci == value)
                {
                    return;
                }
                this.nieUstawiajWartosci = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(NieUstawiajWartosci)));
            }
        }
        
        public bool WartoscZTransakcji
        {
            get => this.wartoscZTransakcji;
            set
            {
                if (this.wartoscZTransakcji == value)
                {
                    return;
                }
                this.wartoscZTransakcji = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(WartoscZTransakcji)));
            }
        }

        public bool WartoscZUbezpieczenia
        {
            get => this.wartoscZUbezpieczenia;
            set
            {
                if (this.wartoscZUbezpieczenia == value)
                {
                    return;
                }
                this.wartoscZUbezpieczenia = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(WartoscZUbezpieczenia)));
            }
        }
 
        public bool CzyUbezpieczenie
        {
            get => this.czyUbezpieczenie;
            set
            {
                if (this.czyUbezpieczenie == value)
                {
                    return;
                }
                this.czyUbezpieczenie = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(CzyUbezpieczenie)));
            }
        }
 
        public bool CzyMoznaNadacZwrot
        {
            get => this.czyMoznaNadacZwrot;
            set
            {
                if (this.czyMoznaNadacZwrot == value)
                {
                    return;
                }
                this.czyMoznaNadacZwrot = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(CzyMoznaNadacZwrot)));
            }
        }

        public AdresDoZwrotuPWR DomyslnyAdresDoZwrotu
        {
            get => this.domyslnyAdresDoZwrotu;
            set
            {
                // Enum values compare by their underlying number, so any value cast to the enum
                // type is accepted and stored, including one with no named member.
                if (this.domyslnyAdresDoZwrotu == value)
                {
                    return;
                }
                this.domyslnyAdresDoZwrotu = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnyAdresDoZwrotu)));
            }
        }

        public string IdentyfikatorNotatki
        {
            get => this.identyfikatorNotatki;
            set
            {
                if (string.Equals(this.identyfikatorNotatki, value, StringComparison.Ordinal))
                {
                    return;
                }

                this.identyfikatorNotatki = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdentyfikatorNotatki)));
            }
        }

        public bool UstawiajDomyslnyTypPaczki
        {
            get => this.ustawiajDomyslnyTypPaczki;
            set
            {
                if (this.ustawiajDomyslnyTypPaczki == value)
                {
                    return;
                }
                this.ustawiajDomyslnyTypPaczki = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(UstawiajDomyslnyTypPaczki)));
            }
        }

        public TypPaczkiPWR DomyslnyTypPaczki
        {
            get => this.domyslnyTypPaczki;
            set
            {
                if (this.domyslnyTypPaczki == value)
                {
                    return;
                }
                this.domyslnyTypPaczki = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnyTypPaczki)));
            }
        }

        public bool UstawiajTypPaczkiNaPodstawieWagi
        {
            get => this.ustawiajTypPaczkiNaPodstawieWagi;
            set
            {
                if (this.ustawiajTypPaczkiNaPodstawieWagi == value)
                {
                    return;
                }
                this.ustawiajTypPaczkiNaPodstawieWagi = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(UstawiajTypPaczkiNaPodstawieWagi)));
            }
        }

        public decimal MaksymalnaWagaDlaUslugiMini
        {
            get => this.maksymalnaWagaDlaUslugiMini;
            set
            {
                // decimal.Equals compares numeric value, not scale: with 1.0 stored, setting 1.00
                // counts as equal, so the method returns early, no event fires and the stored
                // value keeps its original scale of 1.0.
                if (decimal.Equals(this.maksymalnaWagaDlaUslugiMini, value))
                {
                    return;
                }
                this.maksymalnaWagaDlaUslugiMini = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(MaksymalnaWagaDlaUslugiMini)));
            }
        }

        /// <summary>
        /// Serializes this instance, with all its properties, to NAZWA_PLIKU under the settings
        /// location; handlers attached to PropertyChanged stay out because the event's backing
        /// field is marked NonSerialized.
        /// </summary>
        public void Zapisz()
        {
            Model.COMON.Serializacja
                .SerializeObject(this, NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
        }

        public static UstawieniaSelloDoPWRAllegro Odczytaj()
        {
            // The ?? fallback covers only a null result; if DeSerializeObject throws instead, the
            // exception passes unchanged to the caller.
            return Model.COMON.Serializacja
                .DeSerializeObject<UstawieniaSelloDoPWRAllegro>(NAZWA_PLIKU, MiejsceZapisu.Ustawienia) ?? new UstawieniaSelloDoPWRAllegro();
        }

        /// <summary>
        /// The field: target puts NonSerialized on the compiler-generated delegate field behind the
        /// event, so serializers that honor [Serializable] skip the subscribers instead of trying
        /// to serialize them.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The null-conditional call reads the delegate once and does nothing when there are no
            // subscribers.
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
