/*
 * Holds the shared, file-persistable shipping settings for the two derived settings types listed
 * on the class, and reports every effective change through INotifyPropertyChanged. A new instance
 * starts with the constructor's defaults. Each property setter then stores a new value and raises
 * PropertyChanged with the property's name. Setters that receive a value equal to the current one
 * return without raising the event. The event itself is excluded from serialization, so only the
 * setting values are persisted.
 */
using DorvaTor.Model.PRZEWOZNIK.RUCH.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

namespace DorvaTor.SUBIEKT_GT.DO_PWR
{
    /// <summary>
    /// The XmlInclude attributes let XmlSerializer write and read the two derived types when the
    /// declared type is this abstract base; without them, serializing a derived instance through
    /// the base type fails.
    /// </summary>
    [Serializable]
    [XmlInclude(typeof(SubiektGtDoAllegroPwrUstawienia))]
    [XmlInclude(typeof(SubiektGtDoPwrUstawienia))]
    public abstract class SubiektGtDoPwrUstawieniaBase : IUstawienieZapisywalneDoPliku, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// XmlSerializer also runs this parameterless constructor before it assigns the values
        /// found in the XML, so any element missing from a saved file keeps the default set here.
        /// </summary>
        public SubiektGtDoPwrUstawieniaBase()
        {
            // Only these four members get explicit defaults. The remaining booleans start false,
            // DomyslnaWartosc starts at 0, and the three regex strings start null.
            DomyslnyTypPaczki = TypPaczkiPWR.STANDARD;
            DomyslnyAdresDoZwrotu = AdresDoZwrotuPWR.Nadania;
            DodajNumerDokumentuDoNrZewn = true;
            // An empty list is created up front so readers of PolaWlasneDoKoduPoper see no null
            // until something assigns null explicitly.
            PolaWlasneDoKoduPoper = new List<PoleWlasneSubiektGT>();
        }

        private TypPaczkiPWR domyslnyTypPaczki;
        public TypPaczkiPWR DomyslnyTypPaczki
        {
            get => domyslnyTypPaczki;
            set
            {
                // Every setter follows this pattern: equal input is ignored, so reassigning the
                // current value raises no notification.
                if (domyslnyTypPaczki == value) return;
                domyslnyTypPaczki = value;
                NotifyPropertyChanged();
            }
        }

        private bool wartoscZWartosciDokumentu;
        public bool WartoscZWartosciDokumentu
        {
            get => wartoscZWartosciDokumentu;
            set
            {
                if (wartoscZWartosciDokumentu == value) return;
                wartoscZWartosciDokumentu = value;
                NotifyPropertyChanged();
            }
        }

        private bool wstawiajDomyslnaWartosc;
        public bool WstawiajDomyslnaWartosc
        {
            get => wstawiajDomyslnaWartosc;
            set
            {
                if (wstawiajDomyslnaWartosc == value) return;
                wstawiajDomyslnaWartosc = value;
                NotifyPropertyChanged();
            }
        }

        private float domyslnaWartosc;
        public float DomyslnaWartosc
        {
            get => domyslnaWartosc;
            set
            {
                // The float comparison is exact, so 1.0f followed by 1.0000001f counts as a change
                // and raises the event. NaN never equals itself, so assigning NaN while the value
                // is already NaN still raises PropertyChanged.
                if (domyslnaWartosc == value) return;
                domyslnaWartosc = value;
                NotifyPropertyChanged();
            }
        }

        private bool czyMoznaNadacZwrot;
        public bool CzyMoznaNadacZwrot
        {
            get => czyMoznaNadacZwrot;
            set
            {
                if (czyMoznaNadacZwrot == value) return;
                czyMoznaNadacZwrot = value;
                NotifyPropertyChanged();
            }
        }

        private AdresDoZwrotuPWR domyslnyAdresDoZwrotu;
        public AdresDoZwrotuPWR DomyslnyAdresDoZwrotu
        {
            get => domyslnyAdresDoZwrotu;
            set
            {
                if (domyslnyAdresDoZwrotu == value) return;
                domyslnyAdresDoZwrotu = value;
                NotifyPropertyChanged();
            }
        }

        private bool czyUbezpieczenie;
        public bool CzyUbezpieczenie
        {
            get => czyUbezpieczenie;
            set
            {
                if (czyUbezpieczenie == value) return;
                czyUbezpieczenie = value;
                NotifyPropertyChanged();
            }
        }

        private bool dodajNumerDokumentuDoNrZewn;
        public bool DodajNumerDokumentuDoNrZewn
        {
            get => dodajNumerDokumentuDoNrZewn;
            set
            {
                if (dodajNumerDokumentuDoNrZewn == value) return;
                dodajNumerDokumentuDoNrZewn = value;
                NotifyPropertyChanged();
            }
        }

