/*
 * Holds one set of options as a single [Serializable] object: many boolean switches, lists of
 * PoleWlasneSubiektNexo and PoleWlasne2Nexo entries, a list of strings, two regex strings, a
 * MetodaEksportuEnum value and three nested settings objects. Every property wraps a private field
 * with a setter that compares the new value with the stored one and returns early when they match.
 * Otherwise the setter stores the value and passes its nameof name through the private OnChanged
 * overload to the protected one, which raises PropertyChanged. The constructor fills in defaults,
 * and no member reads or adjusts another. Related flags, such as WystawListZwrotny and
 * NieWystawiajListowZwrotnych, are therefore not kept consistent by this class.
 */
using DorvaTor.Model.SubiektNexo.POLA;
using DorvaTor.Model.SubiektNexo.ZAPISYWANIE;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization.Formatters.Binary;

namespace DorvaTor.SUBIEKT_NEXO.MODEL
{
    /// <summary>
    /// [Serializable] lets the runtime binary serializer write every instance field, including the
    /// lists and nested settings objects. The types of those fields must also be serializable
    /// whenever they hold a value, or writing the object fails.
    /// </summary>
    [Serializable()]
    public class UstawieniaPoEksporcieSubiektNexo : INotifyPropertyChanged
    {
        /// <summary>
        /// Defaults are assigned through the properties, so each assignment passes through
        /// OnChanged, but no listener can be attached yet, so nobody is notified. Binary
        /// deserialization does not run this constructor, so a restored object keeps its stored
        /// values rather than these defaults.
        /// </summary>
        public UstawieniaPoEksporcieSubiektNexo()
        {
            // Only this flag and NieWstawiajNrDoAllegro start true; every other bool property
            // keeps the default false.
            this.NieWystawiajListowZwrotnych = true;
            // Five of the seven list properties are created empty here.
            // WystawListZwrotnyTylkoDlaWybranychWartosciZPolaPola and
            // WystawListZwrotnyTylkoDlaWybranychWartosciZPolaWartosci are not, so they are null on
            // a new object.
            this.WystawListZwrotnyTylkoDlaWybranychWartosciZPola2Pola = new List<PoleWlasne2Nexo>();
            this.NieWstawiajNrDoAllegro = true;
            this.AllegroIdSprzedajacegoZPolaWlasnegoPola = new List<PoleWlasneSubiektNexo>();
            this.AllegroIdSprzedajacegoZPolaWlasnego2Pola = new List<PoleWlasne2Nexo>();
            this.AllegroIdTransakcjiZPolaWlasnegoPola = new List<PoleWlasneSubiektNexo>();
            this.AllegroIdTransakcjiZPolaWlasnego2Pola = new List<PoleWlasne2Nexo>();
            // The three nested settings objects are non-null on a new object, but their setters
            // accept null, so a later assignment can still clear them.
            this.ZaawansowanyzapisWPolach = new ZapisywaneInformacjeUstawienia();
            this.ZaawansowanyzapisWPolach2 = new ZapisywaneInformacjeUstawienia2();
            this.ZapisEtykiety = new UstawieniaZapisuEtykietSubiektNexo();
        }



        /// <summary>
        /// Nr_Lp do Uwag.
        /// </summary>
        private bool _ZapiszNrLpWUwagach;
        /// <summary>
        /// Stored independently of the three ZapisNrDoUwagPokaz flags below; none of these setters
        /// reads or changes the others, so those flags keep their values even while this one is
        /// false.
        /// </summary>
        public bool ZapiszNrLpWUwagach
        {
            get { return _ZapiszNrLpWUwagach; }
            set
            {
                // Returning before OnChanged on an equal value means listeners hear only real
                // changes. For example, setting true twice in a row raises the event once.
                if (_ZapiszNrLpWUwagach == value) return;
                _ZapiszNrLpWUwagach = value;
                OnChanged(nameof(ZapiszNrLpWUwagach));
            }
        }

        /// <summary>
        /// One of three separate switches, together with ZapisNrDoUwagPokazGodzine and
        /// ZapisNrDoUwagPokazMetode; all three start false, and each reports only its own name.
        /// </summary>
        private bool _ZapisNrDoUwagPokazDate;
        public bool ZapisNrDoUwagPokazDate
        {
            get { return _ZapisNrDoUwagPokazDate; }
            set
            {
                if (_ZapisNrDoUwagPokazDate == value) return;
                _ZapisNrDoUwagPokazDate = value;
                OnChanged(nameof(ZapisNrDoUwagPokazDate));
            }
        }

