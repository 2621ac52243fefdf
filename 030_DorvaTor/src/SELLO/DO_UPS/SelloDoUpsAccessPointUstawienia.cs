/*
 * Holds a set of shipment defaults as one serializable object that raises change notifications:
 * service and packaging codes, three groups of reference and description flags, weight, value and
 * dimension defaults, delivery options and a country code. The constructor seeds a starting state,
 * and every other member except the event and GetNazwaPliku is a property over a private field.
 * Each setter compares the new value with the stored one. Only when they differ does it store the
 * value and raise PropertyChanged with the property's name. No setter validates input or checks it
 * against related settings, so keeping those consistent is left to whoever reads them.
 */
using DorvaTor.ModelSTD.PRZEWOZNIK.UPS;
using DorvaTor.Model.PRZEWOZNIK.UPS.ENUMS;
using System;
using System.ComponentModel;
using System.Linq;
using KodUslugiUps = DorvaTor.Model.PRZEWOZNIK.UPS.KodUslugiUps;

namespace DorvaTor.SELLO.DO_UPS
{
    /// <summary>
    /// Serializable covers every instance field, so all settings travel with the object; the
    /// PropertyChanged delegate is the only field excluded.
    /// </summary>
    [Serializable]
    public class SelloDoUpsAccessPointUstawienia : INotifyPropertyChanged, DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY.IUstawienieZapisywalneDoPliku
    {
        /// <summary>
        /// Shared by all instances and read back by GetNazwaPliku; because it is public, static and
        /// not readonly, it can be reassigned at run time.
        /// </summary>
        public static string NAZWA_PLIKU = "sello_ups_accesspoint_ustawienia.xml";

        /// <summary>
        /// Backing fields; those the constructor does not set keep the CLR defaults: false for
        /// flags, 0 for numbers, null for StalyOpis.
        /// </summary>
        private bool _wylaczajWalidacjeAdresu;
        private string _domyslnyKodUslugi;
        /// <summary>
        /// Ref1, Ref2 and Opis each get the same six flags, differing only in the suffix; all
        /// eighteen are independent, so any combination, including all off, can be stored.
        /// </summary>
        private bool _dodajSymbolPaczkiDoRef1;
        private bool _dodajNumerKoncowyDoRef1;
        private bool _dodajNickDoRef1;
        private bool _dodajNumerAukcjiDoRef1;
        private bool _dodajTytulAukcjiDoRef1;
        private bool _dodajSymboleTowarowDoRef1;
        private bool _dodajSymbolPaczkiDoRef2;
        private bool _dodajNumerKoncowyDoRef2;
        private bool _dodajNickDoRef2;
        private bool _dodajNumerAukcjiDoRef2;
        private bool _dodajTytulAukcjiDoRef2;
        private bool _dodajSymboleTowarowDoRef2;
        private bool _dodajSymbolPaczkiDoOpisu;
        private bool _dodajNumerKoncowyDoOpisu;
        private bool _dodajNickDoOpisu;
        private bool _dodajNumerAukcjiDoOpisu;
        private bool _dodajTytulAukcjiDoOpisu;
        private bool _dodajSymboleTowarowDoOpisu;
        private string _stalyOpis;
        private bool _wagaZSello;
        private bool _wstawiajWageDomyslna;
        private decimal _wagaDomyslna;
        private string _domyslnyKodOpakowania;
        private int _domyslnaDlugosc;
        private int _domyslnaSzerokosc;
        private int _domyslnaWysokosc;
        private bool _ustawWartoscZSello;
        private bool _ustawDomyslnaWartosc;
        private decimal _domyslnaWartosc;
        private FormaZwrotuPobraniaUps _domyslnaFormaPobrania;
        private bool _zaznaczajZwrotDokumentow;
        private bool _zaznaczajDoreczenieWSobote;
        private bool _wlaczPowiadomienieAdlEmail;
        private bool _wlaczPowiadomienieAdlTelefon;
        private string _domyslnyKodKraju;
        private bool _nieUstawiajPunktuOdbioru;
        private bool _punktOdbioruZNotatki;