        private bool dodajNumerFinalnyDoNrZewn;
        public bool DodajNumerFinalnyDoNrZewn
        {
            get => dodajNumerFinalnyDoNrZewn;
            set
            {
                if (dodajNumerFinalnyDoNrZewn == value) return;
                dodajNumerFinalnyDoNrZewn = value;
                NotifyPropertyChanged();
            }
        }

        private bool dodajNumerZrodlowyDoNrZewn;
        public bool DodajNumerZrodlowyDoNrZewn
        {
            get => dodajNumerZrodlowyDoNrZewn;
            set
            {
                if (dodajNumerZrodlowyDoNrZewn == value) return;
                dodajNumerZrodlowyDoNrZewn = value;
                NotifyPropertyChanged();
            }
        }

        private bool dodajNumerOryginaluDoNrZewn;
        public bool DodajNumerOryginaluDoNrZewn
        {
            get => dodajNumerOryginaluDoNrZewn;
            set
            {
                if (dodajNumerOryginaluDoNrZewn == value) return;
                dodajNumerOryginaluDoNrZewn = value;
                NotifyPropertyChanged();
            }
        }

        private bool kodPoperZPolaWlasnego;
        public bool KodPoperZPolaWlasnego
        {
            get => kodPoperZPolaWlasnego;
            set
            {
                if (kodPoperZPolaWlasnego == value) return;
                kodPoperZPolaWlasnego = value;
                NotifyPropertyChanged();
            }
        }

        private string kodPoperZPolaWlasnegoRegex;
        public string KodPoperZPolaWlasnegoRegex
        {
            get => kodPoperZPolaWlasnegoRegex;
            set
            {
                // The static string.Equals compares ordinally and accepts nulls. Going from null
                // to null raises nothing, while going from null to "" counts as a change and
                // raises the event.
                if (string.Equals(kodPoperZPolaWlasnegoRegex, value)) return;
                kodPoperZPolaWlasnegoRegex = value;
                NotifyPropertyChanged();
            }
        }

        private bool kodPoperZOpisu;
        public bool KodPoperZOpisu
        {
            get => kodPoperZOpisu;
            set
            {
                if (kodPoperZOpisu == value) return;
                kodPoperZOpisu = value;
                NotifyPropertyChanged();
            }
        }

        private string kodPoperZOpisuRegex;
        public string KodPoperZOpisuRegex
        {
            get => kodPoperZOpisuRegex;
            set
            {
                if (string.Equals(kodPoperZOpisuRegex, value)) return;
                kodPoperZOpisuRegex = value;
                NotifyPropertyChanged();
            }
        }

        private List<PoleWlasneSubiektGT> polaWlasneDoKoduPoper;
        public List<PoleWlasneSubiektGT> PolaWlasneDoKoduPoper
        {
            get => polaWlasneDoKoduPoper;
            set
            {
                // For a List this is a reference comparison. Assigning a different list with the
                // same items raises the event, while adding or removing items in the current list
                // raises nothing.
                if (object.Equals(polaWlasneDoKoduPoper, value)) return;
                polaWlasneDoKoduPoper = value;
                NotifyPropertyChanged();
            }
        }

        private bool kodPoperZAdresuDostawy;
        public bool KodPoperZAdresuDostawy
        {
            get => kodPoperZAdresuDostawy;
            set
            {
                if (kodPoperZAdresuDostawy == value) return;
                kodPoperZAdresuDostawy = value;
                NotifyPropertyChanged();
            }
        }

        private string kodPoperZAdresuDostawyRegex;
        public string KodPoperZAdresuDostawyRegex
        {
            get => kodPoperZAdresuDostawyRegex;
            set
            {
                if (string.Equals(kodPoperZAdresuDostawyRegex, value)) return;
                kodPoperZAdresuDostawyRegex = value;
                NotifyPropertyChanged();
            }
        }


        public string GetNazwaPliku()
        {
            // Reaching this method through this class always throws NotImplementedException, so no
            // file name is ever produced here.
            throw new NotImplementedException("Każda klasa, która dziedziczy musi zaimplenetować własną metodę");
        }

        /// <summary>
        /// The field: target puts NonSerialized on the compiler-generated delegate field behind the
        /// event. This keeps subscribers out of formatter-based serialization; XmlSerializer
        /// ignores events anyway.
        /// </summary>
        [field: NonSerialized]
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName makes the compiler pass the calling member's name, so a setter that
        /// calls this with no argument reports, for example, "DomyslnaWartosc".
        /// </summary>
        protected void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            // The null-conditional call skips raising the event when nothing has subscribed, so
            // setters work the same with or without listeners.
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
}