        private bool _ZapisNrDoUwagPokazGodzine;
        public bool ZapisNrDoUwagPokazGodzine
        {
            get { return _ZapisNrDoUwagPokazGodzine; }
            set
            {
                if (_ZapisNrDoUwagPokazGodzine == value) return;
                _ZapisNrDoUwagPokazGodzine = value;
                OnChanged(nameof(ZapisNrDoUwagPokazGodzine));
            }
        }

        private bool _ZapisNrDoUwagPokazMetode;
        public bool ZapisNrDoUwagPokazMetode
        {
            get { return _ZapisNrDoUwagPokazMetode; }
            set
            {
                if (_ZapisNrDoUwagPokazMetode == value) return;
                _ZapisNrDoUwagPokazMetode = value;
                OnChanged(nameof(ZapisNrDoUwagPokazMetode));
            }
        }


        private bool _ZapiszNrLpJakoNumerListu;
        /// <summary>
        /// Nr_Lp do NumerListu.
        /// </summary>
        public bool ZapiszNrLpJakoNumerListu
        {
            get { return _ZapiszNrLpJakoNumerListu; }
            set
            {
                if (_ZapiszNrLpJakoNumerListu == value) return;
                _ZapiszNrLpJakoNumerListu = value;
                OnChanged(nameof(ZapiszNrLpJakoNumerListu));
            }
        }

        /// <summary>
        /// Like the other bool options, this starts false and changes only through its own setter.
        /// </summary>
        private bool _ZapisWDokumencieKoncowym;
        public bool ZapisWDokumencieKoncowym
        {
            get { return _ZapisWDokumencieKoncowym; }
            set
            {
                if (_ZapisWDokumencieKoncowym == value) return;
                _ZapisWDokumencieKoncowym = value;
                OnChanged(nameof(ZapisWDokumencieKoncowym));
            }
        }

        private ZapisywaneInformacjeUstawienia _ZaawansowanyzapisWPolach;
        public ZapisywaneInformacjeUstawienia ZaawansowanyzapisWPolach
        {
            get { return _ZaawansowanyzapisWPolach; }
            set
            {
                // Static object.Equals returns true for the same reference or for two nulls, and
                // otherwise calls the type's own Equals. Whether a distinct but equal
                // ZapisywaneInformacjeUstawienia counts as unchanged therefore depends on that
                // type.
                if (Equals(_ZaawansowanyzapisWPolach, value)) return;
                _ZaawansowanyzapisWPolach = value;
                OnChanged(nameof(ZaawansowanyzapisWPolach));
            }
        }

        private ZapisywaneInformacjeUstawienia2 _ZaawansowanyzapisWPolach2;
        public ZapisywaneInformacjeUstawienia2 ZaawansowanyzapisWPolach2
        {
            get { return _ZaawansowanyzapisWPolach2; }
            set
            {
                // Same comparison as the first nested settings object, so an equal but distinct
                // ZapisywaneInformacjeUstawienia2 raises the event only if that type's Equals says
                // they differ.
                if (Equals(_ZaawansowanyzapisWPolach2, value)) return;
                _ZaawansowanyzapisWPolach2 = value;
                OnChanged(nameof(ZaawansowanyzapisWPolach2));
            }
        }

        /// <summary>
        /// Plain switch with no link to the other options; the default is false.
        /// </summary>
        private bool _UzupelnijDokumentAsortymentemNaPodstawieOpakowan;
        public bool UzupelnijDokumentAsortymentemNaPodstawieOpakowan
        {
            get { return _UzupelnijDokumentAsortymentemNaPodstawieOpakowan; }
            set
            {
                if (_UzupelnijDokumentAsortymentemNaPodstawieOpakowan == value) return;
                _UzupelnijDokumentAsortymentemNaPodstawieOpakowan = value;
                OnChanged(nameof(UzupelnijDokumentAsortymentemNaPodstawieOpakowan));
            }

        }

        private bool _PrzygotujEtykieteZwrotna;
        public bool PrzygotujEtykieteZwrotna
        {
            get { return _PrzygotujEtykieteZwrotna; }
            set
            {
                if (_PrzygotujEtykieteZwrotna == value) return;
                _PrzygotujEtykieteZwrotna = value;
                OnChanged(nameof(PrzygotujEtykieteZwrotna));
            }
        }

