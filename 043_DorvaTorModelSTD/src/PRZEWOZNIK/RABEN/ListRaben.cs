/*
 * Holds one Raben consignment note as a change-notifying model: message and document numbers, four
 * parties, pickup and delivery time windows, extra services and a list of packages. Callers fill
 * the properties and may derive the planned delivery window from the chosen service through
 * UstawGodzineNd, UstawGodzinyFix or UstawGodzinyHmd, which all funnel into
 * UstawPlanowaneDoreczenie. GetInsertQueryList and GetInsertQueryPodpaczki then build SQL INSERT
 * text for RABEN_LIST and RABEN_PACZKA, and the same id argument ties the list row to its package
 * rows. For history, GetRekordHistorii builds a summary record. ZapiszIdPodpaczek stores history
 * ids back onto the packages by position, and GetPodpaczkaHistorii carries them into
 * PodpaczkaHistorii objects.
 */
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.HISTORIA;
using DorvaTor.ModelSTD.HISTORIA.ENUMS;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.RABEN.ENUMS;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.RABEN
{
  /// <summary>
  /// List przewozowy dla Raben
  /// </summary>
  [Serializable]
  public class ListRaben : RekordNadaniaBase, IZapytanieHistorii, IWspolneDaneRaben
  {
    /// <summary>
    /// Like every field below, this is assigned only through its property setter, so each real
    /// change goes through OnPropertyChanged.
    /// </summary>
    private string _identyfikatorKomunikatu;

    private string _numerFaktury;

    /// <summary>
    /// Backs ReferencjaPrzesylkii, which is written to the NUMER_REFERENCYJNY column.
    /// </summary>
    private string _referencjaPrzesylki;

    private string _incoterms;

    private string _numerWZ;

    private string _numerZamowieniaOdbiorcy;

    private RodzajPrzesylkiRaben _rodzajPrzesylki;

    /// <summary>
    /// Backs TypProduktu, not a property named after the field.
    /// </summary>
    private TypProduktuRaben _typPrzesylki;

    private string _instrukcjaTransportu;

    private string _instrukcjePodjecia;

    private string _rodzajZabezpieczen;

    private string _identyfikatorPlatnika;

    private PartnerRaben _nadawca;

    private PartnerRaben _adresZaladunku;

    private PartnerRaben _odbiorca;

    private PartnerRaben _adresRozladunku;

    /// <summary>
    /// Start and end fields come in pairs; the planned delivery pair is rewritten by
    /// UstawPlanowaneDoreczenie and cleared to DateTime.MinValue by ResetujDateDoreczenia.
    /// </summary>
    private DateTime _planowanePodjecieStart;

    private DateTime _planowanePodjecieKoniec;

    private DateTime _planowaneDoreczenieStart;

    private DateTime _planowaneDoreczenieKoniec;

    /// <summary>
    /// Written to the ZWR_DATA_DOR_START and ZWR_DATA_DOR_KONIEC columns together with its end
    /// counterpart.
    /// </summary>
    private DateTime _obliczonaDataDoreczeniaStart;

    private DateTime _obliczonaDataDoreczeniaKoniec;

    private UslugiRaben _uslugi;

    /// <summary>
    /// The list is held by reference, so callers that add packages to it change this note without
    /// raising a notification.
    /// </summary>
    private List<PodpaczkaRaben> _podpaczki;

    public string IdentyfikatorKomunikatu
    {
      get => _identyfikatorKomunikatu;
      set
      {
        // The static string.Equals compares ordinally and handles null, so only an actual change
        // notifies; for example "abc" replaced by "ABC" still counts as a change.
        if (string.Equals(_identyfikatorKomunikatu, value)) return;
        _identyfikatorKomunikatu = value;
        OnPropertyChanged(nameof(IdentyfikatorKomunikatu));
      }
    }

    public string NumerFaktury
    {
      get => _numerFaktury;
      set
      {
        if (string.Equals(_numerFaktury, value)) return;
        _numerFaktury = value;
        OnPropertyChanged(nameof(NumerFaktury));
      }
    }

    /// <summary>
    /// The property name with the doubled i is used as it stands in nameof, so bindings must use
    /// that exact spelling.
    /// </summary>
    public string ReferencjaPrzesylkii
    {
      get => _referencjaPrzesylki;
      set
      {
        if (string.Equals(_referencjaPrzesylki, value)) return;
        _referencjaPrzesylki = value;
        OnPropertyChanged(nameof(ReferencjaPrzesylkii));
      }
    }

    public string Incoterms
    {
      get => _incoterms;
      set
      {
        if (string.Equals(_incoterms, value)) return;
        _incoterms = value;
        OnPropertyChanged(nameof(Incoterms));
      }
    }

    public string NumerWZ
    {
      get => _numerWZ;
      set
      {
        if (string.Equals(_numerWZ, value)) return;
        _numerWZ = value;
        OnPropertyChanged(nameof(NumerWZ));
      }
    }

    public string NumerZamowieniaOdbiorcy
    {
      get => _numerZamowieniaOdbiorcy;
      set
      {
        if (string.Equals(_numerZamowieniaOdbiorcy, value)) return;
        _numerZamowieniaOdbiorcy = value;
        OnPropertyChanged(nameof(NumerZamowieniaOdbiorcy));
      }
    }

    public RodzajPrzesylkiRaben RodzajPrzesylki
    {
      get => _rodzajPrzesylki;
      set
      {
        // The enum values are compared directly, and the value is cast to short when it goes into
        // RODZAJ_PRZESYLKI.
        if (_rodzajPrzesylki == value) return;
        _rodzajPrzesylki = value;
        OnPropertyChanged(nameof(RodzajPrzesylki));
      }
    }

    /// <summary>
    /// Cast to int for the TYP_PRODUKTU column.
    /// </summary>
    public TypProduktuRaben TypProduktu
    {
      get => _typPrzesylki;
      set
      {
        if (_typPrzesylki == value) return;
        _typPrzesylki = value;
        OnPropertyChanged(nameof(TypProduktu));
      }
    }

    public string InstrukcjaTransportu
    {
      get => _instrukcjaTransportu;
      set
      {
        if (string.Equals(_instrukcjaTransportu, value)) return;
        _instrukcjaTransportu = value;
        OnPropertyChanged(nameof(InstrukcjaTransportu));
      }
    }

    public string InstrukcjePodjecia
    {
      get => _instrukcjePodjecia;
      set
      {
        if (string.Equals(_instrukcjePodjecia, value)) return;
        _instrukcjePodjecia = value;
        OnPropertyChanged(nameof(InstrukcjePodjecia));
      }
    }

    public string RodzajZabezpieczen
    {
      get => _rodzajZabezpieczen;
      set
      {
        if (string.Equals(_rodzajZabezpieczen, value)) return;
        _rodzajZabezpieczen = value;
        OnPropertyChanged(nameof(RodzajZabezpieczen));
      }
    }

    public string IdentyfikatorPlatnika
    {
      get => _identyfikatorPlatnika;
      set
      {
        if (string.Equals(_identyfikatorPlatnika, value)) return;
        _identyfikatorPlatnika = value;
        OnPropertyChanged(nameof(IdentyfikatorPlatnika));
      }
    }

    public PartnerRaben Nadawca
    {
      get => _nadawca;
      set
      {
        // Uses the static object.Equals, so whether an equal but distinct PartnerRaben counts as
        // unchanged depends on how that type defines equality; null replaced by null returns
        // early.
        if (Equals(_nadawca, value)) return;
        _nadawca = value;
        OnPropertyChanged(nameof(Nadawca));
      }
    }

    public PartnerRaben AdresZaladunku
    {
      get => _adresZaladunku;
      set
      {
        if (Equals(_adresZaladunku, value)) return;
        _adresZaladunku = value;
        OnPropertyChanged(nameof(AdresZaladunku));
      }
    }

    public PartnerRaben Odbiorca
    {
      get => _odbiorca;
      set
      {
        if (Equals(_odbiorca, value)) return;
        _odbiorca = value;
        OnPropertyChanged(nameof(Odbiorca));
      }
    }

    public PartnerRaben AdresRozladunku
    {
      get => _adresRozladunku;
      set
      {
        if (Equals(_adresRozladunku, value)) return;
        _adresRozladunku = value;
        OnPropertyChanged(nameof(AdresRozladunku));
      }
    }

    public DateTime PlanowanePodjecieStart
    {
      get => _planowanePodjecieStart;
      set
      {
        // Boxed DateTime values compare by their date and time value, so setting the same instant
        // again raises no notification.
        if (Equals(_planowanePodjecieStart, value)) return;
        _planowanePodjecieStart = value;
        OnPropertyChanged(nameof(PlanowanePodjecieStart));
      }
    }

    public DateTime PlanowanePodjecieKoniec
    {
      get => _planowanePodjecieKoniec;
      set
      {
        if (Equals(_planowanePodjecieKoniec, value)) return;
        _planowanePodjecieKoniec = value;
        OnPropertyChanged(nameof(PlanowanePodjecieKoniec));
      }
    }

    public DateTime PlanowaneDoreczenieStart
    {
      get => _planowaneDoreczenieStart;
      set
      {
        if (Equals(_planowaneDoreczenieStart, value)) return;
        _planowaneDoreczenieStart = value;
        OnPropertyChanged(nameof(PlanowaneDoreczenieStart));
      }
    }

    public DateTime PlanowaneDoreczenieKoniec
    {
      get => _planowaneDoreczenieKoniec;
      set
      {
        if (Equals(_planowaneDoreczenieKoniec, value)) return;
        _planowaneDoreczenieKoniec = value;
        OnPropertyChanged(nameof(PlanowaneDoreczenieKoniec));
      }
    }

    public DateTime ObliczonaDataDoreczeniaStart
    {
      get => _obliczonaDataDoreczeniaStart;
      set
      {
        if (Equals(_obliczonaDataDoreczeniaStart, value)) return;
        _obliczonaDataDoreczeniaStart = value;
        OnPropertyChanged(nameof(ObliczonaDataDoreczeniaStart));
      }
    }

    public DateTime ObliczonaDataDoreczeniaKoniec
    {
      get => _obliczonaDataDoreczeniaKoniec;
      set
      {
        if (Equals(_obliczonaDataDoreczeniaKoniec, value)) return;
        _obliczonaDataDoreczeniaKoniec = value;
        OnPropertyChanged(nameof(ObliczonaDataDoreczeniaKoniec));
      }
    }

    public UslugiRaben Uslugi
    {
      get => _uslugi;
      set
      {
        if (Equals(_uslugi, value)) return;
        _uslugi = value;
        OnPropertyChanged(nameof(Uslugi));
      }
    }

    public List<PodpaczkaRaben> Podpaczki
    {
      get => _podpaczki;
      set
      {
        // List<T> does not override Equals, so only assigning the very same list instance is
        // skipped; a new list with identical contents still notifies.
        if (Equals(_podpaczki, value)) return;
        _podpaczki = value;
        OnPropertyChanged(nameof(Podpaczki));
      }
    }

    /// <summary>
    /// The four partners, the services and the package list start as empty instances because the
    /// query and history methods read their members, for example Nadawca.Nazwa or
    /// Uslugi.KwotaPobrania, without null checks. Assigning through the properties here also raises
    /// the change notifications.
    /// </summary>
    public ListRaben()
    {
      Nadawca = new PartnerRaben();
      Odbiorca = new PartnerRaben();
      AdresZaladunku = new PartnerRaben();
      AdresRozladunku = new PartnerRaben();
      Uslugi = new UslugiRaben();
      Podpaczki = new List<PodpaczkaRaben>();
    }

    /// <summary>
    /// Builds one INSERT statement by interpolating every value straight into the SQL text, with id
    /// used as the row key. Text values sit between single quotes, enums are cast to numbers, and
    /// amounts, flags and dates go through the FormatujLiczba, FormatujBool and FormatujData
    /// helpers with the given culture and date format. The column list and the VALUES list are
    /// matched purely by position, so a new column has to be added at the same position in both.
    /// </summary>
    public string GetInsertQueryList(int id, CultureInfo kultura, string formatDaty)
    {
      // IdentyfikatorKomunikatu and ReferencjaPrzesylkii skip Escape and only double their single
      // quotes. A null value interpolates as nothing, so the column receives ''. The NazwaSkrocona
      // values use ?. and ?? so that a null partner or null name also yields ''.
      return $@"INSERT INTO RABEN_LIST (ID, ID_KOMUNIKATU, NR_FAKTURY, NUMER_REFERENCYJNY, RODZAJ_PRZESYLKI, TYP_PRODUKTU, INSTR_PODJECIA, INSTR_TRANSPORTU, NAD_NAZWA, NAD_NAZWISKO, NAD_TELEFON, NAD_EMAIL, NAD_KRAJ, NAD_KOD_POCZTOWY, NAD_MIASTO, NAD_ULICA, ZAL_NAZWA, ZAL_NAZWISKO, ZAL_TELEFON, ZAL_EMAIL, ZAL_KRAJ, ZAL_KOD_POCZTOWY, ZAL_MIASTO, ZAL_ULICA, ODB_NAZWA, ODB_NAZWISKO, ODB_TELEFON, ODB_EMAIL, ODB_KRAJ, ODB_KOD_POCZTOWY, ODB_MIASTO, ODB_ULICA, ROZ_NAZWA, ROZ_NAZWISKO, ROZ_TELEFON, ROZ_EMAIL, ROZ_KRAJ, ROZ_KOD_POCZTOWY, ROZ_MIASTO, ROZ_ULICA, POBRANIE, POBRANIE_WALUTA, ZWR_PALET_ROP, ZWR_DOK_ROD, DATA_POD_START, DATA_POD_KONIEC, DATA_DOR_START, DATA_DOR_KONIEC, ZWR_DATA_DOR_START, ZWR_DATA_DOR_KONIEC,
    INCOTERMS, NR_ZAM_ODB, NUMER_WZ, AWIZACJA_TEL_CALL, ZALADUNEK_HLO, ROZLADUNEK_HUN, AWIZACJA_SMS_ISMS , DOR_SOBOTA_SAT, 
    RODZAJ_ZABEZPIECZENIA, ID_PLATNIKA, NAD_ID, ROZ_ID, ZAL_ID, ODB_ID, DOR_ND, DOR_FIX, DOR_HMD)
 VALUES (
{id}, -- *ID, 
'{IdentyfikatorKomunikatu?.Replace("'", "''")}', -- ID_KOMUNIKATU, 
'{Escape(NumerFaktury, 255)}', -- NR_FAKTURY, 
'{ReferencjaPrzesylkii?.Replace("'", "''")}', -- NUMER_REFERENCYJNY, 
{(short)RodzajPrzesylki}, -- *RODZAJ_PRZESYLKI, 
{(int)TypProduktu}, -- *TYP_PRODUKTU, 
'{Escape(InstrukcjePodjecia, 255)}', -- INSTR_PODJECIA,
'{Escape(InstrukcjaTransportu, 255)}', -- INSTR_TRANSPORTU 
'{Escape(Nadawca.Nazwa, 255)}', -- NAD_NAZWA, 
'{Escape(Nadawca.OsobaKontaktowa, 255)}', -- NAD_NAZWISKO, 
'{Escape(Nadawca.Telefon, 50)}', -- NAD_TELEFON, 
'{Escape(Nadawca.Email, 255)}', -- NAD_EMAIL, 
'{Escape(Nadawca.KodKraju, 5)}', -- NAD_KRAJ, 
'{Escape(Nadawca.KodPocztowy, 20)}', -- NAD_KOD_POCZTOWY, 
'{Escape(Nadawca.Miasto, 200)}', -- NAD_MIASTO, 
'{Escape(Nadawca.Adres, 255)}', -- NAD_ULICA, 
'{Escape(AdresZaladunku.Nazwa, 255)}', -- ZAL_NAZWA, 
'{Escape(AdresZaladunku.OsobaKontaktowa, 255)}', -- ZAL_NAZWISKO, 
'{Escape(AdresZaladunku.Telefon, 50)}', -- ZAL_TELEFON, 
'{Escape(AdresZaladunku.Email, 255)}', -- ZAL_EMAIL, 
'{Escape(AdresZaladunku.KodKraju, 5)}', -- ZAL_KRAJ, 
'{Escape(AdresZaladunku.KodPocztowy, 20)}', -- ZAL_KOD_POCZTOWY, 
'{Escape(AdresZaladunku.Miasto, 200)}', -- ZAL_MIASTO, 
'{Escape(AdresZaladunku.Adres, 255)}', -- ZAL_ULICA, 
'{Escape(Odbiorca.Nazwa, 255)}', -- ODB_NAZWA, 
'{Escape(Odbiorca.OsobaKontaktowa, 255)}', -- ODB_NAZWISKO, 
'{Escape(Odbiorca.Telefon, 50)}', -- ODB_TELEFON, 
'{Escape(Odbiorca.Email, 255)}', -- ODB_EMAIL, 
'{Escape(Odbiorca.KodKraju, 5)}', -- ODB_KRAJ, 
'{Escape(Odbiorca.KodPocztowy, 20)}', -- ODB_KOD_POCZTOWY, 
'{Escape(Odbiorca.Miasto, 200)}', -- ODB_MIASTO, 
'{Escape(Odbiorca.Adres, 255)}', -- ODB_ULICA, 
'{Escape(AdresRozladunku.Nazwa, 255)}', -- ROZ_NAZWA, 
'{Escape(AdresRozladunku.OsobaKontaktowa, 255)}', -- ROZ_NAZWISKO, 
'{Escape(AdresRozladunku.Telefon, 50)}', -- ROZ_TELEFON, 
'{Escape(AdresRozladunku.Email, 255)}', -- ROZ_EMAIL, 
'{Escape(AdresRozladunku.KodKraju, 5)}', -- ROZ_KRAJ, 
'{Escape(AdresRozladunku.KodPocztowy, 20)}', -- ROZ_KOD_POCZTOWY, 
'{Escape(AdresRozladunku.Miasto, 200)}', -- ROZ_MIASTO, 
'{Escape(AdresRozladunku.Adres, 255)}', -- ROZ_ULICA, 
{FormatujLiczba(Uslugi.KwotaPobrania, kultura)}, -- *POBRANIE, 
'{Escape(Uslugi.KwotaPobraniaWaluta, 3)}', -- POBRANIE_WALUTA, 
'{FormatujBool(Uslugi.ZwrotPaletRop)}', --ZWR_PALET_ROP, 
'{FormatujBool(Uslugi.ZwrotDokumentowRod)}', -- ZWR_DOK_ROD
'{FormatujData(PlanowanePodjecieStart, formatDaty, kultura)}', -- DATA_POD_START
'{FormatujData(PlanowanePodjecieKoniec, formatDaty, kultura)}', -- DATA_POD_KONIEC
'{FormatujData(PlanowaneDoreczenieStart, formatDaty, kultura)}', -- DATA_DOR_START
'{FormatujData(PlanowaneDoreczenieKoniec, formatDaty, kultura)}', -- DATA_DOR_KONIEC
'{FormatujData(ObliczonaDataDoreczeniaStart, formatDaty, kultura)}', -- ZWR_DATA_DOR_START
'{FormatujData(ObliczonaDataDoreczeniaKoniec, formatDaty, kultura)}', -- ZWR_DATA_DOR_KONIEC
'{Escape(Incoterms, 5)}', -- INCOTERMS
'{Escape(NumerZamowieniaOdbiorcy, 255)}', -- NR_ZAM_ODB
'{Escape(NumerWZ, 255)}', -- NUMER_WZ
'{FormatujBool(Uslugi.AwizacjaTelefonicznaCall)}', -- AWIZACJA_TEL_CALL
'{FormatujBool(Uslugi.ZaladunekHlo)}', -- ZALADUNEK_HLO
'{FormatujBool(Uslugi.RozladunekHun)}', -- ROZLADUNEK_HUN
'{FormatujBool(Uslugi.AwizacjaSmsIsms)}', -- AWIZACJA_SMS_ISMS
'{FormatujBool(Uslugi.DoreczenieWSoboteSat)}', -- DOR_SOBOTA_SAT
'{Escape(RodzajZabezpieczen, 255)}', --  RODZAJ_ZABEZPIECZENIA
'{Escape(IdentyfikatorPlatnika, 30)}', -- ID_PLATNIKA
'{Escape(Nadawca?.NazwaSkrocona ?? string.Empty, 30)}', -- NAD_ID
'{Escape(AdresRozladunku?.NazwaSkrocona ?? string.Empty, 30)}', -- ROZ_ID
'{Escape(AdresZaladunku?.NazwaSkrocona ?? string.Empty, 30)}', -- ZAL_ID
'{Escape(Odbiorca?.NazwaSkrocona ?? string.Empty, 30)}', -- ODB_ID
{(int)Uslugi.NextDay}, -- DOR_ND
{(int)Uslugi.DoreczenieOGodzinieFix}, -- DOR_FIX
{(int)Uslugi.DoreczenieDoPrywatnejHmd} -- DOR_HMD
);";
    }

    /// <summary>
    /// Concatenates one INSERT per package, each followed by a line break. Every row gets ID_LIST =
    /// id, and the database assigns its own key through gen_id on GEN_RABEN_PACZKA_ID, so callers
    /// must pass the same id used for GetInsertQueryList. An empty package list returns an empty
    /// string.
    /// </summary>
    public string GetInsertQueryPodpaczki(int id, CultureInfo kultura, string formatDaty)
    {
      var sb = new StringBuilder();
      foreach (var paczkaRaben in Podpaczki)
      {
        // Whole-number counts use the parameterless ToString, while measures and values go through
        // FormatujLiczba with the passed culture.
        var sqlPodpaczka = $@"INSERT INTO RABEN_PACZKA (ID, ID_LIST, WAGA, DLUGOSC, SZEROKOSC, WYSOKOSC, OPIS, OBJETOSC, MIEJSC_PAL, WARTOSC, WARTOSC_WALUTA, LICZBA_OPAKOWAN, LICZBA_OPAKOWAN_ZWR, KOD_OPAKOWANIA, LICZBA_JEDN_TRANSPORT, TYP_TOWARU)
 VALUES (
gen_id(GEN_RABEN_PACZKA_ID, 1), -- *ID, 
{id}, -- *ID_LIST, 
{FormatujLiczba(paczkaRaben.Waga, kultura)}, -- *WAGA, 
{FormatujLiczba(paczkaRaben.Dlugosc, kultura)}, -- *DLUGOSC, 
{FormatujLiczba(paczkaRaben.Szerokosc, kultura)}, -- *SZEROKOSC, 
{FormatujLiczba(paczkaRaben.Wysokosc, kultura)}, -- *WYSOKOSC, 
'{Escape(paczkaRaben.Opis, 100)}', -- OPIS, 
{FormatujLiczba(paczkaRaben.Objetosc, kultura)}, -- *OBJETOSC, 
{FormatujLiczba(paczkaRaben.MiejscPaletowych, kultura)}, -- *MIEJSC_PAL, 
{FormatujLiczba(paczkaRaben.Wartosc, kultura)}, -- *WARTOSC, 
'{Escape(paczkaRaben.WartoscWaluta, 3)}', -- WARTOSC_WALUTA, 
{paczkaRaben.LiczbaOpakowan.ToString()}, -- *LICZBA_OPAKOWAN, 
{paczkaRaben.LiczbaOpakowanZwrotnych.ToString()}, -- *LICZBA_OPAKOWAN_ZWR, 
'{Escape(paczkaRaben.KodOpakowania, 10)}', -- KOD_OPAKOWANIA, 
{paczkaRaben.LiczbaJednostekTransportowych.ToString()}, -- *LICZBA_JEDN_TRANSPORT
'{Escape(paczkaRaben.TypTowaru, 10)}' -- TYP_TOWARU
);";
        // AppendLine keeps each statement on its own line in the combined script.
        sb.AppendLine(sqlPodpaczka);
      }
      return sb.ToString();
    }

    /// <summary>
    /// Maps this note to a RekordHistorii. Recipient data is taken from AdresRozladunku rather than
    /// Odbiorca, and the country name is looked up through slokraje from the unloading country
    /// code. Fields that this note does not hold, such as NIP, first name and house and flat
    /// numbers, are set to empty strings.
    /// </summary>
    public RekordHistorii GetRekordHistorii(IHistoriaSlownikKrajow slokraje)
    {
      var rh = new RekordHistorii();
      rh.ZapiszDaneZrodla(this);
      rh.CzyIgnorowany = false;
      // A null Uslugi gives 0 instead of failing; the insurance amount is always 0 for this
      // carrier.
      rh.KwotaPobrania = Uslugi?.KwotaPobrania ?? 0;
      rh.KwotaUbezpieczenia = 0;
      // The invoice number serves as the content description in history.
      rh.OpisZawartosci = NumerFaktury;
      rh.Uwagi = string.Empty;

      // A null package list gives 0 packages and weight 0. For example, packages weighing 12.5 and
      // 7.5 give LiczbaPaczek 2 and WagaPaczek 20.
      rh.LiczbaPaczek = Podpaczki?.Count ?? 0;
      rh.WagaPaczek = Podpaczki?.Sum(x => x.Waga) ?? 0;

      rh.NazwaOdbiorcy = AdresRozladunku.Nazwa;
      rh.NumerNIPOdbiorcy = string.Empty;
      rh.ImieOdbiorcy = string.Empty;
      rh.NazwiskoOdbiorcy = AdresRozladunku.OsobaKontaktowa;

      rh.KodKrajuOdbiorcy = AdresRozladunku.KodKraju;
      // Only this line needs slokraje; the code itself is copied unchanged into KodKrajuOdbiorcy.
      rh.NazwakrajuOdbiorcy = slokraje.GetNazwaKraju(AdresRozladunku.KodKraju);
      rh.KodPocztowyOdbiorcy = AdresRozladunku.KodPocztowy;
      rh.MiastoOdbiorcy = AdresRozladunku.Miasto;
      rh.UlicaOdbiorcy = AdresRozladunku.Adres;
      rh.NumerDomuOdbiorcy = string.Empty;
      rh.NumerLokaluOdbiorcy = string.Empty;

      rh.EmailOdbiorcy = AdresRozladunku.Email;
      rh.TelefonOdbiorcy = AdresRozladunku.Telefon;

      rh.CzyFirma = false;

      return rh;
    }

    /// <summary>
    /// Counts whatever list the Podpaczki setter or SetPaczki last stored.
    /// </summary>
    public int GetLiczbaPodpaczek()
    {
      return Podpaczki.Count;
    }

    /// <summary>
    /// Assigns history ids to packages by position: identyfikatory[0] goes to the first package,
    /// identyfikatory[1] to the second, and so on. The list therefore needs at least as many
    /// entries as Podpaczki and in the same order. A null or empty package list leaves everything
    /// unchanged.
    /// </summary>
    public void ZapiszIdPodpaczek(List<long> identyfikatory)
    {
      if (Podpaczki?.Any() == true)
      {
        for (int i = 0; i < Podpaczki.Count; i++)
        {
          Podpaczki[i].IdHistorii = identyfikatory[i];
        }
      }
    }

    /// <summary>
    /// Returns one PodpaczkaHistorii per package, or an empty list when Podpaczki is null or empty.
    /// IdHistorii must already have been set by ZapiszIdPodpaczek to carry a real id. Extra package
    /// data that has no dedicated field is appended as text through DodajOpis.
    /// </summary>
    public override List<PodpaczkaHistorii> GetPodpaczkaHistorii()
    {
      var listaDoZapisania = new List<PodpaczkaHistorii>();
      if (Podpaczki != null && Podpaczki.Any())
      {
        foreach (var paczkaRaben in Podpaczki)
        {
          var podpDoZapis = new PodpaczkaHistorii();
          // IdListu and IdHistorii are copied as they are, and the packaging code becomes the
          // history Typ.
          podpDoZapis.IdListu = paczkaRaben.IdListu;
          podpDoZapis.Id = paczkaRaben.IdHistorii;
          podpDoZapis.Typ = paczkaRaben.KodOpakowania;
          podpDoZapis.Dlugosc = paczkaRaben.Dlugosc;
          podpDoZapis.Szerokosc = paczkaRaben.Szerokosc;
          podpDoZapis.Wysokosc = paczkaRaben.Wysokosc;
          podpDoZapis.Waga = paczkaRaben.Waga;

          //przekopiowanie pól ogólnych
          if (paczkaRaben.Objetosc > 0)
            podpDoZapis.DodajOpis(
              $"{DodatkowePolaPodpaczki.Objetosc}: {paczkaRaben.Objetosc.ToString()}"
            );
          // Each extra entry is added only for a positive value or non-blank text, so zero counts
          // and empty descriptions leave no trace. The Objetosc entry uses ": " while the others
          // use "=", and the parameterless ToString formats with the thread's current culture.
          if (paczkaRaben.LiczbaOpakowan > 0)
            podpDoZapis.DodajOpis(
              $"{DodatkowePolaPodpaczki.LiczbaOpakowan}={paczkaRaben.LiczbaOpakowan.ToString()}"
            );
          if (paczkaRaben.LiczbaOpakowanZwrotnych > 0)
            podpDoZapis.DodajOpis(
              $"{DodatkowePolaPodpaczki.LiczbaOpakowanZwrotnych}={paczkaRaben.LiczbaOpakowanZwrotnych.ToString()}"
            );
          if (paczkaRaben.MiejscPaletowych > 0)
            podpDoZapis.DodajOpis(
              $"{DodatkowePolaPodpaczki.LiczbaOpakowanZwrotnych}={paczkaRaben.MiejscPaletowych}"
            );
          // The value is followed by a space and its currency code; for example, 150 with PLN
          // gives "=150 PLN" after the field name.
          if (paczkaRaben.Wartosc > 0)
            podpDoZapis.DodajOpis(
              $"{DodatkowePolaPodpaczki.Wartosc}={paczkaRaben.Wartosc} {paczkaRaben.WartoscWaluta}"
            );
          if (paczkaRaben.LiczbaJednostekTransportowych > 0)
            podpDoZapis.DodajOpis(
              $"{DodatkowePolaPodpaczki.JednostekTransportowych}={paczkaRaben.LiczbaJednostekTransportowych}"
            );
          // Whitespace-only descriptions are treated as absent.
          if (!string.IsNullOrWhiteSpace(paczkaRaben.Opis))
            podpDoZapis.DodajOpis(
              $"{DodatkowePolaPodpaczki.OpisZawartosci}={paczkaRaben.Opis}"
            );

          // Order in the result follows the order of Podpaczki.
          listaDoZapisania.Add(podpDoZapis);
        }
      }

      return listaDoZapisania;
    }

    public void Konwertuj(DataRow wierszZBazyHistorii, CultureInfo kultura, string formatDaty)
    {
    }

    /// <summary>
    /// Stores the given list itself rather than a copy, so later changes to paczkiDoListu show up
    /// in this note.
    /// </summary>
    public void SetPaczki(List<PodpaczkaRaben> paczkiDoListu)
    {
      Podpaczki = paczkiDoListu;
    }

    /// <summary>
    /// Replaces only the time of day of both planned delivery bounds and zeroes the seconds. Each
    /// bound keeps its own existing date, or falls back to tomorrow when it is still
    /// DateTime.MinValue. For example, with both unset and arguments 06,00,08,00, the window
    /// becomes tomorrow 06:00 to tomorrow 08:00; if the start already holds day D at 09:30, it
    /// becomes day D 06:00.
    /// </summary>
    public void UstawPlanowaneDoreczenie(int startH, int startM, int koniecH, int koniecM)
    {
      // DateTime.MinValue marks an unset date, which is the state ResetujDateDoreczenia restores.
      var dataKtoraJest = PlanowaneDoreczenieStart == DateTime.MinValue
        ? DateTime.Today.AddDays(1)
        : PlanowaneDoreczenieStart;
      PlanowaneDoreczenieStart = new DateTime(dataKtoraJest.Year, dataKtoraJest.Month,
        dataKtoraJest.Day, startH, startM, 0);
      // The end bound is resolved separately from the start, so the two can lie on different days
      // if they were set that way earlier.
      var dataKtoraJestNd = PlanowaneDoreczenieKoniec == DateTime.MinValue
        ? DateTime.Today.AddDays(1)
        : PlanowaneDoreczenieKoniec;
      PlanowaneDoreczenieKoniec = new DateTime(dataKtoraJestNd.Year, dataKtoraJestNd.Month,
        dataKtoraJestNd.Day, koniecH, koniecM, 0);
    }

    /// <summary>
    /// Clearing both bounds makes the next UstawPlanowaneDoreczenie call fall back to tomorrow
    /// instead of keeping an earlier date.
    /// </summary>
    public void ResetujDateDoreczenia()
    {
      PlanowaneDoreczenieStart = DateTime.MinValue;
      PlanowaneDoreczenieKoniec = DateTime.MinValue;
    }

    /// <summary>
    /// Maps the next-day service to a window starting at 06:00 and ending at the hour in its name,
    /// for example Nd12 gives 06:00 to 12:00. Any value without a case, including Brak, leaves the
    /// dates unchanged.
    /// </summary>
    public void UstawGodzineNd()
    {
      switch (Uslugi.NextDay)
      {
        case UslugaNdRaben.Nd08:
          UstawPlanowaneDoreczenie(06, 00, 08, 00);
          break;
        case UslugaNdRaben.Nd10:
          UstawPlanowaneDoreczenie(06, 00, 10, 00);
          break;
        case UslugaNdRaben.Nd12:
          UstawPlanowaneDoreczenie(06, 00, 12, 00);
          break;
        case UslugaNdRaben.Nd16:
          UstawPlanowaneDoreczenie(06, 00, 16, 00);
          break;
      }
    }

    /// <summary>
    /// Same mapping for the fixed-hour service: Fix08, Fix10 and Fix12 end at 08:00, 10:00 and
    /// 12:00, all starting at 06:00; other values change nothing.
    /// </summary>
    public void UstawGodzinyFix()
    {
      switch (Uslugi.DoreczenieOGodzinieFix)
      {
        case UslugaFixRaben.Fix08:
          UstawPlanowaneDoreczenie(06, 00, 08, 00);
          break;
        case UslugaFixRaben.Fix10:
          UstawPlanowaneDoreczenie(06, 00, 10, 00);
          break;
        case UslugaFixRaben.Fix12:
          UstawPlanowaneDoreczenie(06, 00, 12, 00);
          break;
      }
    }

    /// <summary>
    /// Maps the private-delivery service to the span named in each value, for example Hmd1316 gives
    /// 13:00 to 16:00. Values without a case leave the dates unchanged.
    /// </summary>
    public void UstawGodzinyHmd()
    {
      switch (Uslugi.DoreczenieDoPrywatnejHmd)
      {
        case UslugaHmdRaben.Hmd0821:
          UstawPlanowaneDoreczenie(08, 00, 21, 00);
          break;
        case UslugaHmdRaben.Hmd0813:
          UstawPlanowaneDoreczenie(08, 00, 13, 00);
          break;
        case UslugaHmdRaben.Hmd1316:
          UstawPlanowaneDoreczenie(13, 00, 16, 00);
          break;
        case UslugaHmdRaben.Hmd1621:
          UstawPlanowaneDoreczenie(16, 00, 21, 00);
          break;
      }
    }

    /// <summary>
    /// Returns false only when all three delivery services, HMD, next day and fixed hour, are Brak;
    /// any one of them set gives true.
    /// </summary>
    public bool CzyJestZastrzezenieDoreczenia()
    {
      if (Uslugi.DoreczenieDoPrywatnejHmd == UslugaHmdRaben.Brak &&
          Uslugi.NextDay == UslugaNdRaben.Brak &&
          Uslugi.DoreczenieOGodzinieFix == UslugaFixRaben.Brak)
      {
        return false;
      }

      return true;
    }

    /// <summary>
    /// zwraca true jeżeli zarówno kraj adresu załadunku valrelio i rozładunku to PL
    /// </summary>
    /// <returns></returns>
    public bool CzyKrajowy()
    {
      // The comparison is ordinal and case-sensitive, so "pl" or a null code returns false.
      if (AdresZaladunku.KodKraju == "PL" && AdresRozladunku.KodKraju == "PL")
        return true;
      return false;
    }
  }
}
