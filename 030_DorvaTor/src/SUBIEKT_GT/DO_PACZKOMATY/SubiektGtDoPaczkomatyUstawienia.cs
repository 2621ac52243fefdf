/*
 * Holds a set of shipment settings and saves them as an XML file. The settings cover the default
 * parcel type, insurance, the content description, where a locker symbol is read from, weight
 * ranges, the currency, and conditional flags. Each setter compares the new value with the stored
 * one. Only when they differ does it store the value and raise PropertyChanged with an args object
 * taken from ArgumentyZmian, so listeners hear only about real changes. The constructor fills in
 * defaults, so a newly built instance starts with non-null lists and condition objects. Odczytaj
 * loads the file named by NAZWA_PLIKU from the settings location, and Zapisz writes the instance
 * back to the same file and location.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX.ENUMS;
using DorvaTor.Model.PRZEWOZNIK.PACZKOKMATY;
using DorvaTor.Model.PRZEWOZNIK.PACZKOKMATY.ENUMS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.MODEL;

namespace DorvaTor.SUBIEKT_GT.DO_PACZKOMATY
{
    /// <summary>
    /// Marked serializable so the whole object can be persisted. The event's backing field is
    /// excluded further down, so subscribers are never stored along with the settings.
    /// </summary>
    [Serializable()]
    public class SubiektGtDoPaczkomatyUstawienia : INotifyPropertyChanged
    {
        /// <summary>
        /// Odczytaj, Zapisz and GetNazwaPliku all read this one static value. Reassigning it
        /// changes, for every instance at once, which file is loaded and saved.
        /// </summary>
        public static string NAZWA_PLIKU = "subiekt_gt_paczkomaty_ustawienia.xml";

        /// <summary>
        /// Backing fields are touched directly only inside their own property accessors. The
        /// constructor assigns through the properties.
        /// </summary>
        private bool _AutoLabels;
        private bool _WstawiajDomyslnyTypPaczki;
        private TypPaczkiPaczkomat _TypPaczki;
        private bool _TypPaczkiWpisywanyPrzezOperatora;
        private bool _UbezpieczenieZWartosci;
        private decimal _StalaKwotaUbezpieczenia;
        private bool _UbezpieczenieStale;
        private string _StalyOpisZawartosci;
        private bool _DodajNumerDoOpisu;
        private bool _DodajNumerDokumentuZrodlowego;
        private bool _DodajNumerDokumentuFinalnego;
        private bool _DodajNumerOryginalu;
        private bool _CzySymbolPaczkomatuZOpisu;
        private string _RegexDoPobraniaSymboluZUwagDokumentu;
        private bool _CzySymbolPaczkomatuZNazwy;
        private string _WartoscDoUsunieciaZNazwy;
        private bool _CzySymbolPaczkomatuZPolaWlasnego;
        /// <summary>
        /// The list and settings-object fields are compared by reference in their setters. Adding
        /// or removing items in a list therefore raises no change notification; only assigning a
        /// different list does.
        /// </summary>
        private List<PoleWlasneSubiektGT> _PolaWlasneDoSymboluPaczkomatu;
        private string _RegexDoPobraniaSymboluZPolaWlasnego;
        private UstawienaiRozpoznaniaTypuPaczkiPaczkomatu _RozpoznanieTypuPaczki;
        private bool _TypZWagi;
        private List<ZakresWagDlaGabarytu> _TypZWagiZakresy;
        private string _DomyslnaWaluta;
        private bool _WstawiajZawartoscPolaWlasnegoDoOpisu;
        private List<PoleWlasneSubiektGT> _PolaWlasneWstawianeDoOpisu;
        private BoolWarunkowySubiektGtUstawienia _WstawAdresGlownyGdy;
        private SposobNadaniaPrzesylki _DomyslnySposobNadaniaPrzesylki;
        private BoolWarunkowySubiektGtUstawienia _UstawWeekendGdy;
        private bool _UstawWeekend;

        /// <summary>
        /// Fields not assigned here keep the language defaults: false for the flags, 0 for
        /// StalaKwotaUbezpieczenia, null for the strings, and the enum's default for
        /// DomyslnySposobNadaniaPrzesylki. PropertyChanged has no subscribers yet, so the
        /// notifications raised by these assignments reach nobody.
        /// </summary>
        public SubiektGtDoPaczkomatyUstawienia()
        {
            AutoLabels = true;
            // The setter raises a notification only if A differs from the enum's default value.
            // Either way the stored type after construction is A.
            TypPaczki = TypPaczkiPaczkomat.A;
            DodajNumerDoOpisu = true;
            // Both custom-field lists and the weight-range list start empty rather than null. Code
            // that enumerates them on a fresh instance can do so without a null check.
            PolaWlasneDoSymboluPaczkomatu = new List<PoleWlasneSubiektGT>();
            RozpoznanieTypuPaczki = new UstawienaiRozpoznaniaTypuPaczkiPaczkomatu();
            // The currency is a plain string with no validation. Any text, including null, can be
            // assigned later, and each distinct value raises a notification.
            DomyslnaWaluta = "PLN";
            PolaWlasneWstawianeDoOpisu = new List<PoleWlasneSubiektGT>();
            TypZWagiZakresy = new List<ZakresWagDlaGabarytu>();
            WstawAdresGlownyGdy = new BoolWarunkowySubiektGtUstawienia();
            UstawWeekendGdy = new BoolWarunkowySubiektGtUstawienia();
        }

        /// <summary>
        /// Every scalar property below follows the same pattern: compare, assign, notify. Assigning
        /// the value already held does nothing and raises no event.
        /// </summary>
        public bool AutoLabels
        {
            get { return _AutoLabels; }
            set
            {
                if (_AutoLabels != value)
                {
                    _AutoLabels = value;
                    OnUstawieniePropertyChanged(ArgumentyZmian.AutoLabels);
                }
            }
        }

        public bool WstawiajDomyslnyTypPaczki
        {
            get { return _WstawiajDomyslnyTypPaczki; }
            set
            {
                if (_WstawiajDomyslnyTypPaczki != value)
                {
                    _WstawiajDomyslnyTypPaczki = value;
                    OnUstawieniePropertyChanged(ArgumentyZmian.WstawiajDomyslnyTypPaczki);
                }
            }
        }

        public TypPaczkiPaczkomat TypPaczki
        {
            get { return _TypPaczki; }
            set
            {
                if (_TypPaczki != value)
                {
                    _TypPaczki = value;
                    OnUstawieniePropertyChanged(ArgumentyZmian.TypPaczki);
                }
            }
        }

        public bool TypPaczkiWpisywanyPrzezOperatora
        {
            get { return _TypPaczkiWpisywanyPrzezOperatora; }
            set
            {
                if (_TypPaczkiWpisywanyPrzezOperatora != value)
                {
                    _TypPaczkiWpisywanyPrzezOperatora = value;
                    OnUstawieniePropertyChanged(ArgumentyZmian.TypPaczkiWpisywanyPrzezOperatora);
                }
            }
        }

        public bool UbezpieczenieZWartosci
        {
            get { return _UbezpieczenieZWartosci; }
            set
            {
                if (_UbezpieczenieZWartosci != value)
                {
                    _UbezpieczenieZWartosci = value;
                    OnUstawieniePropertyChanged(ArgumentyZmian.UbezpieczenieZWartosci);
                }
            }
        }

        /// <summary>
        /// Decimal equality compares numeric value, not scale. Setting 10.0m when 10m is stored
        /// counts as equal, so no event is raised and the stored scale stays as it was.
        /// </summary>
        public decimal StalaKwotaUbezpieczenia
        {
            get { return _StalaKwotaUbezpieczenia; }
            set
            {
                if (_StalaKwotaUbezpieczenia != value)
                {
                    _StalaKwotaUbezpieczenia = value;
                    OnUstawieniePropertyChanged(ArgumentyZmian.StalaKwotaUbezpieczenia);
                }
            }
        }

        public bool UbezpieczenieStale
        {
            get { return _UbezpieczenieStale; }
            set
            {
                if (_UbezpieczenieStale != value)
                {
                    _UbezpieczenieStale = value;
                    OnUstawieniePropertyChanged(ArgumentyZmian.UbezpieczenieStale);
                }
            }
        }

        /// <summary>
        /// String inequality here compares contents ordinally. Changing null to an empty string
        /// counts as a change and raises a notification, while assigning an equal string built
        /// elsewhere does not.
        /// </summary>
        public string StalyOpisZawartosci
        {
            get { return _StalyOpisZawartosci; }
            set
            {
                if (_StalyOpisZawartosci != value)
                {
                    _StalyOpisZawartosci = value;
                    OnUstawieniePropertyChanged(ArgumentyZmian.StalyOpisZawartosci);
                }
            }
        }

        public bool DodajNumerDoOpisu
        {
            get { return _DodajNumerDoOpisu; }
            set
            {
                if (_DodajNumerDoOpisu != value)
                {
                    _DodajNumerDoOpisu = value;
                    OnUstawieniePropertyChanged(ArgumentyZmian.DodajNumerDoOpisu);
                }
            }
        }

        public bool DodajNumerDokumentuZrodlowego
        {
            get { return _DodajNumerDokumentuZrodlowego; }
            set
            {
                if (_DodajNumerDokumentuZrodlowego != value)
                {
                    _DodajNumerDokumentuZrodlowego = value;
                    OnUstawieniePropertyChanged(ArgumentyZmian.DodajNumerDokumentuZrodlowego);
                }
            }
        }

        public bool DodajNumerDokumentuFinalnego
        {
            get { return _DodajNumerDokumentuFinalnego; }
            set
            {
                if (_DodajNumerDokumentuFinalnego != value)
                {
                    _DodajNumerDokumentuFinalnego = value;
                    OnUstawieniePropertyChanged(ArgumentyZmian.DodajNumerDokumentuFinalnego);
                }
            }
        }

        public bool DodajNumerOryginalu
        {
            get { return _DodajNumerOryginalu; }
            set
            {
                if (_DodajNumerOryginalu != value)
                {
                    _DodajNumerOryginalu = value;
                    OnUstawieniePropertyChanged(ArgumentyZmian.DodajNumerOryginalu);
                }
            }
        }

        public bool CzySymbolPaczkomatuZOpisu
        {
            get { return _CzySymbolPaczkomatuZOpisu; }
            set
            {
                if (_CzySymbolPaczkomatuZOpisu != value)
                {
                    _CzySymbolPaczkomatuZOpisu = value;
                    OnUstawieniePropertyChanged(ArgumentyZmian.CzySymbolPaczkomatuZOpisu);
                }
            }
        }

        public string RegexDoPobraniaSymboluZUwagDokumentu
        {
            get { return _RegexDoPobraniaSymboluZUwagDokumentu; }
            set
            {
                if (_RegexDoPobraniaSymboluZUwagDokumentu != value)
                {
                    _RegexDoPobraniaSymboluZUwagDokumentu = value;
                    OnUstawieniePropertyChanged(ArgumentyZmian.RegexDoPobraniaSymboluZUwagDokumentu);
                }
            }
        }

        public bool CzySymbolPaczkomatuZNazwy
        {
            get { return _CzySymbolPaczkomatuZNazwy; }
            set
            {
                if (_CzySymbolPaczkomatuZNazwy != value)
                {
                    _CzySymbolPaczkomatuZNazwy = value;
                    OnUstawieniePropertyChanged(ArgumentyZmian.CzySymbolPaczkomatuZNazwy);
                }
            }
        }

        public string WartoscDoUsunieciaZNazwy
        {
            get { return _WartoscDoUsunieciaZNazwy; }
            set
            {
                if (_WartoscDoUsunieciaZNazwy != value)
                {
                    _WartoscDoUsunieciaZNazwy = value;
                    OnUstawieniePropertyChanged(ArgumentyZmian.WartoscDoUsunieciaZNazwy);
                }
            }
        }

        public bool CzySymbolPaczkomatuZPolaWlasnego
        {
            get { return _CzySymbolPaczkomatuZPolaWlasnego; }
            set
            {
                if (_CzySymbolPaczkomatuZPolaWlasnego != value)
                {
                    _CzySymbolPaczkomatuZPolaWlasnego = value;
                    OnUstawieniePropertyChanged(ArgumentyZmian.CzySymbolPaczkomatuZPolaWlasnego);
                }
            }
        }

        /// <summary>
        /// Static object.Equals returns true for two nulls or the same reference. Otherwise it
        /// calls the instance Equals, which for List&lt;T&gt; is reference equality. A new list
        /// holding the same items is therefore treated as a change.
        /// </summary>
        public List<PoleWlasneSubiektGT> PolaWlasneDoSymboluPaczkomatu
        {
            get { return _PolaWlasneDoSymboluPaczkomatu; }
            set
            {
                if (!Equals(_PolaWlasneDoSymboluPaczkomatu, value))
                {
                    _PolaWlasneDoSymboluPaczkomatu = value;
                    OnUstawieniePropertyChanged(ArgumentyZmian.PolaWlasneDoSymboluPaczkomatu);
                }
            }
        }

        public string RegexDoPobraniaSymboluZPolaWlasnego
        {
            get { return _RegexDoPobraniaSymboluZPolaWlasnego; }
            set
            {
                if (_RegexDoPobraniaSymboluZPolaWlasnego != value)
                {
                    _RegexDoPobraniaSymboluZPolaWlasnego = value;
                    OnUstawieniePropertyChanged(ArgumentyZmian.RegexDoPobraniaSymboluZPolaWlasnego);
                }
            }
        }

        /// <summary>
        /// Equality here depends on object.Equals. If UstawienaiRozpoznaniaTypuPaczkiPaczkomatu
        /// overrides Equals, an equal but separate instance is ignored. Otherwise any different
        /// instance triggers a notification. Changes made inside the current instance raise nothing
        /// from this class.
        /// </summary>
        public UstawienaiRozpoznaniaTypuPaczkiPaczkomatu RozpoznanieTypuPaczki
        {
            get { return _RozpoznanieTypuPaczki; }
            set
            {
                if (!Equals(_RozpoznanieTypuPaczki, value))
                {
                    _RozpoznanieTypuPaczki = value;
                    OnUstawieniePropertyChanged(ArgumentyZmian.RozpoznanieTypuPaczki);
                }
            }
        }

        public bool TypZWagi
        {
            get { return _TypZWagi; }
            set
            {
                if (_TypZWagi != value)
                {
                    _TypZWagi = value;
                    OnUstawieniePropertyChanged(ArgumentyZmian.TypZWagi);
                }
            }
        }

        /// <summary>
        /// The weight ranges are stored as given: their order, overlaps and gaps are not checked
        /// here. Only replacing the whole list raises a notification.
        /// </summary>
        public List<ZakresWagDlaGabarytu> TypZWagiZakresy
        {
            get { return _TypZWagiZakresy; }
            set
            {
                if (!Equals(_TypZWagiZakresy, value))
                {
                    _TypZWagiZakresy = value;
                    OnUstawieniePropertyChanged(ArgumentyZmian.TypZWagiZakresy);
                }
            }
        }

        /// <summary>
        /// Defaults to "PLN" from the constructor. A deserialized file can replace it with whatever
        /// value it contains.
        /// </summary>
        public string DomyslnaWaluta
        {
            get { return _DomyslnaWaluta; }
            set
            {
                if (_DomyslnaWaluta != value)
                {
                    _DomyslnaWaluta = value;
                    OnUstawieniePropertyChanged(ArgumentyZmian.DomyslnaWaluta);
                }
            }
        }

        public bool WstawiajZawartoscPolaWlasnegoDoOpisu
        {
            get { return _WstawiajZawartoscPolaWlasnegoDoOpisu; }
            set
            {
                if (_WstawiajZawartoscPolaWlasnegoDoOpisu != value)
                {
                    _WstawiajZawartoscPolaWlasnegoDoOpisu = value;
                    OnUstawieniePropertyChanged(ArgumentyZmian.WstawiajZawartoscPolaWlasnegoDoOpisu);
                }
            }
        }

        public List<PoleWlasneSubiektGT> PolaWlasneWstawianeDoOpisu
        {
            get { return _PolaWlasneWstawianeDoOpisu; }
            set
            {
                if (!Equals(_PolaWlasneWstawianeDoOpisu, value))
                {
                    _PolaWlasneWstawianeDoOpisu = value;
                    OnUstawieniePropertyChanged(ArgumentyZmian.PolaWlasneWstawianeDoOpisu);
                }
            }
        }

        /// <summary>
        /// A conditional settings object, compared the same way as RozpoznanieTypuPaczki. Edits to
        /// its inner state are not reported through this class's PropertyChanged.
        /// </summary>
        public BoolWarunkowySubiektGtUstawienia WstawAdresGlownyGdy
        {
            get { return _WstawAdresGlownyGdy; }
            set
            {
                if (!Equals(_WstawAdresGlownyGdy, value))
                {
                    _WstawAdresGlownyGdy = value;
                    OnUstawieniePropertyChanged(ArgumentyZmian.WstawAdresGlownyGdy);
                }
            }
        }

        /// <summary>
        /// An enum compared by value, so notifications fire only when a different member is
        /// assigned. It is not set in the constructor, so it starts at the enum's default member.
        /// </summary>
        public SposobNadaniaPrzesylki DomyslnySposobNadaniaPrzesylki
        {
            get { return _DomyslnySposobNadaniaPrzesylki; }
            set
            {
                if (_DomyslnySposobNadaniaPrzesylki != value)
                {
                    _DomyslnySposobNadaniaPrzesylki = value;
                    OnUstawieniePropertyChanged(ArgumentyZmian.DomyslnySposobNadaniaPrzesylki);
                }
            }
        }

        /// <summary>
        /// A condition object that sits beside the plain UstawWeekend flag below. This class does
        /// not tie the two together; each is stored and notified on its own.
        /// </summary>
        public BoolWarunkowySubiektGtUstawienia UstawWeekendGdy
        {
            get { return _UstawWeekendGdy; }
            set
            {
                if (!Equals(_UstawWeekendGdy, value))
                {
                    _UstawWeekendGdy = value;
                    OnUstawieniePropertyChanged(ArgumentyZmian.UstawWeekendGdy);
                }
            }
        }

        /// <summary>
        /// A plain flag, separate from UstawWeekendGdy. Both can be set independently, and each
        /// raises its own notification when it changes.
        /// </summary>
        public bool UstawWeekend
        {
            get { return _UstawWeekend; }
            set
            {
                if (_UstawWeekend != value)
                {
                    _UstawWeekend = value;
                    OnUstawieniePropertyChanged(ArgumentyZmian.UstawWeekend);
                }
            }
        }

        /// <summary>
        /// Marked Obsolete, so each call produces a compiler warning pointing callers to the
        /// interface-based reading. If deserialization returns null, the caller gets a fresh
        /// instance with constructor defaults instead of null. The loaded object has no
        /// PropertyChanged subscribers, so listeners must attach again.
        /// </summary>
        [Obsolete("Użyj odczytywanie z interfejsu")]
        public static SubiektGtDoPaczkomatyUstawienia Odczytaj() =>
            Serializacja.DeSerializeObject<SubiektGtDoPaczkomatyUstawienia>(NAZWA_PLIKU, MiejsceZapisu.Ustawienia) ?? new SubiektGtDoPaczkomatyUstawienia();

        /// <summary>
        /// Writes this instance to the same file name and location that Odczytaj reads, so a save
        /// followed by a read returns these values. PropertyChanged subscribers are not written.
        /// </summary>
        public void Zapisz() => Serializacja.SerializeObject(this, NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
        /// <summary>
        /// Returns the current static file name rather than a per-instance value. Every instance
        /// reports the same name.
        /// </summary>
        public string GetNazwaPliku() => NAZWA_PLIKU;

        /// <summary>
        /// The attribute targets the event's backing field. Serializing the settings then does not
        /// try to serialize the objects that subscribed to changes.
        /// </summary>
        [field: NonSerialized()]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The null-conditional call makes raising an event with no subscribers a no-op. The sender
        /// is always this instance, and the args object comes straight from the calling setter.
        /// </summary>
        protected void OnUstawieniePropertyChanged(PropertyChangedEventArgs eventArgs) => PropertyChanged?.Invoke(this, eventArgs);
    }
}