        /// <summary>
        /// Starts true from the constructor, while WystawListZwrotny, WystawListZwrotnyZEdycja,
        /// WystawListZwrotnyDlaWszystkichPierwotnych and both WystawListZwrotnyTylko flags start
        /// false. No setter clears one when another is set, so several of them can be true at the
        /// same moment.
        /// </summary>
        private bool _NieWystawiajListowZwrotnych;
        public bool NieWystawiajListowZwrotnych
        {
            get { return _NieWystawiajListowZwrotnych; }
            set
            {
                if (_NieWystawiajListowZwrotnych == value) return;
                _NieWystawiajListowZwrotnych = value;
                OnChanged(nameof(NieWystawiajListowZwrotnych));
            }
        }

        private bool _WystawListZwrotny;
        public bool WystawListZwrotny
        {
            get { return _WystawListZwrotny; }
            set
            {
                if (_WystawListZwrotny == value) return;
                _WystawListZwrotny = value;
                OnChanged(nameof(WystawListZwrotny));
            }
        }

        private bool _WystawListZwrotnyZEdycja;
        public bool WystawListZwrotnyZEdycja
        {
            get { return _WystawListZwrotnyZEdycja; }
            set
            {
                if (_WystawListZwrotnyZEdycja == value) return;
                _WystawListZwrotnyZEdycja = value;
                OnChanged(nameof(WystawListZwrotnyZEdycja));
            }
        }

        private bool _WystawListZwrotnyDlaWszystkichPierwotnych;
        public bool WystawListZwrotnyDlaWszystkichPierwotnych
        {
            get { return _WystawListZwrotnyDlaWszystkichPierwotnych; }
            set
            {
                if (_WystawListZwrotnyDlaWszystkichPierwotnych == value) return;
                _WystawListZwrotnyDlaWszystkichPierwotnych = value;
                OnChanged(nameof(WystawListZwrotnyDlaWszystkichPierwotnych));
            }
        }

        /// <summary>
        /// This flag and its list WystawListZwrotnyTylkoDlaWybranychWartosciZPolaPola are set
        /// separately. Turning the flag on neither creates nor checks the list, which is null on a
        /// new object.
        /// </summary>
        private bool _WystawListZwrotnyTylkoDlaWybranychWartosciZPola;
        public bool WystawListZwrotnyTylkoDlaWybranychWartosciZPola
        {
            get { return _WystawListZwrotnyTylkoDlaWybranychWartosciZPola; }
            set
            {
                if (_WystawListZwrotnyTylkoDlaWybranychWartosciZPola == value) return;
                _WystawListZwrotnyTylkoDlaWybranychWartosciZPola = value;
                OnChanged(nameof(WystawListZwrotnyTylkoDlaWybranychWartosciZPola));
            }
        }

        private List<PoleWlasneSubiektNexo> _WystawListZwrotnyTylkoDlaWybranychWartosciZPolaPola;
        public List<PoleWlasneSubiektNexo> WystawListZwrotnyTylkoDlaWybranychWartosciZPolaPola
        {
            get { return _WystawListZwrotnyTylkoDlaWybranychWartosciZPolaPola; }
            set
            {
                // List<T> does not override Equals, so this check compares references only.
                // Assigning a new list with the same items still raises the event, while adding to
                // or removing from the current list raises nothing, so listeners do not see
                // changes to its contents.
                if (Equals(_WystawListZwrotnyTylkoDlaWybranychWartosciZPolaPola, value)) return;
                _WystawListZwrotnyTylkoDlaWybranychWartosciZPolaPola = value;
                OnChanged(nameof(WystawListZwrotnyTylkoDlaWybranychWartosciZPolaPola));
            }
        }

        /// <summary>
        /// Counterpart of the flag above for PoleWlasne2Nexo entries; its list, unlike the other
        /// one, is created empty in the constructor.
        /// </summary>
        private bool _WystawListZwrotnyTylkoDlaWybranychWartosciZPola2;
        public bool WystawListZwrotnyTylkoDlaWybranychWartosciZPola2
        {
            get { return _WystawListZwrotnyTylkoDlaWybranychWartosciZPola2; }
            set
            {
                if (_WystawListZwrotnyTylkoDlaWybranychWartosciZPola2 == value) return;
                _WystawListZwrotnyTylkoDlaWybranychWartosciZPola2 = value;
                OnChanged(nameof(WystawListZwrotnyTylkoDlaWybranychWartosciZPola2));
            }
        }
        private List<PoleWlasne2Nexo> _WystawListZwrotnyTylkoDlaWybranychWartosciZPola2Pola;
        public List<PoleWlasne2Nexo> WystawListZwrotnyTylkoDlaWybranychWartosciZPola2Pola
        {
            get { return _WystawListZwrotnyTylkoDlaWybranychWartosciZPola2Pola; }
            set
            {
                if (Equals(_WystawListZwrotnyTylkoDlaWybranychWartosciZPola2Pola, value)) return;
                _WystawListZwrotnyTylkoDlaWybranychWartosciZPola2Pola = value;
                OnChanged(nameof(WystawListZwrotnyTylkoDlaWybranychWartosciZPola2Pola));
            }
        }

