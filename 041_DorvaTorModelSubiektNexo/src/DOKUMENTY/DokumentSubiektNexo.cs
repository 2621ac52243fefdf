/*
 * Holds one Subiekt nexo trade document as properties whose setters raise a change notification
 * only when the new value differs, and exposes it through several interfaces. Notification code
 * reads document and shipment data through GetParametrDoPowiaomienia and the two GetDaneZrodla
 * methods, and most shipment values come from Nadanie. Packing code reads
 * GetDaneKompletowanegoDokumentu and reports back through AktualizujInfoOKompletacji. Attribute
 * rules read single values through GetWartoscAtrybutu. Several members dereference AdresDoWysylki
 * or Nadanie without a check, so those must be set before such calls; the obsolete scalar party
 * fields are stored apart from the kontrahent objects.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Text;
using DorvaTor.Model.COMON;
using DorvaTor.Model.COMON.ABSTRAKTY;
using DorvaTor.Model.KOMPLETACJA;
using DorvaTor.Model.SubiektNexo.ENUMS;
using DorvaTor.Model.SubiektNexo.POLA;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.HISTORIA;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.POWIADOMIENIA.ENUMS;
using DorvaTor.Model.SubiektNexo.ATRYBUTY;
using DorvaTor.Model.SubiektNexo.ATRYBUTY.ENUMS;
using DorvaTor.Model.SubiektNexo.INTERFEJSY;
using DorvaTor.ModelSTD.ATRYBUTY;
using System.Linq;
using DorvaTor.Utils;

namespace DorvaTor.Model.SubiektNexo.DOKUMENTY
{
    /// <summary>
    /// Klasą reprezentuje model danych dokumentu handlowego dla SubiektaNexo
    /// </summary>
    [Serializable]
    public class DokumentSubiektNexo : DokumentBase, IDaneDoPowiadomien, IKompletowanyDokument, IDaneDoOpisuNexo, IWagaZDokumentuNexo
    {
        /// <summary>
        /// Starts Platnosci, PolaWlasne and PolaWlasne2 non-null so a fresh document can be read
        /// without null checks. Their setters still accept null later, which is why
        /// GetWartoscAtrybutu guards Platnosci and PolaWlasne2 itself.
        /// </summary>
        public DokumentSubiektNexo()
        {
            Platnosci = new List<PlatnoscSubiektNexo>();
            PolaWlasne = new PolaWlasneSubiektNexo();
            PolaWlasne2 = new PolaWlasne2Nexo();
        }

        #region GetTresciPowiadomien

        /// <summary>
        /// Returns a new empty list on every call, so this document reports no related sources, and
        /// a caller that adds to the result changes nothing here.
        /// </summary>
        public List<DaneZrodla> GetDanePowiazanychZrodel()
        {
            return new List<DaneZrodla>();
        }
        /// <summary>
        /// Answers only from CzyPobraniowy; no amount is consulted, so a document flagged
        /// cash-on-delivery with a zero KwotaPobrania still answers true.
        /// </summary>
        public bool CzyListPobraniowy()
        {
            return CzyPobraniowy;
        }

        /// <summary>
        /// The numeric ID as text, used as the identifier, while GetNumerPms gives the full
        /// internal number that is shown to people.
        /// </summary>
        public string GetIdPms()
        {
            return ID.ToString();
        }

        /// <summary>
        /// Same value the DOKUMENT_NR_DOKUMENTU placeholder returns, so both paths show one number.
        /// </summary>
        public string GetNumerPms()
        {
            return NumerWewnetrznyPelny;
        }

        /// <summary>
        /// Fixed source kind; GetDaneZrodla(akcja) reuses it for Pochodzenie so both descriptions
        /// agree.
        /// </summary>
        public Zrodlo GetZrodlo() => Zrodlo.SubiektNexo;

        /// <summary>
        /// Describes the document itself, not its shipment: its own ID and full number, plus
        /// NazwaBazyDanych, so equal IDs from different databases can be told apart by a receiver.
        /// </summary>
        public override DaneZrodla GetDaneZrodla() => new DaneZrodla
        {
            Id = ID.ToString(),
            Rodzaj = Zrodlo.SubiektNexo,
            Numer = NumerWewnetrznyPelny,
            NazwaBazy = NazwaBazyDanych
        };

        /// <summary>
        /// Like GetDanePowiazanychZrodel, a fresh empty list each call: no extra sources are ever
        /// reported.
        /// </summary>
        public List<DaneZrodla> GetDodatkoweZrodla()
        {
            return new List<DaneZrodla>();
        }

        /// <summary>
        /// Maps one placeholder token to its text. Matching is exact and case-sensitive, and any
        /// unknown token, null included, falls to the default and gives an empty string instead of
        /// an exception.
        /// </summary>
        public string GetParametrDoPowiaomienia(string nazwaParametru)
        {
            switch (nazwaParametru)
            {
                // Every LIST_ case except the last two dereferences Nadanie directly, so those
                // tokens need a shipment to be set.
                case "[$#LIST_NUMER_LISTU#$]": return Nadanie.NumerListu;
                // Both dates use the pattern yyyy-MM-dd, so the time of day is dropped and only
                // year, month and day joined by hyphens remain.
                case "[$#LIST_DATA_WYDANIA#$]": return Nadanie.DataZamkniecia.ToString("yyyy-MM-dd");
                case "[$#LIST_DATA_EKSPORTU#$]": return Nadanie.DataEksportu.ToString("yyyy-MM-dd");

                case "[$#LIST_NAZWA_ODBIORCY#$]": return Nadanie.NazwaOdbiorcy;
                case "[$#LIST_KRAJ_ODBIORCY#$]": return Nadanie.KodKrajuOdbiorcy;
                case "[$#LIST_KOD_POCZTOWY_ODBIORCY#$]": return Nadanie.KodPocztowyOdbiorcy;
                case "[$#LIST_MIASTO_ODBIORCY#$]": return Nadanie.MiastoOdbiorcy;
                // The street line is built from three separate shipment fields by
                // StringUtilsStd.GetUlicaZNumerem instead of being stored as one text.
                case "[$#LIST_ULICA_DOM_ODBIORCY#$]": return DorvaTor.ModelSTD.UTILS.StringUtilsStd.GetUlicaZNumerem(Nadanie.UlicaOdbiorcy, Nadanie.NumerDomuOdbiorcy, Nadanie.NumerLokaluOdbiorcy);
                case "[$#LIST_EMAIL_ODBIORCY#$]": return Nadanie.EmailOdbiorcy;

                // Looks up the export method record for Nadanie.MetodaEksportu through the shared
                // MetodyEksportu instance and returns its name meant for e-mail notifications.
                case "[$#LIST_METODA_EKSPORTU#$]": return MetodyEksportu.Instance.GetMetoda(Nadanie.MetodaEksportu).NazwaDoPowiadomienEmail;
                case "[$#DOKUMENT_NR_DOKUMENTU#$]": return NumerWewnetrznyPelny;
                // The tracking link depends on both the parcel number and the export method; both
                // go to Tracking.GetLinkDoStronyWWW.
                case "[$#LIST_LINK_SLEDZENIA#$]": return Tracking.GetLinkDoStronyWWW(Nadanie.NumerListu, Nadanie.MetodaEksportu);
                case "[$#LIST_LICZBA_PODPACZEK#$]": return Nadanie.LiczbaPaczek.ToString();
                // Formatted with the invariant culture, so the separator is always a dot and the
                // stored scale is kept: 12.50m gives "12.50", not the "12,50" Polish settings
                // would give. With Nadanie null the ?. chain yields null and "0" is returned.
                case "[$#LIST_KWOTA_POBRANIA#$]": return Nadanie?.KwotaPobrania.ToString(CultureInfo.InvariantCulture) ?? "0";
                // A null Nadanie or a null pickup-point address both give an empty string.
                case "[$#LIST_ADRES_PUNKTU_ODBIORU#$]": return Nadanie?.AdresPunktuOdbioru ?? string.Empty;
                default: return "";
            }
        }

        #endregion

        /// <summary>
        /// Packs shipment data from Nadanie into the description of the notification's source
        /// object. Here IdObiektu is the shipment's ID and Numer the parcel number, unlike
        /// GetDaneZrodla() above, which carries the document's own ID and number.
        /// </summary>
        public DaneObiektuZrodlowego GetDaneZrodla(AkcjaWywolaniaPowiadomienia akcja)
        {
            return new DaneObiektuZrodlowego
            {
                MetodaEksportu = Nadanie.MetodaEksportu,
                KwotaPobrania = Nadanie.KwotaPobrania,
                IdObiektu = Nadanie.ID.ToString(),
                Rodzaj = RodzajObiektu.DokumentZrodlowy,
                Numer = Nadanie.NumerListu,
                Pochodzenie = GetZrodlo(),
                AdresPunktuOdbioru = Nadanie.AdresPunktuOdbioru,
                KodKrajuOdbiorcy = Nadanie.KodKrajuOdbiorcy,
            };
        }

        #region GetAdresDoWysylki

        /// <summary>
        /// Only a wrapper: it returns exactly what the AdresDoWysylki property holds.
        /// </summary>
        [Obsolete("Użyj właściwości AdresDoWysylki")]
        public AdresSubiektNexo GetAdresDoWysylki()
        {
            return AdresDoWysylki;
        }

        #endregion

        /// <summary>
        /// Builds a multi-line summary used when choosing a shipping method, one fact per line.
        /// AdresDoWysylki must not be null; its null text fields print as empty. Dates and amounts
        /// use the current culture, so with Polish settings 1234.5m prints as "1234,5".
        /// </summary>
        public string GetDaneDoWyboruMetody()
        {
            var b = new StringBuilder();
            // The short date form comes from the current culture, so its order and separators vary
            // with settings.
            b.AppendLine($"Numer dokumentu: {NumerWewnetrznyPelny}, utworzona w dniu: {NaglowekUtworzono.ToShortDateString()}");
            b.AppendLine(AdresDoWysylki.Nazwa ?? "");
            b.AppendLine($"{AdresDoWysylki.KodPocztowy} - {AdresDoWysylki.Miejscowosc}");
            b.AppendLine($"{AdresDoWysylki.Ulica} ");
            b.AppendLine($"Sposób dostawy: {SposobDostawy}");
            // TAK when CzyPobraniowy is true, NIE otherwise.
            var byliObok = CzyPobraniowy ? "TAK" : "NIE";
            b.AppendLine($"Czy pobraniowy: {byliObok}");
            b.AppendLine($"Wartość brutto: {WartoscBruttoPoRabacie}");
            // KwotaDoZaplaty is printed next to the gross value; the two are separate fields and
            // neither is computed from the other here.
            b.AppendLine($"Do zapłaty: {KwotaDoZaplaty}");
            return b.ToString();
        }

        #region NumerDokumentu

        /// <summary>
        /// Every setter in this class follows this pattern: an equal value returns early without
        /// notifying, otherwise the field is stored and OnPropertyChanged gets the property name.
        /// Strings compare ordinally, so "fv 1" replacing "FV 1" notifies, while null replacing
        /// null does not.
        /// </summary>
        public string NumerWewnetrznyPelny
        {
            get { return _numerWewnatrznyPelny; }
            set
            {
                if (String.Equals(_numerWewnatrznyPelny, value, StringComparison.Ordinal)) return;
                _numerWewnatrznyPelny = value;
                OnPropertyChanged(nameof(NumerWewnetrznyPelny));
            }
        }

        private string _numerWewnatrznyPelny;

        /// <summary>
        /// Handed to packing as NumerReferencyjny by GetDaneKompletowanegoDokumentu.
        /// </summary>
        public string NumerZewnetrzny
        {
            get { return _numerZewnetrzny; }
            set
            {
                if (String.Equals(_numerZewnetrzny, value, StringComparison.Ordinal)) return;
                _numerZewnetrzny = value;
                OnPropertyChanged(nameof(NumerZewnetrzny));
            }
        }

        private string _numerZewnetrzny;

        /// <summary>
        /// Stored only; the notification placeholders take the parcel number from
        /// Nadanie.NumerListu, not from this property.
        /// </summary>
        public string NumerPrzesylki
        {
            get { return _numerPrzesylki; }
            set
            {
                if (String.Equals(_numerPrzesylki, value, StringComparison.Ordinal)) return;
                _numerPrzesylki = value;
                OnPropertyChanged(nameof(NumerPrzesylki));
            }
        }

        private string _numerPrzesylki;

        #endregion

        public bool BlokadaRealizacji
        {
            get { return _blokadaRealizacji; }
            set
            {
                if (_blokadaRealizacji == value) return;
                _blokadaRealizacji = value;
                OnPropertyChanged(nameof(BlokadaRealizacji));
            }
        }

        private bool _blokadaRealizacji;

        /// <summary>
        /// The obsolete integer Ids here and below have their own fields; nothing in this class
        /// copies between them and the kontrahent objects, so setting one side leaves the other
        /// unchanged.
        /// </summary>
        [Obsolete("Użyj właściwości Dostawca")]
        public int AdresDostawcyId
        {
            get { return _adresDostawcyId; }
            set
            {
                if (_adresDostawcyId == value) return;
                _adresDostawcyId = value;
                OnPropertyChanged(nameof(AdresDostawcyId));
            }
        }

        private int _adresDostawcyId;

        [Obsolete("Użyj właściwości Podmiot")]
        public int AdresKontrahentaId
        {
            get { return _adresKontrahentaId; }
            set
            {
                if (_adresKontrahentaId == value) return;
                _adresKontrahentaId = value;
                OnPropertyChanged(nameof(AdresKontrahentaId));
            }
        }

        private int _adresKontrahentaId;

        [Obsolete("Użyj właściwości NabywcaSprzedawca")]
        public int AdresNabywcySprzedawcyId
        {
            get { return _adresNabywcySprzedawcyId; }
            set
            {
                if (_adresNabywcySprzedawcyId == value) return;
                _adresNabywcySprzedawcyId = value;
                OnPropertyChanged(nameof(AdresNabywcySprzedawcyId));
            }
        }

        private int _adresNabywcySprzedawcyId;

        [Obsolete("Użyj właściwości Odbiorca")]
        public int AdresOdbiorcyId
        {
            get { return _adresOdbiorcyId; }
            set
            {
                if (_adresOdbiorcyId == value) return;
                _adresOdbiorcyId = value;
                OnPropertyChanged(nameof(AdresOdbiorcyId));
            }
        }

        private int _adresOdbiorcyId;

        #region AdresyMiejscaDostawy

        /// <summary>
        /// Reference-typed values compare with object.Equals, which is reference identity unless
        /// the type overrides Equals; assigning the same instance again after editing it raises no
        /// notification.
        /// </summary>
        public AdresHistoriaSubiektNexo MiejsceDostawy
        {
            get { return _miejsceDostawy; }
            set
            {
                if (Equals(_miejsceDostawy, value)) return;
                _miejsceDostawy = value;
                OnPropertyChanged(nameof(MiejsceDostawy));
            }
        }

        private AdresHistoriaSubiektNexo _miejsceDostawy;

        /// <summary>
        /// Kept as a separate field from MiejsceDostawy; neither setter touches the other.
        /// </summary>
        public AdresHistoriaSubiektNexo MiejsceDostawyZewnetrzne
        {
            get { return _miejsceDostawyZewnetrzne; }
            set
            {
                if (Equals(_miejsceDostawyZewnetrzne, value)) return;
                _miejsceDostawyZewnetrzne = value;
                OnPropertyChanged(nameof(MiejsceDostawyZewnetrzne));
            }
        }

        private AdresHistoriaSubiektNexo _miejsceDostawyZewnetrzne;

        /// <summary>
        /// The details object is stored independently of MiejsceDostawyZewnetrzne and is not
        /// derived from it.
        /// </summary>
        public AdresSzczegolySubiektNexo MiejsceDostawyZewnetrzneSzczegoly
        {
            get { return _miejsceZewnetrznaSzczegoly; }
            set
            {
                if (Equals(_miejsceZewnetrznaSzczegoly, value)) return;
                _miejsceZewnetrznaSzczegoly = value;
                OnPropertyChanged(nameof(MiejsceDostawyZewnetrzneSzczegoly));
            }
        }

        private AdresSzczegolySubiektNexo _miejsceZewnetrznaSzczegoly;

        /// <summary>
        /// GetDaneDoWyboruMetody and GetDaneKompletowanegoDokumentu both dereference this without a
        /// null check, so it must be set before either is called.
        /// </summary>
        public AdresSubiektNexo AdresDoWysylki
        {
            get { return _adresDoWysylki; }
            set
            {
                if (Equals(_adresDoWysylki, value)) return;
                _adresDoWysylki = value;
                OnPropertyChanged(nameof(AdresDoWysylki));
            }
        }

        private AdresSubiektNexo _adresDoWysylki;

        /// <summary>
        /// Free text printed in the method-choice summary and returned for the SposobDostawy
        /// attribute.
        /// </summary>
        public string SposobDostawy
        {
            get { return _sposobDostawy; }
            set
            {
                if (String.Equals(_sposobDostawy, value, StringComparison.Ordinal)) return;
                _sposobDostawy = value;
                OnPropertyChanged(nameof(SposobDostawy));
            }
        }

        string _sposobDostawy;

        /// <summary>
        /// Enum value compared with ==, so only a different member notifies.
        /// </summary>
        public TypMiejscaDostawy MiejsceDostawyTyp
        {
            get { return _miejsceDostawyTyp; }
            set
            {
                if (_miejsceDostawyTyp == value) return;
                _miejsceDostawyTyp = value;
                OnPropertyChanged(nameof(MiejsceDostawyTyp));
            }
        }

        TypMiejscaDostawy _miejsceDostawyTyp;

        public string WystawilaOsoba
        {
            get { return _wystawilaOsoba; }
            set
            {
                if (String.Equals(_wystawilaOsoba, value, StringComparison.Ordinal)) return;
                _wystawilaOsoba = value;
                OnPropertyChanged(nameof(WystawilaOsoba));
            }
        }

        private string _wystawilaOsoba;

        #endregion

        public string Magazyn
        {
            get { return _magazyn; }
            set
            {
                if (String.Equals(_magazyn, value, StringComparison.Ordinal)) return;
                _magazyn = value;
                OnPropertyChanged(nameof(Magazyn));
            }
        }

        private string _magazyn;

        /// <summary>
        /// Decimal equality is by value, so 10.0m replacing 10.00m does not notify and the stored
        /// scale stays that of 10.00m.
        /// </summary>
        public Decimal WartoscNettoPoRabacie
        {
            get { return _wartoscNettoPoRabacie; }
            set
            {
                if (Decimal.Equals(_wartoscNettoPoRabacie, value)) return;
                _wartoscNettoPoRabacie = value;
                OnPropertyChanged(nameof(WartoscNettoPoRabacie));
            }
        }

        private decimal _wartoscNettoPoRabacie;

        /// <summary>
        /// Printed as the gross value in the summary and returned for the WartoscBruttoDokumentu
        /// attribute.
        /// </summary>
        public decimal WartoscBruttoPoRabacie
        {
            get { return _wartoscBruttoPoRabacie; }
            set
            {
                if (Decimal.Equals(_wartoscBruttoPoRabacie, value)) return;
                _wartoscBruttoPoRabacie = value;
                OnPropertyChanged(nameof(WartoscBruttoPoRabacie));
            }
        }

        private decimal _wartoscBruttoPoRabacie;

        public decimal KwotaDoZaplaty
        {
            get { return _kwotaDoZaplaty; }
            set
            {
                if (Decimal.Equals(_kwotaDoZaplaty, value)) return;
                _kwotaDoZaplaty = value;
                OnPropertyChanged(nameof(KwotaDoZaplaty));
            }
        }

        private decimal _kwotaDoZaplaty;

        /// <summary>
        /// Enum symbol used by CzyZkNiezrealizowane; SymbolSubiekt below is a separate text that
        /// nothing here keeps in step with it.
        /// </summary>
        public SymbolDokumentu Symbol
        {
            get { return _symbol; }
            set
            {
                if (_symbol == value) return;
                _symbol = value;
                OnPropertyChanged(nameof(Symbol));
            }
        }

        private SymbolDokumentu _symbol;

        public string SymbolSubiekt
        {
            get { return _symbolSubiekt; }
            set
            {
                if (String.Equals(_symbolSubiekt, value, StringComparison.Ordinal)) return;
                _symbolSubiekt = value;
                OnPropertyChanged(nameof(SymbolSubiekt));
            }
        }

        private string _symbolSubiekt;

        public string Tytul
        {
            get { return _tytul; }
            set
            {
                if (String.Equals(_tytul, value, StringComparison.Ordinal)) return;
                _tytul = value;
                OnPropertyChanged(nameof(Tytul));
            }
        }

        private string _tytul;

        public string Podtytul
        {
            get { return _podtytul; }
            set
            {
                if (String.Equals(_podtytul, value, StringComparison.Ordinal)) return;
                _podtytul = value;
                OnPropertyChanged(nameof(Podtytul));
            }
        }

        private string _podtytul;

        public string Wystawil
        {
            get { return _wystawil; }
            set
            {
                if (String.Equals(_wystawil, value, StringComparison.Ordinal)) return;
                _wystawil = value;
                OnPropertyChanged(nameof(Wystawil));
            }
        }

        private string _wystawil;

        public string Uwagi
        {
            get { return _uwagi; }
            set
            {
                // String == is also an ordinal comparison, so this check behaves like the
                // String.Equals checks elsewhere.
                if (value == _uwagi) return;
                _uwagi = value;
                OnPropertyChanged(nameof(Uwagi));
            }
        }

        private string _uwagi;

        /// <summary>
        /// Each mass setter also notifies MasaCalkowita, because that sum has no field or setter of
        /// its own and listeners would otherwise keep a stale total.
        /// </summary>
        public decimal MasaTowarow
        {
            get { return _masaTowarow; }
            set
            {
                if (Decimal.Equals(_masaTowarow, value)) return;
                _masaTowarow = value;
                OnPropertyChanged(nameof(MasaCalkowita));
                OnPropertyChanged(nameof(MasaTowarow));
            }
        }

        private decimal _masaTowarow;

        public decimal MasaOpakowan
        {
            get { return _masaOpakowan; }
            set
            {
                if (Decimal.Equals(_masaOpakowan, value)) return;
                _masaOpakowan = value;
                OnPropertyChanged(nameof(MasaCalkowita));
                OnPropertyChanged(nameof(MasaOpakowan));
            }
        }

        private decimal _masaOpakowan;

        /// <summary>
        /// Recomputed on every read: a goods mass of 2.5 and packaging mass of 0.3 give 2.8.
        /// Returned for the WagaCalkowita attribute.
        /// </summary>
        public decimal MasaCalkowita => MasaTowarow + MasaOpakowan;

        /// <summary>
        /// DateTime equality compares ticks only, so a value with the same tick count but a
        /// different DateTimeKind does not notify and the old Kind is kept.
        /// </summary>
        public DateTime NaglowekUtworzono
        {
            get { return _naglowekUtworzono; }
            set
            {
                if (DateTime.Equals(_naglowekUtworzono, value)) return;
                _naglowekUtworzono = value;
                OnPropertyChanged(nameof(NaglowekUtworzono));
            }
        }

        private DateTime _naglowekUtworzono;

        public DateTime NaglowekZmieniono
        {
            get { return _naglowekZmieniono; }
            set
            {
                if (DateTime.Equals(_naglowekZmieniono, value)) return;
                _naglowekZmieniono = value;
                OnPropertyChanged(nameof(NaglowekZmieniono));
            }
        }

        private DateTime _naglowekZmieniono;

        public DateTime NaglowekUsunieto
        {
            get { return _naglowekUsunieto; }
            set
            {
                if (DateTime.Equals(_naglowekUsunieto, value)) return;
                _naglowekUsunieto = value;
                OnPropertyChanged(nameof(NaglowekUsunieto));
            }
        }

        private DateTime _naglowekUsunieto;

        public DateTime TerminRealizacji
        {
            get { return _terminRealizacji; }
            set
            {
                if (DateTime.Equals(_terminRealizacji, value)) return;
                _terminRealizacji = value;
                OnPropertyChanged(nameof(TerminRealizacji));
            }
        }

        private DateTime _terminRealizacji;

        public DateTime DokumentHandlowyDataSprzedazy
        {
            get { return _dokumentHandlowyDataSprzedazy; }
            set
            {
                if (DateTime.Equals(_dokumentHandlowyDataSprzedazy, value)) return;
                _dokumentHandlowyDataSprzedazy = value;
                OnPropertyChanged(nameof(DokumentHandlowyDataSprzedazy));
            }
        }

        private DateTime _dokumentHandlowyDataSprzedazy;

        public DateTime DataWydaniaWystawienia
        {
            get { return _dataWydaniaWystawienia; }
            set
            {
                if (DateTime.Equals(_dataWydaniaWystawienia, value)) return;
                _dataWydaniaWystawienia = value;
                OnPropertyChanged(nameof(DataWydaniaWystawienia));
            }
        }

        private DateTime _dataWydaniaWystawienia;

        #region DanePodmiotu

        public KontrahentSubiektNexo Podmiot
        {
            get { return _kontrahent; }
            set
            {
                if (Equals(_kontrahent, value)) return;
                _kontrahent = value;
                OnPropertyChanged(nameof(Podmiot));
            }
        }

        private KontrahentSubiektNexo _kontrahent;

        /// <summary>
        /// Each party has its own delivery address property; none of them feeds AdresDoWysylki in
        /// this class.
        /// </summary>
        public AdresDostawySubiektNexo AdresDostawyPodmiotu
        {
            get { return _adresDostawyPodmiotu; }
            set
            {
                if (Equals(_adresDostawyPodmiotu, value)) return;
                _adresDostawyPodmiotu = value;
                OnPropertyChanged(nameof(AdresDostawyPodmiotu));
            }
        }

        private AdresDostawySubiektNexo _adresDostawyPodmiotu;

        [Obsolete("Skorzystaj z właściwości Podmiot")]
        public int PodmiotId
        {
            get { return _podmiotId; }
            set
            {
                if (_podmiotId == value) return;
                _podmiotId = value;
                OnPropertyChanged(nameof(PodmiotId));
            }
        }

        private int _podmiotId;

        [Obsolete("Skorzystaj z właściwości Podmiot")]
        public string PodmiotNazwa
        {
            get { return _podmiotNazwa; }
            set
            {
                if (String.Equals(_podmiotNazwa, value, StringComparison.Ordinal)) return;
                _podmiotNazwa = value;
                OnPropertyChanged(nameof(PodmiotNazwa));
            }
        }

        private string _podmiotNazwa;

        [Obsolete("Skorzystaj z właściwości Podmiot")]
        public string PodmiotEmail
        {
            get { return _podmiotEmail; }
            set
            {
                if (String.Equals(_podmiotEmail, value, StringComparison.Ordinal)) return;
                _podmiotEmail = value;
                OnPropertyChanged(nameof(PodmiotEmail));
            }
        }

        private string _podmiotEmail;

        [Obsolete("Skorzystaj z właściwości Podmiot")]
        public string PodmiotTelefon
        {
            get { return _podmiotTelefon; }
            set
            {
                if (String.Equals(_podmiotTelefon, value, StringComparison.Ordinal)) return;
                _podmiotTelefon = value;
                OnPropertyChanged(nameof(PodmiotTelefon));
            }
        }

        private string _podmiotTelefon;

        #endregion

        #region Odbiorca

        /// <summary>
        /// Stored apart from Podmiot; the same kontrahent may be assigned to both, and nothing here
        /// links them.
        /// </summary>
        public KontrahentSubiektNexo Odbiorca
        {
            get { return _odbiorca; }
            set
            {
                if (Equals(_odbiorca, value)) return;
                _odbiorca = value;
                OnPropertyChanged(nameof(Odbiorca));
            }
        }

        private KontrahentSubiektNexo _odbiorca;

        public AdresDostawySubiektNexo AdresDostawyOdbiorcy
        {
            get { return _adresDostawyOdbiorcy; }
            set
            {
                if (Equals(_adresDostawyOdbiorcy, value)) return;
                _adresDostawyOdbiorcy = value;
                OnPropertyChanged(nameof(AdresDostawyOdbiorcy));
            }
        }

        private AdresDostawySubiektNexo _adresDostawyOdbiorcy;

        /// <summary>
        /// Jest id aktualnego deklarowanego odbiorcy dokumentu. Może być on też płatnikiem.
        /// </summary>
        [Obsolete("Użyj właściwości Odbiorca")]
        public int OdbiorcaId
        {
            get { return _odbiorcaId; }
            set
            {
                if (_odbiorcaId == value) return;
                _odbiorcaId = value;
                OnPropertyChanged(nameof(OdbiorcaId));
            }
        }

        private int _odbiorcaId;

        /// <summary>
        /// Jest nazwa aktualnego deklarowanego odbiorcy dokumentu. Może być on też płatnikiem.
        /// </summary>
        [Obsolete("Użyj właściwości Odbiorca")]
        public string OdbiorcaNazwa
        {
            get { return _odbiorcaNazwa; }
            set
            {
                if (string.Equals(_odbiorcaNazwa, value, StringComparison.Ordinal)) return;
                _odbiorcaNazwa = value;
                OnPropertyChanged(nameof(OdbiorcaNazwa));
            }
        }

        private string _odbiorcaNazwa;

        [Obsolete("Użyj właściwości Odbiorca")]
        public string OdbiorcaEmail
        {
            get { return _odbiorcaEmail; }
            set
            {
                if (String.Equals(_odbiorcaEmail, value, StringComparison.Ordinal)) return;
                _odbiorcaEmail = value;
                OnPropertyChanged(nameof(OdbiorcaEmail));
            }
        }

        private string _odbiorcaEmail;

        [Obsolete("Użyj właściwości Odbiorca")]
        public string OdbiorcaTelefon
        {
            get { return _odbiorcaTelefon; }
            set
            {
                if (String.Equals(_odbiorcaTelefon, value, StringComparison.Ordinal)) return;
                _odbiorcaTelefon = value;
                OnPropertyChanged(nameof(OdbiorcaTelefon));
            }
        }

        private string _odbiorcaTelefon;

        #endregion

        #region Nabywca/Sprzedawca

        public KontrahentSubiektNexo NabywcaSprzedawca
        {
            get { return _nabywcaSprzedawca; }
            set
            {
                if (Equals(_nabywcaSprzedawca, value)) return;
                _nabywcaSprzedawca = value;
                OnPropertyChanged(nameof(NabywcaSprzedawca));
            }
        }

        private KontrahentSubiektNexo _nabywcaSprzedawca;

        public AdresDostawySubiektNexo AdresDostawyNabywcySprzedawcy
        {
            get { return _adresDostawyNabywcySprzedawcy; }
            set
            {
                if (Equals(_adresDostawyNabywcySprzedawcy, value)) return;
                _adresDostawyNabywcySprzedawcy = value;
                OnPropertyChanged(nameof(AdresDostawyNabywcySprzedawcy));
            }
        }

        private AdresDostawySubiektNexo _adresDostawyNabywcySprzedawcy;

        [Obsolete("Użyj właściwości NabywcaSprzedawca")]
        public int NabywcaSprzedawcaId
        {
            get { return _nabywcaSprzedawcaId; }
            set
            {
                if (_nabywcaSprzedawcaId == value) return;
                _nabywcaSprzedawcaId = value;
                OnPropertyChanged(nameof(NabywcaSprzedawcaId));
            }
        }

        private int _nabywcaSprzedawcaId;

        [Obsolete("Użyj właściwości NabywcaSprzedawca")]
        public string NabywcaSprzedawcaNazwa
        {
            get { return _nabywcaSprzedawcaNazwa; }
            set
            {
                if (String.Equals(_nabywcaSprzedawcaNazwa, value, StringComparison.Ordinal)) return;
                _nabywcaSprzedawcaNazwa = value;
                OnPropertyChanged(nameof(NabywcaSprzedawcaNazwa));
            }
        }

        private string _nabywcaSprzedawcaNazwa;

        [Obsolete("Użyj właściwości NabywcaSprzedawca")]
        public string NabywcaSprzedawcaEmail
        {
            get { return _nabywcaSprzedawcaEmail; }
            set
            {
                if (String.Equals(_nabywcaSprzedawcaEmail, value, StringComparison.Ordinal)) return;
                _nabywcaSprzedawcaEmail = value;
                OnPropertyChanged(nameof(NabywcaSprzedawcaEmail));
            }
        }

        private string _nabywcaSprzedawcaEmail;

        [Obsolete("Użyj właściwości NabywcaSprzedawca")]
        public string NabywcaSprzedawcaTelefon
        {
            get { return _nabywcaSprzedawcaTelefon; }
            set
            {
                if (String.Equals(_nabywcaSprzedawcaTelefon, value, StringComparison.Ordinal)) return;
                _nabywcaSprzedawcaTelefon = value;
                OnPropertyChanged(nameof(NabywcaSprzedawcaTelefon));
            }
        }

        private string _nabywcaSprzedawcaTelefon;

        #endregion

        #region Dostawca

        /// <summary>
        /// Set independently of the obsolete DostawcaId and DostawcaNazwa below.
        /// </summary>
        public KontrahentSubiektNexo Dostawca
        {
            get { return _dostawca; }
            set
            {
                if (Equals(_dostawca, value)) return;
                _dostawca = value;
                OnPropertyChanged(nameof(Dostawca));
            }
        }

        private KontrahentSubiektNexo _dostawca;

        public AdresDostawySubiektNexo AdresDostawyDostawcy
        {
            get { return _adresDostawyDostawcy; }
            set
            {
                if (Equals(_adresDostawyDostawcy, value)) return;
                _adresDostawyDostawcy = value;
                OnPropertyChanged(nameof(AdresDostawyDostawcy));
            }
        }

        private AdresDostawySubiektNexo _adresDostawyDostawcy;

        [Obsolete("Użyj właściwości Dostawca")]
        public int DostawcaId
        {
            get { return _dostawcaId; }
            set
            {
                if (_dostawcaId == value) return;
                _dostawcaId = value;
                OnPropertyChanged(nameof(DostawcaId));
            }
        }

        private int _dostawcaId;

        [Obsolete("Użyj właściwości Dostawca")]
        public string DostawcaNazwa
        {
            get { return _dostawcaNazwa; }
            set
            {
                if (String.Equals(_dostawcaNazwa, value, StringComparison.Ordinal)) return;
                _dostawcaNazwa = value;
                OnPropertyChanged(nameof(DostawcaNazwa));
            }
        }

        private string _dostawcaNazwa;

        #endregion

        public bool CzyPobraniowy
        {
            get { return _czyPobraniowy; }
            set
            {
                if (_czyPobraniowy == value) return;
                _czyPobraniowy = value;
                OnPropertyChanged(nameof(CzyPobraniowy));
            }
        }

        private bool _czyPobraniowy;

        /// <summary>
        /// Separate from the amount used in notifications, which comes from Nadanie.KwotaPobrania.
        /// </summary>
        public decimal KwotaPobrania
        {
            get { return _kwotaPobrania; }
            set
            {
                if (Decimal.Equals(_kwotaPobrania, value)) return;
                _kwotaPobrania = value;
                OnPropertyChanged(nameof(KwotaPobrania));
            }
        }

        private decimal _kwotaPobrania;

        /// <summary>
        /// Stored as given, and nothing in this class uses it for formatting amounts.
        /// </summary>
        public string Waluta
        {
            get { return _waluta; }
            set
            {
                if (String.Equals(_waluta, value, StringComparison.Ordinal)) return;
                _waluta = value;
                OnPropertyChanged(nameof(Waluta));
            }
        }

        private string _waluta;

        /// <summary>
        /// List has no value equality, so only assigning a different list object notifies; adding
        /// or removing payments in the current list raises nothing from this class.
        /// </summary>
        public List<PlatnoscSubiektNexo> Platnosci
        {
            get { return _platnosci; }
            set
            {
                if (Equals(_platnosci, value)) return;
                _platnosci = value;
                OnPropertyChanged(nameof(Platnosci));
            }
        }

        private List<PlatnoscSubiektNexo> _platnosci;

        /// <summary>
        /// FlagaId and Flaga are separate fields; GetWartoscAtrybutu returns only the text Flaga.
        /// </summary>
        public int FlagaId
        {
            get { return _flagaId; }
            set
            {
                if (_flagaId == value) return;
                _flagaId = value;
                OnPropertyChanged(nameof(FlagaId));
            }
        }

        private int _flagaId;

        public string Flaga
        {
            get { return _flaga; }
            set
            {
                if (String.Equals(_flaga, value, StringComparison.Ordinal)) return;
                _flaga = value;
                OnPropertyChanged(nameof(Flaga));
            }
        }

        private string _flaga;

        /// <summary>
        /// StatusId, Status and StatusMnemonik are three independent fields; setting one does not
        /// refresh the others.
        /// </summary>
        public int StatusId
        {
            get { return _statusId; }
            set
            {
                if (_statusId == value) return;
                _statusId = value;
                OnPropertyChanged(nameof(StatusId));
            }
        }

        private int _statusId;

        public string Status
        {
            get { return _status; }
            set
            {
                if (String.Equals(_status, value, StringComparison.Ordinal)) return;
                _status = value;
                OnPropertyChanged(nameof(Status));
            }
        }

        private string _status;

        public string StatusMnemonik
        {
            get { return _statusMnemonik; }
            set
            {
                if (string.Equals(_statusMnemonik, value, StringComparison.Ordinal)) return;
                _statusMnemonik = value;
                OnPropertyChanged(nameof(StatusMnemonik));
            }
        }

        private string _statusMnemonik;

        /// <summary>
        /// As with the flag, only the text Kategoria is read by GetWartoscAtrybutu.
        /// </summary>
        public int KategoriaId
        {
            get { return _kategoriaId; }
            set
            {
                if (_kategoriaId == value) return;
                _kategoriaId = value;
                OnPropertyChanged(nameof(KategoriaId));
            }
        }

        private int _kategoriaId;

        public string Kategoria
        {
            get { return _kategoria; }
            set
            {
                if (String.Equals(_kategoria, value, StringComparison.Ordinal)) return;
                _kategoria = value;
                OnPropertyChanged(nameof(Kategoria));
            }
        }

        private string _kategoria;

        /// <summary>
        /// Not read by GetWartoscAtrybutu; custom field attributes take their values from
        /// PolaWlasne2.
        /// </summary>
        public PolaWlasneSubiektNexo PolaWlasne
        {
            get { return _polaWlasne; }
            set
            {
                if (Equals(_polaWlasne, value)) return;
                _polaWlasne = value;
                OnPropertyChanged(nameof(PolaWlasne));
            }
        }

        private PolaWlasneSubiektNexo _polaWlasne;

        /// <summary>
        /// Source of values for PoleWlasne attributes; when null, those attributes read as an empty
        /// string.
        /// </summary>
        public PolaWlasne2Nexo PolaWlasne2
        {
            get { return _polaWlasne2; }
            set
            {
                if (Equals(_polaWlasne2, value)) return;
                _polaWlasne2 = value;
                OnPropertyChanged(nameof(PolaWlasne2));
            }
        }

        private PolaWlasne2Nexo _polaWlasne2;

        // Dokumenty CZ/ZK
        public bool CzyZaliczkowyKoncowy
        {
            get { return _czyZaliczkowyKoncowy; }
            set
            {
                if (_czyZaliczkowyKoncowy == value) return;
                _czyZaliczkowyKoncowy = value;
                OnPropertyChanged(nameof(CzyZaliczkowyKoncowy));
            }
        }

        private bool _czyZaliczkowyKoncowy;

        #region IKompletownaDokument

        /// <summary>
        /// Zwraca dane do celów kompletacji
        /// </summary>
        public DanaKompletowanegoDokumentu GetDaneKompletowanegoDokumentu()
        {
            // AdresDoWysylki is turned into text by its own GetString, so a null address fails
            // here; the number, reference number and remarks pass through as they are, null
            // included.
            return new DanaKompletowanegoDokumentu
            {
                AdresOdbiorcy = AdresDoWysylki.GetString(),
                NumerDokumentu = NumerWewnetrznyPelny,
                NumerReferencyjny = NumerZewnetrzny,
                Uwagi = Uwagi
            };
        }

        /// <summary>
        /// Aktualizuje informacje o kompletacji dokumentu
        /// </summary>
        void IKompletowanyDokument.AktualizujInfoOKompletacji(StanWeryfikacjiKompletnosci stan)
        {
            // The explicit interface member forwards to the AktualizujInfoOKompletacji reachable
            // from this class, so calls through the interface and direct calls share one
            // implementation.
            AktualizujInfoOKompletacji(stan);
        }

        #endregion
            #region Realizacja i wydruk

        /// <summary>
        /// Number of the document that fulfilled this one (for an order, its final document); empty
        /// when none.
        /// </summary>
        public string NumerDokumentuRealizujacego
        {
            get { return _numerDokumentuRealizujacego; }
            set
            {
                // Null and empty are different values for this setter, though CzyZkNiezrealizowane
                // treats both as not fulfilled.
                if (value == _numerDokumentuRealizujacego) return;
                _numerDokumentuRealizujacego = value;
                OnPropertyChanged(nameof(NumerDokumentuRealizujacego));
            }
        }

        private string _numerDokumentuRealizujacego;

        public DateTime DataWydruku
        {
            get { return _dataWydruku; }
            set
            {
                // DateTime == compares ticks like DateTime.Equals in the other date setters.
                if (value == _dataWydruku) return;
                _dataWydruku = value;
                OnPropertyChanged(nameof(DataWydruku));
            }
        }

        private DateTime _dataWydruku;

        /// <summary>
        /// Stored next to DataWydruku; the two setters run independently, so one can change without
        /// the other.
        /// </summary>
        public string OsobaDrukujaca
        {
            get { return _osobaDrukujaca; }
            set
            {
                if (value == _osobaDrukujaca) return;
                _osobaDrukujaca = value;
                OnPropertyChanged(nameof(OsobaDrukujaca));
            }
        }

        private string _osobaDrukujaca;

        /// <summary>
        /// A customer order (ZK) that no document has fulfilled yet.
        /// </summary>
        public bool CzyZkNiezrealizowane()
        {
            // Both conditions must hold: a ZK whose fulfilling number is null, empty or only
            // spaces gives true, so "   " counts as none; any other symbol gives false whatever
            // the number.
            return Symbol == SymbolDokumentu.ZK && string.IsNullOrWhiteSpace(NumerDokumentuRealizujacego);
        }

        #endregion

        #region IZrodloAtrybutu

        /// <summary>
        /// The document's value for an attribute, boxed: text for the text kinds, int for
        /// LiczbaCalkowita and decimal for the amounts. Throws for an attribute that is not a
        /// Subiekt nexo one and for a kind the document holds no value for.
        /// </summary>
        public object GetWartoscAtrybutu(AtrybutBase atrybut)
        {
            // A null attribute is rejected before the type check, because the message in the next
            // branch calls atrybut.GetType().
            if (atrybut == null)
            {
                throw new InvalidOperationException("Nie podano atrybutu do odczytania z dokumentu Subiekta nexo");
            }
            // The pattern both checks and casts; any AtrybutBase that is not an
            // AtrybutSubiektNexoBase ends here, with its runtime type in the message.
            if (!(atrybut is AtrybutSubiektNexoBase atrybutNexo))
            {
                throw new InvalidOperationException($"Niedozwolone rzutowanie atrybutu dla dokumentu Subiekta nexo. Próba odczytania atrybutu typu: {atrybut.GetType()}");
            }

            // Text kinds may come back null when the matching property is unset; only
            // ListaPlatnosci, StalyTekst and PoleWlasne always give non-null text.
            switch (atrybutNexo.RodzajNexo)
            {
                case RodzajAtrybutuSubiektNexo.NumerDokumentu:
                    return NumerWewnetrznyPelny;
                case RodzajAtrybutuSubiektNexo.NumerKoncowy:
                    // May be null or empty when no document has fulfilled this one.
                    return NumerDokumentuRealizujacego;
                case RodzajAtrybutuSubiektNexo.ListaPlatnosci:
                    // A null Platnosci counts as empty and gives an empty string; otherwise
                    // payment form names are joined in list order, so Gotówka and Przelew give
                    // "Gotówka, Przelew". A null name becomes an empty segment.
                    return string.Join(", ", (Platnosci ?? new List<PlatnoscSubiektNexo>()).Select(x => x.NazwaFormyPlatnosci));
                case RodzajAtrybutuSubiektNexo.Uwagi:
                    return Uwagi;
                case RodzajAtrybutuSubiektNexo.Podtytul:
                    return Podtytul;
                case RodzajAtrybutuSubiektNexo.Kategoria:
                    return Kategoria;
                case RodzajAtrybutuSubiektNexo.Flaga:
                    return Flaga;
                case RodzajAtrybutuSubiektNexo.SposobDostawy:
                    return SposobDostawy;
                case RodzajAtrybutuSubiektNexo.WartoscBruttoDokumentu:
                    return WartoscBruttoPoRabacie;
                case RodzajAtrybutuSubiektNexo.WagaCalkowita:
                    return MasaCalkowita;
                // A constant text or number has no value in the document; its operations give it.
                case RodzajAtrybutuSubiektNexo.StalyTekst:
                    return string.Empty;
                // The boxed type matters to callers: 0 is an int and 0m a decimal, and unboxing a
                // boxed int straight to decimal throws InvalidCastException.
                case RodzajAtrybutuSubiektNexo.LiczbaCalkowita:
                    return 0;
                case RodzajAtrybutuSubiektNexo.LiczbaRzeczywista:
                    return 0m;
                case RodzajAtrybutuSubiektNexo.PoleWlasne:
                    {
                        // The as-cast gives null for a PoleWlasne attribute that is not an
                        // AtrybutPolaWlasnegoSubiektNexo; that case, a missing Pole and a null
                        // PolaWlasne2 all give an empty string instead of an exception.
                        var pole = (atrybutNexo as AtrybutPolaWlasnegoSubiektNexo)?.Pole;
                        if (pole == null || PolaWlasne2 == null)
                        {
                            return string.Empty;
                        }
                        // A null value from PolaWlasne2 for a known field also becomes an empty
                        // string, so this branch never returns null.
                        return PolaWlasne2.GetWartosc(pole) ?? string.Empty;
                    }
                default:
                    // Any kind not listed above fails here with its name in the message instead of
                    // yielding a default value.
                    throw new InvalidOperationException($"Brak obsługi atrybutu {atrybutNexo.RodzajNexo} dla dokumentu Subiekta nexo");
            }
        }

        #endregion
    }
}