        /// <summary>
        /// Assigns through the public setters rather than the fields; PropertyChanged has no
        /// subscribers yet, so NotifyPropertyChanged invokes nothing and only the stored values
        /// matter.
        /// </summary>
        public SelloDoUpsAccessPointUstawienia()
        {

            // If GetDostepneKodyAccessPoint yields nothing, FirstOrDefault gives null, ?.Kod stays
            // null and ?? substitutes an empty string; the same happens when the first entry's Kod
            // is null. The code is therefore never null right after construction, though the
            // setter may store null later.
            DomyslnyKodUslugi = KodUslugiUps.GetDostepneKodyAccessPoint().FirstOrDefault()?.Kod ?? String.Empty;
            // Of the eighteen Ref1/Ref2/Opis flags, only the four assigned here start true; the
            // rest stay false.
            DodajSymbolPaczkiDoRef1 = true;
            DodajNumerKoncowyDoRef2 = true;
            DodajSymbolPaczkiDoOpisu = true;
            DodajNickDoOpisu = true;
            // PunktOdbioruZNotatki starts true while NieUstawiajPunktuOdbioru stays false.
            // WagaZSello and UstawDomyslnaWartosc start true while WstawiajWageDomyslna and
            // UstawWartoscZSello stay false. Each of these pairs therefore begins with exactly one
            // flag on, but no setter keeps it that way.
            PunktOdbioruZNotatki = true;
            WagaZSello = true;
            UstawDomyslnaWartosc = true;
            // Same fallback as the service code: when no packaging codes are available,
            // DomyslnyKodOpakowania becomes an empty string, not null.
            DomyslnyKodOpakowania = KodyOpakowaniaUps.GetDostepneKody().FirstOrDefault()?.Kod ?? string.Empty;
            DomyslnaFormaPobrania = FormaZwrotuPobraniaUps.Check;
            DomyslnyKodKraju = "PL";
        }