        /// <summary>
        /// No setter-side checks apply to the items, so duplicates and null entries are kept
        /// exactly as given. The list itself is null on a new object.
        /// </summary>
        private List<string> _WystawListZwrotnyTylkoDlaWybranychWartosciZPolaWartosci;
        public List<string> WystawListZwrotnyTylkoDlaWybranychWartosciZPolaWartosci
        {
            get { return _WystawListZwrotnyTylkoDlaWybranychWartosciZPolaWartosci; }
            set
            {
                if (Equals(_WystawListZwrotnyTylkoDlaWybranychWartosciZPolaWartosci, value)) return;
                _WystawListZwrotnyTylkoDlaWybranychWartosciZPolaWartosci = value;
                OnChanged(nameof(WystawListZwrotnyTylkoDlaWybranychWartosciZPolaWartosci));
            }
        }

        /// <summary>
        /// Not set in the constructor, so a new object holds the enum's zero value, whichever
        /// member that is.
        /// </summary>
        private MetodaEksportuEnum _WystawListZwrotnyMetoda;
        public MetodaEksportuEnum WystawListZwrotnyMetoda
        {
            get { return _WystawListZwrotnyMetoda; }
            set
            {
                if (_WystawListZwrotnyMetoda == value) return;
                _WystawListZwrotnyMetoda = value;
                OnChanged(nameof(WystawListZwrotnyMetoda));
            }
        }

        /// <summary>
        /// Starts true while WstawiajNrDoAllegroRest starts false; the two are stored separately,
        /// and nothing here stops both from being true or both false.
        /// </summary>
        private bool _NieWstawiajNrDoAllegro;

        public bool NieWstawiajNrDoAllegro
        {
            get { return _NieWstawiajNrDoAllegro; }
            set
            {
                if (_NieWstawiajNrDoAllegro == value) return;
                _NieWstawiajNrDoAllegro = value;
                OnChanged(nameof(NieWstawiajNrDoAllegro));
            }
        }

        private bool _WstawiajNrDoAllegroRest;
        public bool WstawiajNrDoAllegroRest
        {
            get { return _WstawiajNrDoAllegroRest; }
            set
            {
                if (_WstawiajNrDoAllegroRest == value) return;
                _WstawiajNrDoAllegroRest = value;
                OnChanged(nameof(WstawiajNrDoAllegroRest));
            }
        }

        /// <summary>
        /// Each Allegro id source pairs a flag with a partner property. The ZPolaWlasnego flags
        /// have a PoleWlasneSubiektNexo list, the ZPolaWlasnego2 flags a PoleWlasne2Nexo list, and
        /// the ZUwag flags a Regex string. Setting a flag does not fill or validate its partner.
        /// </summary>
        private bool _AllegroIdTransakcjiZPolaWlasnego;
        public bool AllegroIdTransakcjiZPolaWlasnego
        {
            get { return _AllegroIdTransakcjiZPolaWlasnego; }
            set
            {
                if (_AllegroIdTransakcjiZPolaWlasnego == value) return;
                _AllegroIdTransakcjiZPolaWlasnego = value;
                OnChanged(nameof(AllegroIdTransakcjiZPolaWlasnego));
            }
        }

        private List<PoleWlasneSubiektNexo> _AllegroIdTransakcjiZPolaWlasnegoPola;

        public List<PoleWlasneSubiektNexo> AllegroIdTransakcjiZPolaWlasnegoPola
        {
            get
            {
                return _AllegroIdTransakcjiZPolaWlasnegoPola;
            }
            set
            {
                // Reference comparison as for the other lists; the getter returns the stored list
                // itself, so edits made through it change this object's state without raising
                // PropertyChanged.
                if (Equals(_AllegroIdTransakcjiZPolaWlasnegoPola, value)) return;
                _AllegroIdTransakcjiZPolaWlasnegoPola = value;
                OnChanged(nameof(AllegroIdTransakcjiZPolaWlasnegoPola));
            }
        }

