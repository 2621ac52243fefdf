/*
 * Holds one group of user settings as a plain object: boolean switches for Ref1, Ref2 and the
 * description, plus default service, packaging, weight, dimensions, value, collection form,
 * country and pickup-point options. The constructor fills the non-zero defaults by going through
 * the public setters, and every other field keeps its CLR default. Each setter stores a new value
 * only when it differs from the current one, then raises PropertyChanged through
 * OnPropertyChanged, so bound views see every real change and no repeats. Subscribers live in a
 * single delegate field that is updated with a lock-free compare-and-swap loop and kept out of
 * serialization.
 */
using DorvaTor.Model.PRZEWOZNIK.UPS;
using DorvaTor.Model.PRZEWOZNIK.UPS.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.UPS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using System;
using System.ComponentModel;
using System.Linq;
using System.Threading;

namespace DorvaTor.SELLO.DO_UPS
{
    /// <summary>
    /// With [Serializable] here and [NonSerialized] on the delegate field, formatter-based runtime
    /// serialization copies only the settings values. A deserialized instance starts with no
    /// subscribers, and the constructor does not run on that path, so its defaults come only from
    /// the stored data.
    /// </summary>
    [Serializable]
    public class SelloDoAllegroUpsAccessPointUstawienia : IUstawienieZapisywalneDoPliku, INotifyPropertyChanged
    {
        /// <summary>
        /// GetNazwaPliku returns this field. Because it is static and not readonly, an assignment
        /// anywhere changes the name reported by every instance at once.
        /// </summary>
        public static string NAZWA_PLIKU = "sello_allegro_ups_accesspoint_ustawienia.xml";

        /// <summary>
        /// Only the members assigned here differ from their CLR defaults: unmentioned flags stay
        /// false, numbers stay 0 and StalyOpis stays null. Assigning through the properties also
        /// runs each setter's change guard, but no handler can be attached yet, so no event reaches
        /// anyone.
        /// </summary>
        public SelloDoAllegroUpsAccessPointUstawienia()
        {
            // Takes the first code from the list KodUslugiUps returns. If the list is empty, or
            // its first entry has a null Kod, the ?. and ?? fall through to an empty string rather
            // than null.
            DomyslnyKodUslugi = KodUslugiUps.GetDostepneKodyAccessPoint().FirstOrDefault()?.Kod ?? string.Empty;
            // In the Ref1 group only DodajSymbolPaczkiDoRef1 starts true. In the Ref2 group only
            // DodajReferencjeAllegroDoRef2 does, and in the description group
            // DodajSymbolPaczkiDoOpisu and DodajNickDoOpisu do.
            DodajSymbolPaczkiDoRef1 = true;
            DodajReferencjeAllegroDoRef2 = true;
            DodajSymbolPaczkiDoOpisu = true;
            DodajNickDoOpisu = true;
            PunktOdbioruZNotatki = true;
            // WagaZSello starts true while WstawiajWageDomyslna stays false and WagaDomyslna stays
            // 0. Likewise a fresh instance pairs UstawDomyslnaWartosc set to true with a
            // DomyslnaWartosc of 0.
            WagaZSello = true;
            UstawDomyslnaWartosc = true;
            // Uses the same fallback as the service code: the first packaging code from
            // KodyOpakowaniaUps, or an empty string when none is available.
            DomyslnyKodOpakowania = KodyOpakowaniaUps.GetDostepneKody().FirstOrDefault()?.Kod ?? string.Empty;
            DomyslnaFormaPobrania = FormaZwrotuPobraniaUps.Check;
            // The country code is a fixed literal and is not read from any list, unlike the
            // service and packaging codes above.
            DomyslnyKodKraju = "PL";
        }

        #region Wlasciwosci