        /// <summary>
        /// Pattern shared by every property: the early return keeps an assignment of the current
        /// value silent, so writing true over true raises no PropertyChanged and bound listeners
        /// see only real changes.
        /// </summary>
        public bool WylaczajWalidacjeAdresu
        {
            get => _wylaczajWalidacjeAdresu;
            set
            {
                if (_wylaczajWalidacjeAdresu == value)
                    return;
                _wylaczajWalidacjeAdresu = value;
                NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(WylaczajWalidacjeAdresu)));
            }
        }
        /// <summary>
        /// The constructor fills this from the first available code, but the setter accepts any
        /// string, including null or a code outside that list.
        /// </summary>
        public string DomyslnyKodUslugi
        {
            get => _domyslnyKodUslugi;
            set
            {
                // Ordinal comparison is case-sensitive and treats two nulls as equal: null to null
                // raises nothing, while null to empty string or "ab" to "AB" counts as a change.
                if (string.Equals(_domyslnyKodUslugi, value, StringComparison.Ordinal))
                    return;
                _domyslnyKodUslugi = value;
                NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnyKodUslugi)));
            }
        }

        public bool DodajSymbolPaczkiDoRef1
        {
            get => _dodajSymbolPaczkiDoRef1;
            set
            {
                if (_dodajSymbolPaczkiDoRef1 == value)
                    return;
                _dodajSymbolPaczkiDoRef1 = value;
                NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(DodajSymbolPaczkiDoRef1)));
            }
        }

        public bool DodajNumerKoncowyDoRef1
        {
            get => _dodajNumerKoncowyDoRef1;
            set
            {
                if (_dodajNumerKoncowyDoRef1 == value)
                    return;
                _dodajNumerKoncowyDoRef1 = value;
                NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(DodajNumerKoncowyDoRef1)));
            }
        }

        public bool DodajNickDoRef1
        {
            get => _dodajNickDoRef1;
            set
            {
                if (_dodajNickDoRef1 == value)
                    return;
                _dodajNickDoRef1 = value;
                NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(DodajNickDoRef1)));
            }
        }

        public bool DodajNumerAukcjiDoRef1
        {
            get => _dodajNumerAukcjiDoRef1;
            set
            {
                if (_dodajNumerAukcjiDoRef1 == value)
                    return;
                _dodajNumerAukcjiDoRef1 = value;
                NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(DodajNumerAukcjiDoRef1)));
            }
        }

        public bool DodajTytulAukcjiDoRef1
        {
            get => _dodajTytulAukcjiDoRef1;
            set
            {
                if (_dodajTytulAukcjiDoRef1 == value)
                    return;
                _dodajTytulAukcjiDoRef1 = value;
                NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(DodajTytulAukcjiDoRef1)));
            }
        }

        public bool DodajSymboleTowarowDoRef1
        {
            get => _dodajSymboleTowarowDoRef1;
            set
            {
                if (_dodajSymboleTowarowDoRef1 == value)
                    return;
                _dodajSymboleTowarowDoRef1 = value;
                NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(DodajSymboleTowarowDoRef1)));
            }
        }

        public bool DodajSymbolPaczkiDoRef2
        {
            get => _dodajSymbolPaczkiDoRef2;
            set
            {
                if (_dodajSymbolPaczkiDoRef2 == value)
                    return;
                _dodajSymbolPaczkiDoRef2 = value;
                NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(DodajSymbolPaczkiDoRef2)));
            }
        }

        public bool DodajNumerKoncowyDoRef2
        {
            get => _dodajNumerKoncowyDoRef2;
            set
            {
                if (_dodajNumerKoncowyDoRef2 == value)
                    return;
                _dodajNumerKoncowyDoRef2 = value;
                NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(DodajNumerKoncowyDoRef2)));
            }
        }

        public bool DodajNickDoRef2
        {
            get => _dodajNickDoRef2;
            set
            {
                if (_dodajNickDoRef2 == value)
                    return;
                _dodajNickDoRef2 = value;
                NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(DodajNickDoRef2)));
            }
        }

        public bool DodajNumerAukcjiDoRef2
        {
            get => _dodajNumerAukcjiDoRef2;
            set
            {
                if (_dodajNumerAukcjiDoRef2 == value)
                    return;
                _dodajNumerAukcjiDoRef2 = value;
                NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(DodajNumerAukcjiDoRef2)));
            }
        }

        public bool DodajTytulAukcjiDoRef2
        {
            get => _dodajTytulAukcjiDoRef2;
            set
            {
                if (_dodajTytulAukcjiDoRef2 == value)
                    return;
                _dodajTytulAukcjiDoRef2 = value;
                NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(DodajTytulAukcjiDoRef2)));
            }
        }

        public bool DodajSymboleTowarowDoRef2
        {
            get => _dodajSymboleTowarowDoRef2;
            set
            {
                if (_dodajSymboleTowarowDoRef2 == value)
                    return;
                _dodajSymboleTowarowDoRef2 = value;
                NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(DodajSymboleTowarowDoRef2)));
            }
        }

        public bool DodajSymbolPaczkiDoOpisu
        {
            get => _dodajSymbolPaczkiDoOpisu;
            set
            {
                if (_dodajSymbolPaczkiDoOpisu == value)
                    return;
                _dodajSymbolPaczkiDoOpisu = value;
                NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(DodajSymbolPaczkiDoOpisu)));
            }
        }

        public bool DodajNumerKoncowyDoOpisu
        {
            get => _dodajNumerKoncowyDoOpisu;
            set
            {
                if (_dodajNumerKoncowyDoOpisu == value)
                    return;
                _dodajNumerKoncowyDoOpisu = value;
                NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(DodajNumerKoncowyDoOpisu)));
            }
        }

        public bool DodajNickDoOpisu
        {
            get => _dodajNickDoOpisu;
            set
            {
                if (_dodajNickDoOpisu == value)
                    return;
                _dodajNickDoOpisu = value;
                NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(DodajNickDoOpisu)));
            }
        }

        public bool DodajNumerAukcjiDoOpisu
        {
            get => _dodajNumerAukcjiDoOpisu;
            set
            {
                if (_dodajNumerAukcjiDoOpisu == value)
                    return;
                _dodajNumerAukcjiDoOpisu = value;
                NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(DodajNumerAukcjiDoOpisu)));
            }
        }

        public bool DodajTytulAukcjiDoOpisu
        {
            get => _dodajTytulAukcjiDoOpisu;
            set
            {
                if (_dodajTytulAukcjiDoOpisu == value)
                    return;
                _dodajTytulAukcjiDoOpisu = value;
                NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(DodajTytulAukcjiDoOpisu)));
            }
        }

        public bool DodajSymboleTowarowDoOpisu
        {
            get => _dodajSymboleTowarowDoOpisu;
            set
            {
                if (_dodajSymboleTowarowDoOpisu == value)
                    return;
                _dodajSymboleTowarowDoOpisu = value;
                NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(DodajSymboleTowarowDoOpisu)));
            }
        }

        /// <summary>
        /// The constructor never assigns this, so it starts null; readers must handle null as well
        /// as empty text.
        /// </summary>
        public string StalyOpis
        {
            get => _stalyOpis;
            set
            {
                if (string.Equals(_stalyOpis, value, StringComparison.Ordinal))
                    return;
                _stalyOpis = value;
                NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(StalyOpis)));
            }
        }

        /// <summary>
        /// WagaZSello, WstawiajWageDomyslna and WagaDomyslna are stored independently. Setting
        /// WagaDomyslna does not switch WstawiajWageDomyslna on, and both flags may be true at
        /// once.
        /// </summary>
        public bool WagaZSello
        {
            get => _wagaZSello;
            set
            {
                if (_wagaZSello == value)
                    return;
                _wagaZSello = value;
                NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(WagaZSello)));
            }
        }

        public bool WstawiajWageDomyslna
        {
            get => _wstawiajWageDomyslna;
            set
            {
                if (_wstawiajWageDomyslna == value)
                    return;
                _wstawiajWageDomyslna = value;
                NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(WstawiajWageDomyslna)));
            }
        }

        public decimal WagaDomyslna
        {
            get => _wagaDomyslna;
            set
            {
                // decimal.Equals compares numeric value, not scale. With 1.0 stored, assigning
                // 1.00 returns early, so no event is raised and the field keeps 1.0 with its
                // original scale.
                if (decimal.Equals(_wagaDomyslna, value))
                    return;
                _wagaDomyslna = value;
                NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(WagaDomyslna)));
            }
        }

        public string DomyslnyKodOpakowania
        {
            get => _domyslnyKodOpakowania;
            set
            {
                if (string.Equals(_domyslnyKodOpakowania, value, StringComparison.Ordinal))
                    return;
                _domyslnyKodOpakowania = value;
                NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnyKodOpakowania)));
            }
        }

        /// <summary>
        /// The dimensions start at 0, and the setters accept any int, including 0 or negatives;
        /// only an actual change raises PropertyChanged.
        /// </summary>
        public int DomyslnaDlugosc
        {
            get => _domyslnaDlugosc;
            set
            {
                if (_domyslnaDlugosc == value)
                    return;
                _domyslnaDlugosc = value;
                NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnaDlugosc)));
            }
        }

        public int DomyslnaSzerokosc
        {
            get => _domyslnaSzerokosc;
            set
            {
                if (_domyslnaSzerokosc == value)
                    return;
                _domyslnaSzerokosc = value;
                NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnaSzerokosc)));
            }
        }

        public int DomyslnaWysokosc
        {
            get => _domyslnaWysokosc;
            set
            {
                if (_domyslnaWysokosc == value)
                    return;
                _domyslnaWysokosc = value;
                NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnaWysokosc)));
            }
        }

        public bool UstawWartoscZSello
        {
            get => _ustawWartoscZSello;
            set
            {
                if (_ustawWartoscZSello == value)
                    return;
                _ustawWartoscZSello = value;
                NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(UstawWartoscZSello)));
            }
        }

        /// <summary>
        /// UstawWartoscZSello, UstawDomyslnaWartosc and DomyslnaWartosc are not tied together
        /// either. The constructor turns UstawDomyslnaWartosc on but leaves DomyslnaWartosc at 0.
        /// </summary>
        public bool UstawDomyslnaWartosc
        {
            get => _ustawDomyslnaWartosc;
            set
            {
                if (_ustawDomyslnaWartosc == value)
                    return;
                _ustawDomyslnaWartosc = value;
                NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(UstawDomyslnaWartosc)));
            }
        }

        public decimal DomyslnaWartosc
        {
            get => _domyslnaWartosc;
            set
            {
                if (decimal.Equals(_domyslnaWartosc, value))
                    return;
                _domyslnaWartosc = value;
                NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnaWartosc)));
            }
        }

        public FormaZwrotuPobraniaUps DomyslnaFormaPobrania
        {
            get => _domyslnaFormaPobrania;
            set
            {
                // Plain enum equality, so any value of the enum type is stored, including a
                // numeric cast that names no defined member.
                if (_domyslnaFormaPobrania == value)
                    return;
                _domyslnaFormaPobrania = value;
                NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnaFormaPobrania)));
            }
        }

        /// <summary>
        /// This flag and the three below start false and are independent of each other and of every
        /// other setting.
        /// </summary>
        public bool ZaznaczajZwrotDokumentow
        {
            get => _zaznaczajZwrotDokumentow;
            set
            {
                if (_zaznaczajZwrotDokumentow == value)
                    return;
                _zaznaczajZwrotDokumentow = value;
                NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(ZaznaczajZwrotDokumentow)));
            }
        }

        public bool ZaznaczajDoreczenieWSobote
        {
            get => _zaznaczajDoreczenieWSobote;
            set
            {
                if (_zaznaczajDoreczenieWSobote == value)
                    return;
                _zaznaczajDoreczenieWSobote = value;
                NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(ZaznaczajDoreczenieWSobote)));
            }
        }

        public bool WlaczPowiadomienieAdlEmail
        {
            get => _wlaczPowiadomienieAdlEmail;
            set
            {
                if (_wlaczPowiadomienieAdlEmail == value)
                    return;
                _wlaczPowiadomienieAdlEmail = value;
                NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(WlaczPowiadomienieAdlEmail)));
            }
        }

        public bool WlaczPowiadomienieAdlTelefon
        {
            get => _wlaczPowiadomienieAdlTelefon;
            set
            {
                if (_wlaczPowiadomienieAdlTelefon == value)
                    return;
                _wlaczPowiadomienieAdlTelefon = value;
                NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(WlaczPowiadomienieAdlTelefon)));
            }
        }

        public string DomyslnyKodKraju
        {
            get => _domyslnyKodKraju;
            set
            {
                // Stored as given, without normalisation; with "PL" stored, assigning "pl" counts
                // as a change and replaces it.
                if (string.Equals(_domyslnyKodKraju, value, StringComparison.Ordinal))
                    return;
                _domyslnyKodKraju = value;
                NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnyKodKraju)));
            }
        }
        /// <summary>
        /// Independent of PunktOdbioruZNotatki; nothing stops both being true, so code reading them
        /// decides which takes effect.
        /// </summary>
        public bool NieUstawiajPunktuOdbioru
        {
            get => _nieUstawiajPunktuOdbioru;
            set
            {
                if (_nieUstawiajPunktuOdbioru == value)
                    return;
                _nieUstawiajPunktuOdbioru = value;
                NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(NieUstawiajPunktuOdbioru)));
            }
        }
        public bool PunktOdbioruZNotatki
        {
            get => _punktOdbioruZNotatki;
            set
            {
                if (_punktOdbioruZNotatki == value)
                    return;
                _punktOdbioruZNotatki = value;
                NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(PunktOdbioruZNotatki)));
            }
        }

        /// <summary>
        /// The field: target puts NonSerialized on the compiler-created delegate field, keeping
        /// subscribers out of runtime serialization so they need not be serializable. After such
        /// deserialization the event starts with no subscribers until they attach again.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Protected, so derived classes can raise notifications too; the null-conditional call
        /// does nothing when no handler is attached.
        /// </summary>
        protected void NotifyPropertyChanged(PropertyChangedEventArgs eventArgs) => PropertyChanged?.Invoke(this, eventArgs);

        /// <summary>
        /// Returns the shared static name rather than per-instance state, so every instance reports
        /// the same file.
        /// </summary>
        public string GetNazwaPliku()
        {
            return NAZWA_PLIKU;
        }
    }
}