        private bool _AllegroIdTransakcjiZPolaWlasnego2;
        public bool AllegroIdTransakcjiZPolaWlasnego2
        {
            get { return _AllegroIdTransakcjiZPolaWlasnego2; }
            set
            {
                if (_AllegroIdTransakcjiZPolaWlasnego2 == value) return;
                _AllegroIdTransakcjiZPolaWlasnego2 = value;
                OnChanged(nameof(AllegroIdTransakcjiZPolaWlasnego2));
            }
        }
        /// <summary>
        /// Created empty in the constructor, like the other three Allegro id lists.
        /// </summary>
        private List<PoleWlasne2Nexo> _AllegroIdTransakcjiZPolaWlasnego2Pola;

        public List<PoleWlasne2Nexo> AllegroIdTransakcjiZPolaWlasnego2Pola
        {
            get { return _AllegroIdTransakcjiZPolaWlasnego2Pola; }
            set
            {
                if (Equals(_AllegroIdTransakcjiZPolaWlasnego2Pola, value)) return;
                _AllegroIdTransakcjiZPolaWlasnego2Pola = value;
                OnChanged(nameof(AllegroIdTransakcjiZPolaWlasnego2Pola));
            }
        }



        /// <summary>
        /// The seller-id flags and lists mirror the transaction-id ones above, with the same
        /// defaults: flags false, lists empty.
        /// </summary>
        private bool _AllegroIdSprzedajacegoZPolaWlasnego;
        public bool AllegroIdSprzedajacegoZPolaWlasnego
        {
            get { return _AllegroIdSprzedajacegoZPolaWlasnego; }
            set
            {
                if (_AllegroIdSprzedajacegoZPolaWlasnego == value) return;
                _AllegroIdSprzedajacegoZPolaWlasnego = value;
                OnChanged(nameof(AllegroIdSprzedajacegoZPolaWlasnego));
            }
        }

        private List<PoleWlasneSubiektNexo> _AllegroIdSprzedajacegoZPolaWlasnegoPola;
        public List<PoleWlasneSubiektNexo> AllegroIdSprzedajacegoZPolaWlasnegoPola
        {
            get { return _AllegroIdSprzedajacegoZPolaWlasnegoPola; }
            set
            {
                if (Equals(_AllegroIdSprzedajacegoZPolaWlasnegoPola, value)) return;
                _AllegroIdSprzedajacegoZPolaWlasnegoPola = value;
                OnChanged(nameof(AllegroIdSprzedajacegoZPolaWlasnegoPola));
            }
        }

        private bool _AllegroIdSprzedajacegoZPolaWlasnego2;
        public bool AllegroIdSprzedajacegoZPolaWlasnego2
        {
            get { return _AllegroIdSprzedajacegoZPolaWlasnego2; }
            set
            {
                if (_AllegroIdSprzedajacegoZPolaWlasnego2 == value) return;
                _AllegroIdSprzedajacegoZPolaWlasnego2 = value;
                OnChanged(nameof(AllegroIdSprzedajacegoZPolaWlasnego2));
            }
        }

        private List<PoleWlasne2Nexo> _AllegroIdSprzedajacegoZPolaWlasnego2Pola;
        public List<PoleWlasne2Nexo> AllegroIdSprzedajacegoZPolaWlasnego2Pola
        {
            get { return _AllegroIdSprzedajacegoZPolaWlasnego2Pola; }
            set
            {
                if (Equals(_AllegroIdSprzedajacegoZPolaWlasnego2Pola, value)) return;
                _AllegroIdSprzedajacegoZPolaWlasnego2Pola = value;
                OnChanged(nameof(AllegroIdSprzedajacegoZPolaWlasnego2Pola));
            }
        }

        private bool _AllegroIdTransakcjiZUwag;
        public bool AllegroIdTransakcjiZUwag
        {
            get { return _AllegroIdTransakcjiZUwag; }
            set
            {
                if (_AllegroIdTransakcjiZUwag == value) return;
                _AllegroIdTransakcjiZUwag = value;
                OnChanged(nameof(AllegroIdTransakcjiZUwag));
            }
        }