        /// <summary>
        /// Every property in this region follows one pattern. The getter returns the backing field,
        /// and the setter compares first, so assigning the current value again neither writes nor
        /// notifies.
        /// </summary>
        public bool WylaczajWalidacjeAdresu
        {
            get => wylaczajWalidacjeAdresu;
            set
            {
                if (wylaczajWalidacjeAdresu != value)
                {
                    wylaczajWalidacjeAdresu = value;
                    // The field is written before the event fires, so handlers that read the
                    // property see the new value. If a handler throws, the exception reaches the
                    // setter's caller, but the assignment has already taken effect.
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(WylaczajWalidacjeAdresu)));
                }
            }
        }
        public string DomyslnyKodUslugi
        {
            get => domyslnyKodUslugi;
            set
            {
                // String != compares contents ordinally. Changing null to an empty string
                // therefore counts as a change and raises the event, while assigning an equal
                // string held in another instance does not.
                if (domyslnyKodUslugi != value)
                {
                    domyslnyKodUslugi = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnyKodUslugi)));
                }
            }
        }

        /// <summary>
        /// This is the first of seven Ref1 flags. The same seven names ending in Ref2 follow
        /// further down, and the description group repeats six of them, leaving out the Allegro
        /// reference. The flags are independent: setting one never changes or checks another.
        /// </summary>
        public bool DodajReferencjeAllegroDoRef1
        {
            get => dodajReferencjeAllegroDoRef1;
            set
            {
                if (dodajReferencjeAllegroDoRef1 != value)
                {
                    dodajReferencjeAllegroDoRef1 = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajReferencjeAllegroDoRef1)));
                }
            }
        }

        public bool DodajSymbolPaczkiDoRef1
        {
            get => dodajSymbolPaczkiDoRef1;
            set
            {
                if (dodajSymbolPaczkiDoRef1 != value)
                {
                    dodajSymbolPaczkiDoRef1 = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajSymbolPaczkiDoRef1)));
                }
            }
        }

        public bool DodajNumerKoncowyDoRef1
        {
            get => dodajNumerKoncowyDoRef1;
            set
            {
                if (dodajNumerKoncowyDoRef1 != value)
                {
                    dodajNumerKoncowyDoRef1 = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajNumerKoncowyDoRef1)));
                }
            }
        }

        public bool DodajNickDoRef1
        {
            get => dodajNickDoRef1;
            set
            {
                if (dodajNickDoRef1 != value)
                {
                    dodajNickDoRef1 = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajNickDoRef1)));
                }
            }
        }

        public bool DodajNumerAukcjiDoRef1
        {
            get => dodajNumerAukcjiDoRef1;
            set
            {
                if (dodajNumerAukcjiDoRef1 != value)
                {
                    dodajNumerAukcjiDoRef1 = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajNumerAukcjiDoRef1)));
                }
            }
        }

        public bool DodajTytulAukcjiDoRef1
        {
            get => dodajTytulAukcjiDoRef1;
            set
            {
                if (dodajTytulAukcjiDoRef1 != value)
                {
                    dodajTytulAukcjiDoRef1 = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajTytulAukcjiDoRef1)));
                }
            }
        }

        public bool DodajSymboleTowarowDoRef1
        {
            get => dodajSymboleTowarowDoRef1;
            set
            {
                if (dodajSymboleTowarowDoRef1 != value)
                {
                    dodajSymboleTowarowDoRef1 = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajSymboleTowarowDoRef1)));
                }
            }
        }

        /// <summary>
        /// This is the Ref2 counterpart of DodajReferencjeAllegroDoRef1 and the only Ref2 flag the
        /// constructor sets to true.
        /// </summary>
        public bool DodajReferencjeAllegroDoRef2
        {
            get => dodajReferencjeAllegroDoRef2;
            set
            {
                if (dodajReferencjeAllegroDoRef2 != value)
                {
                    dodajReferencjeAllegroDoRef2 = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajReferencjeAllegroDoRef2)));
                }
            }
        }

        public bool DodajSymbolPaczkiDoRef2
        {
            get => dodajSymbolPaczkiDoRef2;
            set
            {
                if (dodajSymbolPaczkiDoRef2 != value)
                {
                    dodajSymbolPaczkiDoRef2 = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajSymbolPaczkiDoRef2)));
                }
            }
        }

        public bool DodajNumerKoncowyDoRef2
        {
            get => dodajNumerKoncowyDoRef2;
            set
            {
                if (dodajNumerKoncowyDoRef2 != value)
                {
                    dodajNumerKoncowyDoRef2 = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajNumerKoncowyDoRef2)));
                }
            }
        }

        public bool DodajNickDoRef2
        {
            get => dodajNickDoRef2;
            set
            {
                if (dodajNickDoRef2 != value)
                {
                    dodajNickDoRef2 = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajNickDoRef2)));
                }
            }
        }

        public bool DodajNumerAukcjiDoRef2
        {
            get => dodajNumerAukcjiDoRef2;
            set
            {
                if (dodajNumerAukcjiDoRef2 != value)
                {
                    dodajNumerAukcjiDoRef2 = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajNumerAukcjiDoRef2)));
                }
            }
        }

        public bool DodajTytulAukcjiDoRef2
        {
            get => dodajTytulAukcjiDoRef2;
            set
            {
                if (dodajTytulAukcjiDoRef2 != value)
                {
                    dodajTytulAukcjiDoRef2 = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajTytulAukcjiDoRef2)));
                }
            }
        }

        public bool DodajSymboleTowarowDoRef2
        {
            get => dodajSymboleTowarowDoRef2;
            set
            {
                if (dodajSymboleTowarowDoRef2 != value)
                {
                    dodajSymboleTowarowDoRef2 = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajSymboleTowarowDoRef2)));
                }
            }
        }

        /// <summary>
        /// The description group has no Allegro reference switch. Of its six flags, the constructor
        /// turns on this one and DodajNickDoOpisu.
        /// </summary>
        public bool DodajSymbolPaczkiDoOpisu
        {
            get => dodajSymbolPaczkiDoOpisu;
            set
            {
                if (dodajSymbolPaczkiDoOpisu != value)
                {
                    dodajSymbolPaczkiDoOpisu = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajSymbolPaczkiDoOpisu)));
                }
            }
        }

        public bool DodajNumerKoncowyDoOpisu
        {
            get => dodajNumerKoncowyDoOpisu;
            set
            {
                if (dodajNumerKoncowyDoOpisu != value)
                {
                    dodajNumerKoncowyDoOpisu = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajNumerKoncowyDoOpisu)));
                }
            }
        }

        public bool DodajNickDoOpisu
        {
            get => dodajNickDoOpisu;
            set
            {
                if (dodajNickDoOpisu != value)
                {
                    dodajNickDoOpisu = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajNickDoOpisu)));
                }
            }
        }

        public bool DodajNumerAukcjiDoOpisu
        {
            get => dodajNumerAukcjiDoOpisu;
            set
            {
                if (dodajNumerAukcjiDoOpisu != value)
                {
                    dodajNumerAukcjiDoOpisu = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajNumerAukcjiDoOpisu)));
                }
            }
        }

        public bool DodajTytulAukcjiDoOpisu
        {
            get => dodajTytulAukcjiDoOpisu;
            set
            {
                if (dodajTytulAukcjiDoOpisu != value)
                {
                    dodajTytulAukcjiDoOpisu = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajTytulAukcjiDoOpisu)));
                }
            }
        }

        public bool DodajSymboleTowarowDoOpisu
        {
            get => dodajSymboleTowarowDoOpisu;
            set
            {
                if (dodajSymboleTowarowDoOpisu != value)
                {
                    dodajSymboleTowarowDoOpisu = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(DodajSymboleTowarowDoOpisu)));
                }
            }
        }

        /// <summary>
        /// The constructor leaves this null, so readers must handle null as well as empty text. The
        /// setter stores any string it is given, whatever its length.
        /// </summary>
        public string StalyOpis
        {
            get => stalyOpis;
            set
            {
                if (stalyOpis != value)
                {
                    stalyOpis = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(StalyOpis)));
                }
            }
        }

        /// <summary>
        /// WagaZSello and WstawiajWageDomyslna are separate flags that may both be true or both be
        /// false; nothing here makes them exclusive.
        /// </summary>
        public bool WagaZSello
        {
            get => wagaZSello;
            set
            {
                if (wagaZSello != value)
                {
                    wagaZSello = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(WagaZSello)));
                }
            }
        }

        public bool WstawiajWageDomyslna
        {
            get => wstawiajWageDomyslna;
            set
            {
                if (wstawiajWageDomyslna != value)
                {
                    wstawiajWageDomyslna = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(WstawiajWageDomyslna)));
                }
            }
        }

        /// <summary>
        /// There is no range check, so zero and negative weights are stored as given. Decimal
        /// equality ignores scale: assigning 2.50m when 2.5m is stored counts as no change, so the
        /// field keeps 2.5m and no event fires.
        /// </summary>
        public decimal WagaDomyslna
        {
            get => wagaDomyslna;
            set
            {
                if (wagaDomyslna != value)
                {
                    wagaDomyslna = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(WagaDomyslna)));
                }
            }
        }

        public string DomyslnyKodOpakowania
        {
            get => domyslnyKodOpakowania;
            set
            {
                if (domyslnyKodOpakowania != value)
                {
                    domyslnyKodOpakowania = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnyKodOpakowania)));
                }
            }
        }

        /// <summary>
        /// The three dimensions are plain ints that start at 0, and no bound is enforced here. Each
        /// raises its own event, so setting all three fires up to three notifications.
        /// </summary>
        public int DomyslnaDlugosc
        {
            get => domyslnaDlugosc;
            set
            {
                if (domyslnaDlugosc != value)
                {
                    domyslnaDlugosc = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnaDlugosc)));
                }
            }
        }

        public int DomyslnaSzerokosc
        {
            get => domyslnaSzerokosc;
            set
            {
                if (domyslnaSzerokosc != value)
                {
                    domyslnaSzerokosc = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnaSzerokosc)));
                }
            }
        }

        public int DomyslnaWysokosc
        {
            get => domyslnaWysokosc;
            set
            {
                if (domyslnaWysokosc != value)
                {
                    domyslnaWysokosc = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnaWysokosc)));
                }
            }
        }

        /// <summary>
        /// Like the weight pair, UstawWartoscZSello and UstawDomyslnaWartosc are independent, and
        /// the constructor turns on only the second.
        /// </summary>
        public bool UstawWartoscZSello
        {
            get => ustawWartoscZSello;
            set
            {
                if (ustawWartoscZSello != value)
                {
                    ustawWartoscZSello = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(UstawWartoscZSello)));
                }
            }
        }

        public bool UstawDomyslnaWartosc
        {
            get => ustawDomyslnaWartosc;
            set
            {
                if (ustawDomyslnaWartosc != value)
                {
                    ustawDomyslnaWartosc = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(UstawDomyslnaWartosc)));
                }
            }
        }

        public decimal DomyslnaWartosc
        {
            get => domyslnaWartosc;
            set
            {
                if (domyslnaWartosc != value)
                {
                    domyslnaWartosc = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnaWartosc)));
                }
            }
        }

        /// <summary>
        /// Enums compare by their underlying number, so any differing value is stored and
        /// announced, including one outside the declared members.
        /// </summary>
        public FormaZwrotuPobraniaUps DomyslnaFormaPobrania
        {
            get => domyslnaFormaPobrania;
            set
            {
                if (domyslnaFormaPobrania != value)
                {
                    domyslnaFormaPobrania = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnaFormaPobrania)));
                }
            }
        }

        public bool ZaznaczajZwrotDokumentow
        {
            get => zaznaczajZwrotDokumentow;
            set
            {
                if (zaznaczajZwrotDokumentow != value)
                {
                    zaznaczajZwrotDokumentow = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZaznaczajZwrotDokumentow)));
                }
            }
        }

        public bool ZaznaczajDoreczenieWSobote
        {
            get => zaznaczajDoreczenieWSobote;
            set
            {
                if (zaznaczajDoreczenieWSobote != value)
                {
                    zaznaczajDoreczenieWSobote = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZaznaczajDoreczenieWSobote)));
                }
            }
        }

        /// <summary>
        /// Email and phone notifications are separate switches, and both are false after
        /// construction.
        /// </summary>
        public bool WlaczPowiadomienieAdlEmail
        {
            get => wlaczPowiadomienieAdlEmail;
            set
            {
                if (wlaczPowiadomienieAdlEmail != value)
                {
                    wlaczPowiadomienieAdlEmail = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(WlaczPowiadomienieAdlEmail)));
                }
            }
        }

        public bool WlaczPowiadomienieAdlTelefon
        {
            get => wlaczPowiadomienieAdlTelefon;
            set
            {
                if (wlaczPowiadomienieAdlTelefon != value)
                {
                    wlaczPowiadomienieAdlTelefon = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(WlaczPowiadomienieAdlTelefon)));
                }
            }
        }

        public string DomyslnyKodKraju
        {
            get => domyslnyKodKraju;
            set
            {
                if (domyslnyKodKraju != value)
                {
                    domyslnyKodKraju = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnyKodKraju)));
                }
            }
        }

        /// <summary>
        /// NieUstawiajPunktuOdbioru and PunktOdbioruZNotatki are stored separately. A new instance
        /// has the first false and the second true, and the class accepts any combination of the
        /// two.
        /// </summary>
        public bool NieUstawiajPunktuOdbioru
        {
            get => nieUstawiajPunktuOdbioru;
            set
            {
                if (nieUstawiajPunktuOdbioru != value)
                {
                    nieUstawiajPunktuOdbioru = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(NieUstawiajPunktuOdbioru)));
                }
            }
        }

        public bool PunktOdbioruZNotatki
        {
            get => punktOdbioruZNotatki;
            set
            {
                if (punktOdbioruZNotatki != value)
                {
                    punktOdbioruZNotatki = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(PunktOdbioruZNotatki)));
                }
            }
        }

        #endregion
        #region Metody

        /// <summary>
        /// Reads the static NAZWA_PLIKU on each call instead of keeping a copy from construction,
        /// so the result follows any later change to that field.
        /// </summary>
        public string GetNazwaPliku() => NAZWA_PLIKU;
        #endregion

        #region Pola

        /// <summary>
        /// Backing fields for the properties above. Within this class, only the matching accessors
        /// and the constructor, through those accessors, touch them.
        /// </summary>
        private bool wylaczajWalidacjeAdresu;
        private string domyslnyKodUslugi;

        private bool dodajReferencjeAllegroDoRef1;
        private bool dodajSymbolPaczkiDoRef1;
        private bool dodajNumerKoncowyDoRef1;
        private bool dodajNickDoRef1;
        private bool dodajNumerAukcjiDoRef1;
        private bool dodajTytulAukcjiDoRef1;
        private bool dodajSymboleTowarowDoRef1;

        private bool dodajReferencjeAllegroDoRef2;
        private bool dodajSymbolPaczkiDoRef2;
        private bool dodajNumerKoncowyDoRef2;
        private bool dodajNickDoRef2;
        private bool dodajNumerAukcjiDoRef2;
        private bool dodajTytulAukcjiDoRef2;
        private bool dodajSymboleTowarowDoRef2;

        private bool dodajSymbolPaczkiDoOpisu;
        private bool dodajNumerKoncowyDoOpisu;
        private bool dodajNickDoOpisu;
        private bool dodajNumerAukcjiDoOpisu;
        private bool dodajTytulAukcjiDoOpisu;
        private bool dodajSymboleTowarowDoOpisu;

        private string stalyOpis;

        private bool wagaZSello;

        private bool wstawiajWageDomyslna;
        private decimal wagaDomyslna;

        private string domyslnyKodOpakowania;
        private int domyslnaDlugosc;
        private int domyslnaSzerokosc;
        private int domyslnaWysokosc;

        private bool ustawWartoscZSello;

        private bool ustawDomyslnaWartosc;
        private decimal domyslnaWartosc;
        private FormaZwrotuPobraniaUps domyslnaFormaPobrania;

        private bool zaznaczajZwrotDokumentow;
        private bool zaznaczajDoreczenieWSobote;
        private bool wlaczPowiadomienieAdlEmail;
        private bool wlaczPowiadomienieAdlTelefon;

        private string domyslnyKodKraju;
        private bool nieUstawiajPunktuOdbioru;
        private bool punktOdbioruZNotatki;

        /// <summary>
        /// Kept out of serialization so that attached handlers, and the objects they reference, are
        /// not written with the settings. After deserialization the field is null until something
        /// subscribes again.
        /// </summary>
        [NonSerialized]
        private PropertyChangedEventHandler propertyChangedEvent;
        #endregion

        #region Implementacje

        /// <summary>
        /// The custom accessors keep the handler list in the [NonSerialized] field above. Both use
        /// the same retry loop: build a combined or reduced delegate from a snapshot, then publish
        /// it only if the field still holds that snapshot.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                // Takes a snapshot of the current list. Delegates are immutable, so Combine builds
                // a new one and the snapshot stays valid for the comparison.
                PropertyChangedEventHandler handler = propertyChangedEvent;
                PropertyChangedEventHandler prev;
                do
                {
                    prev = handler;
                    PropertyChangedEventHandler newValue = (PropertyChangedEventHandler)Delegate.Combine(prev, value);
                    // CompareExchange writes newValue only when the field still equals prev, and
                    // it returns whatever it found there. Example: threads A and B both read null,
                    // and A publishes its handler first. B's call then returns A's handler instead
                    // of null, so B loops, combines onto A's handler and succeeds, and neither
                    // subscription is lost.
                    handler = Interlocked.CompareExchange(ref propertyChangedEvent, newValue, prev);
                }
                while (handler != prev);
            }
            remove
            {
                PropertyChangedEventHandler handler = propertyChangedEvent;
                PropertyChangedEventHandler prev;
                do
                {
                    prev = handler;
                    // Removing a handler that was never added returns prev unchanged, so the
                    // exchange succeeds at once and the list stays as it was. Removing the last
                    // handler yields null, which OnPropertyChanged treats as having no
                    // subscribers.
                    PropertyChangedEventHandler newValue = (PropertyChangedEventHandler)Delegate.Remove(prev, value);
                    handler = Interlocked.CompareExchange(ref propertyChangedEvent, newValue, prev);
                }
                while (handler != prev);
            }
        }

        /// <summary>
        /// Every setter in this class calls this after storing its field. Handlers run
        /// synchronously on the thread that called the setter, in subscription order.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The null-conditional reads the field once, so if another thread removes the last
            // handler between the check and the call, no NullReferenceException occurs. A handler
            // removed just after that read may still receive this one event.
            propertyChangedEvent?.Invoke(this, eventArgs);
        }

        #endregion
    }
}