        /// <summary>
        /// Kept as raw text. Nothing here compiles or checks the pattern, so an invalid pattern or
        /// null is stored as given. Ordinal comparison means a change of letter case alone counts
        /// as a change.
        /// </summary>
        private string _AllegroIdTransakcjiZUwagRegex;
        public string AllegroIdTransakcjiZUwagRegex
        {
            get { return _AllegroIdTransakcjiZUwagRegex; }
            set
            {
                if (string.Equals(_AllegroIdTransakcjiZUwagRegex, value)) return;
                _AllegroIdTransakcjiZUwagRegex = value;
                OnChanged(nameof(AllegroIdTransakcjiZUwagRegex));
            }
        }

        /// <summary>
        /// Independent of AllegroIdTransakcjiZUwag; either, both or neither flag may be true.
        /// </summary>
        private bool _AllegroIdSprzedajacegoZUwag;
        public bool AllegroIdSprzedajacegoZUwag
        {
            get { return _AllegroIdSprzedajacegoZUwag; }
            set
            {
                if (_AllegroIdSprzedajacegoZUwag == value) return;
                _AllegroIdSprzedajacegoZUwag = value;
                OnChanged(nameof(AllegroIdSprzedajacegoZUwag));
            }
        }

        /// <summary>
        /// Stored without any compilation or validation, exactly like the transaction-id pattern
        /// above.
        /// </summary>
        private string _AllegroIdSprzedajacegoZUwagRegex;
        public string AllegroIdSprzedajacegoZUwagRegex
        {
            get { return _AllegroIdSprzedajacegoZUwagRegex; }
            set
            {
                if (string.Equals(_AllegroIdSprzedajacegoZUwagRegex, value)) return;
                _AllegroIdSprzedajacegoZUwagRegex = value;
                OnChanged(nameof(AllegroIdSprzedajacegoZUwagRegex));
            }
        }

        /// <summary>
        /// Plain switch; false on a new object, and no other member reads it here.
        /// </summary>
        private bool _OdswiezListeDokumentow;
        public bool OdswiezListeDokumentow
        {
            get { return _OdswiezListeDokumentow; }
            set
            {
                if (_OdswiezListeDokumentow == value) return;
                _OdswiezListeDokumentow = value;
                OnChanged(nameof(OdswiezListeDokumentow));
            }
        }

        private bool _PobierajWszystkieDokumentyPoLiscieZeSkanu;
        public bool PobierajWszystkieDokumentyPoLiscieZeSkanu
        {
            get { return _PobierajWszystkieDokumentyPoLiscieZeSkanu; }
            set
            {
                if (_PobierajWszystkieDokumentyPoLiscieZeSkanu == value) return;
                _PobierajWszystkieDokumentyPoLiscieZeSkanu = value;
                OnChanged(nameof(PobierajWszystkieDokumentyPoLiscieZeSkanu));
            }
        }

        /// <summary>
        /// Only a flag. ZapisEtykiety below is created in the constructor whether this is true or
        /// false, so it can be read on a new object without a null check.
        /// </summary>
        private bool _CzyZapisEtykiety;
        public bool CzyZapisEtykiety
        {
            get { return _CzyZapisEtykiety; }
            set
            {
                if (_CzyZapisEtykiety == value) return;
                _CzyZapisEtykiety = value;
                OnChanged(nameof(CzyZapisEtykiety));
            }
        }

        private UstawieniaZapisuEtykietSubiektNexo _ZapisEtykiety;
        public UstawieniaZapisuEtykietSubiektNexo ZapisEtykiety
        {
            get { return _ZapisEtykiety; }
            set
            {
                if (Equals(_ZapisEtykiety, value)) return;
                _ZapisEtykiety = value;
                OnChanged(nameof(ZapisEtykiety));
            }
        }

        /// <summary>
        /// [field: NonSerialized] targets the event's generated backing field, keeping subscribers
        /// out of the serialized data. After binary deserialization the field is null until
        /// something subscribes again.
        /// </summary>
        [field: NonSerializedAttribute()]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Protected, so a derived class can raise the event with its own PropertyChangedEventArgs
        /// instance.
        /// </summary>
        protected void OnChanged(PropertyChangedEventArgs eventArgs)
        {
            // Reading the event once into a local means a subscriber removed on another thread
            // between the check and the call cannot cause a NullReferenceException. With no
            // subscribers, the ?. call does nothing.
            PropertyChangedEventHandler handler = this.PropertyChanged;
            handler?.Invoke(this, eventArgs);
        }

        /// <summary>
        /// Every setter calls this overload with nameof, so renaming a property keeps the reported
        /// name in step with it.
        /// </summary>
        private void OnChanged(string propertyName)
        {
            OnChanged(new PropertyChangedEventArgs(propertyName));
        }
    }
}
