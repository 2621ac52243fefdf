/*
 * Holds one Subiekt GT document as a set of change-notifying properties and offers it to the rest
 * of the program in three roles. It is a source record, through GetDaneZrodla and the variants
 * built from the linked source and final ids and numbers. It is a document checked for
 * completeness, through GetDaneKompletowanegoDokumentu and the forwarded status update. It is an
 * attribute source, through GetWartoscAtrybutu, which maps each Subiekt GT attribute kind to a
 * property or, for custom fields, to text parsed from PolaWlasne. All values are filled in from
 * outside, and the class never derives one stored value from another. The Czy* members and status
 * checks are computed on each call, so they always follow the latest property values.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using DorvaTor.Model.COMON.ABSTRAKTY;
using DorvaTor.Model.COMON;
using DorvaTor.Model.KOMPLETACJA;
using DorvaTor.ModelSTD.ATRYBUTY;
using DorvaTor.ModelSTD.ATRYBUTY.ENUMS;
using DorvaTor.ModelSTD.ATRYBUTY.INTERFEJSY;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.SUBIEKT_GT.ENUMS;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.MODEL.ATRYBUTY;
using DorvaTor.SUBIEKT_GT.MODEL.ATRYBUTY.ENUMS;

namespace DorvaTor.SUBIEKT_GT.MODEL
{
    /// <summary>
    /// A sales or warehouse document read from the Subiekt GT database (one row of the document
    /// list, see DataRowDoDokumentSubiektGt), with its recipient, addresses, payments, custom fields
    /// and the documents it was issued from (source) and that were issued from it (final).
    /// </summary>
    [Serializable]
    public class DokumentSubiektGT : DokumentBase, IKompletowanyDokument, IZrodloAtrybutu, DorvaTor.ModelSTD.COMMON.INTERFEJSY.IDaneZrodla
    {
        /// <summary>
        /// Creates the address list and the custom-field holder so that neither is null on a new
        /// object. Both are assigned through their properties, so two change notifications are
        /// already raised during construction.
        /// </summary>
        public DokumentSubiektGT()
        {
            Adresy = new List<AdresSubiektGt>();
            PolaWlasne = new PolaWlasneSubiektGt();
        }

        /// <summary>Data wystawienia</summary>
        public DateTime DataWystawienia { get => _dataWystawienia; set { if (Equals(_dataWystawienia, value)) return; _dataWystawienia = value; OnPropertyChanged(nameof(DataWystawienia)); } }
        /// <summary>
        /// Every setter below follows one pattern: it compares the old and new value with
        /// object.Equals and calls OnPropertyChanged only when they differ. Assigning the same
        /// value again raises nothing.
        /// </summary>
        private DateTime _dataWystawienia;

        /// <summary>Data wprowadzenia (utworzenia) dokumentu; DateTime.MinValue gdy baza jej nie ma</summary>
        public DateTime DataWprowadzenia { get => _dataWprowadzenia; set { if (Equals(_dataWprowadzenia, value)) return; _dataWprowadzenia = value; OnPropertyChanged(nameof(DataWprowadzenia)); } }
        private DateTime _dataWprowadzenia;

        /// <summary>
        /// The unit of this deferral is not set anywhere in this class; the value is stored as
        /// given.
        /// </summary>
        public int OdroczeniePlatnosci { get => _odroczeniePlatnosci; set { if (Equals(_odroczeniePlatnosci, value)) return; _odroczeniePlatnosci = value; OnPropertyChanged(nameof(OdroczeniePlatnosci)); } }
        private int _odroczeniePlatnosci;

        /// <summary>Typ dokumentu w bazie Subiekta GT (dok_Typ)</summary>
        public int Typ { get => _typ; set { if (Equals(_typ, value)) return; _typ = value; OnPropertyChanged(nameof(Typ)); } }
        /// <summary>
        /// The raw database code is kept apart from the TypDokumentu enum. Setting one does not
        /// update the other, so whoever fills the object must keep the two consistent.
        /// </summary>
        private int _typ;

        /// <summary>Podtyp dokumentu w bazie Subiekta GT (dok_Podtyp)</summary>
        public int PodTyp { get => _podTyp; set { if (Equals(_podTyp, value)) return; _podTyp = value; OnPropertyChanged(nameof(PodTyp)); } }
        private int _podTyp;

        /// <summary>
        /// Every type-based check in this class (CzyHandlowy, the ZK tests, CzyJestWystawionaFSZal)
        /// reads this enum, not the raw Typ and PodTyp codes.
        /// </summary>
        public TypDokumentuSubiektGT TypDokumentu { get => _typDokumentu; set { if (Equals(_typDokumentu, value)) return; _typDokumentu = value; OnPropertyChanged(nameof(TypDokumentu)); } }
        private TypDokumentuSubiektGT _typDokumentu;

        public int Numer { get => _numer; set { if (Equals(_numer, value)) return; _numer = value; OnPropertyChanged(nameof(Numer)); } }
        private int _numer;

        public string NumerPelny { get => _numerPelny; set { if (Equals(_numerPelny, value)) return; _numerPelny = value; OnPropertyChanged(nameof(NumerPelny)); } }
        /// <summary>
        /// This full number is the one handed out as the document number by GetDaneZrodla,
        /// GetNumerPms, GetDaneKompletowanegoDokumentu and the NumerDokumentu attribute.
        /// </summary>
        private string _numerPelny;

        public string NumerOryginalu { get => _numerOryginalu; set { if (Equals(_numerOryginalu, value)) return; _numerOryginalu = value; OnPropertyChanged(nameof(NumerOryginalu)); } }
        /// <summary>
        /// The original number becomes NumerReferencyjny in the completion data and answers the
        /// NumerOryginalny attribute.
        /// </summary>
        private string _numerOryginalu;

        /// <summary>Nazwa odbiorcy</summary>
        public string Nazwa { get => _nazwa; set { if (Equals(_nazwa, value)) return; _nazwa = value; OnPropertyChanged(nameof(Nazwa)); } }
        private string _nazwa;

        public string NazwaPelna { get => _nazwaPelna; set { if (Equals(_nazwaPelna, value)) return; _nazwaPelna = value; OnPropertyChanged(nameof(NazwaPelna)); } }
        private string _nazwaPelna;

        public long IdOdbiorcy { get => _idOdbiorcy; set { if (Equals(_idOdbiorcy, value)) return; _idOdbiorcy = value; OnPropertyChanged(nameof(IdOdbiorcy)); } }
        /// <summary>
        /// The recipient fields from here down are plain stored values. Only CzyOsobaFizyczna is
        /// read by other members of this class, through CzyAdresDostawyFirmowy.
        /// </summary>
        private long _idOdbiorcy;

        public int IdRodzajuOdbiorcy { get => _idRodzajuOdbiorcy; set { if (Equals(_idRodzajuOdbiorcy, value)) return; _idRodzajuOdbiorcy = value; OnPropertyChanged(nameof(IdRodzajuOdbiorcy)); } }
        private int _idRodzajuOdbiorcy;

        public string RodzajOdbiorcy { get => _rodzajOdbiorcy; set { if (Equals(_rodzajOdbiorcy, value)) return; _rodzajOdbiorcy = value; OnPropertyChanged(nameof(RodzajOdbiorcy)); } }
        private string _rodzajOdbiorcy;

        public string SymbolOdbiorcy { get => _symbolOdbiorcy; set { if (Equals(_symbolOdbiorcy, value)) return; _symbolOdbiorcy = value; OnPropertyChanged(nameof(SymbolOdbiorcy)); } }
        private string _symbolOdbiorcy;

        public string NIPOdbiorcy { get => _nIPOdbiorcy; set { if (Equals(_nIPOdbiorcy, value)) return; _nIPOdbiorcy = value; OnPropertyChanged(nameof(NIPOdbiorcy)); } }
        private string _nIPOdbiorcy;

        public string REGONOdbiorcy { get => _rEGONOdbiorcy; set { if (Equals(_rEGONOdbiorcy, value)) return; _rEGONOdbiorcy = value; OnPropertyChanged(nameof(REGONOdbiorcy)); } }
        private string _rEGONOdbiorcy;

        public string PESELOdbiorcy { get => _pESELOdbiorcy; set { if (Equals(_pESELOdbiorcy, value)) return; _pESELOdbiorcy = value; OnPropertyChanged(nameof(PESELOdbiorcy)); } }
        private string _pESELOdbiorcy;

        public string ImieOdbiorcy { get => _imieOdbiorcy; set { if (Equals(_imieOdbiorcy, value)) return; _imieOdbiorcy = value; OnPropertyChanged(nameof(ImieOdbiorcy)); } }
        private string _imieOdbiorcy;

        public string NazwiskoOdbiorcy { get => _nazwiskoOdbiorcy; set { if (Equals(_nazwiskoOdbiorcy, value)) return; _nazwiskoOdbiorcy = value; OnPropertyChanged(nameof(NazwiskoOdbiorcy)); } }
        private string _nazwiskoOdbiorcy;

        public string EmailOdbiorcy { get => _emailOdbiorcy; set { if (Equals(_emailOdbiorcy, value)) return; _emailOdbiorcy = value; OnPropertyChanged(nameof(EmailOdbiorcy)); } }
        private string _emailOdbiorcy;

        public string TelefonOdbiorcy { get => _telefonOdbiorcy; set { if (Equals(_telefonOdbiorcy, value)) return; _telefonOdbiorcy = value; OnPropertyChanged(nameof(TelefonOdbiorcy)); } }
        private string _telefonOdbiorcy;

        public bool CzyOsobaFizyczna { get => _czyOsobaFizyczna; set { if (Equals(_czyOsobaFizyczna, value)) return; _czyOsobaFizyczna = value; OnPropertyChanged(nameof(CzyOsobaFizyczna)); } }
        private bool _czyOsobaFizyczna;

        public bool OdbiorcaJednorazowy { get => _odbiorcaJednorazowy; set { if (Equals(_odbiorcaJednorazowy, value)) return; _odbiorcaJednorazowy = value; OnPropertyChanged(nameof(OdbiorcaJednorazowy)); } }
        private bool _odbiorcaJednorazowy;

        public bool CzyOdbiorcaMaAdresKorespondencyjny { get => _czyOdbiorcaMaAdresKorespondencyjny; set { if (Equals(_czyOdbiorcaMaAdresKorespondencyjny, value)) return; _czyOdbiorcaMaAdresKorespondencyjny = value; OnPropertyChanged(nameof(CzyOdbiorcaMaAdresKorespondencyjny)); } }
        private bool _czyOdbiorcaMaAdresKorespondencyjny;

        public bool CzyOdbiorcaMaAdresDostawy { get => _czyOdbiorcaMaAdresDostawy; set { if (Equals(_czyOdbiorcaMaAdresDostawy, value)) return; _czyOdbiorcaMaAdresDostawy = value; OnPropertyChanged(nameof(CzyOdbiorcaMaAdresDostawy)); } }
        private bool _czyOdbiorcaMaAdresDostawy;

        public int IdAdresuDostawy { get => _idAdresuDostawy; set { if (Equals(_idAdresuDostawy, value)) return; _idAdresuDostawy = value; OnPropertyChanged(nameof(IdAdresuDostawy)); } }
        /// <summary>
        /// This class keeps this id separate from AdresDostawyAdreshId and never keeps the two in
        /// step.
        /// </summary>
        private int _idAdresuDostawy;

        /// <summary>Id adresu dostawy wpisanego na dokumencie (0 gdy brak)</summary>
        public int AdresDostawyAdreshId { get => _adresDostawyAdreshId; set { if (Equals(_adresDostawyAdreshId, value)) return; _adresDostawyAdreshId = value; OnPropertyChanged(nameof(AdresDostawyAdreshId)); } }
        private int _adresDostawyAdreshId;

        /// <summary>Adres dostawy wpisany na dokumencie</summary>
        public AdresSubiektGt AdresZDokumentu { get => _adresZDokumentu; set { if (Equals(_adresZDokumentu, value)) return; _adresZDokumentu = value; OnPropertyChanged(nameof(AdresZDokumentu)); } }
        private AdresSubiektGt _adresZDokumentu;

        /// <summary>Adresy odbiorcy (główny, korespondencyjny, dostawy, z dokumentu)</summary>
        public List<AdresSubiektGt> Adresy { get => _adresy; set { if (Equals(_adresy, value)) return; _adresy = value; OnPropertyChanged(nameof(Adresy)); } }
        /// <summary>
        /// The setter compares lists by reference, because List&lt;T&gt; does not override Equals.
        /// Adding or removing addresses in the existing list raises no notification; only assigning
        /// a different list instance does.
        /// </summary>
        private List<AdresSubiektGt> _adresy;

        /// <summary>Adres, na który idzie przesyłka (wybrany z Adresy według ustawień)</summary>
        public AdresSubiektGt AdresDostawy { get => _adresDostawy; set { if (Equals(_adresDostawy, value)) return; _adresDostawy = value; OnPropertyChanged(nameof(AdresDostawy)); } }
        /// <summary>
        /// The choice from Adresy is made outside this class. Here the address is only read by
        /// GetDaneKompletowanegoDokumentu, which turns a null address into an empty string.
        /// </summary>
        private AdresSubiektGt _adresDostawy;

        public int IdKategorii { get => _idKategorii; set { if (Equals(_idKategorii, value)) return; _idKategorii = value; OnPropertyChanged(nameof(IdKategorii)); } }
        private int _idKategorii;

        public string Kategoria { get => _kategoria; set { if (Equals(_kategoria, value)) return; _kategoria = value; OnPropertyChanged(nameof(Kategoria)); } }
        private string _kategoria;

        public string DokumentTytul { get => _dokumentTytul; set { if (Equals(_dokumentTytul, value)) return; _dokumentTytul = value; OnPropertyChanged(nameof(DokumentTytul)); } }
        private string _dokumentTytul;

        public string DokumentPodtytul { get => _dokumentPodtytul; set { if (Equals(_dokumentPodtytul, value)) return; _dokumentPodtytul = value; OnPropertyChanged(nameof(DokumentPodtytul)); } }
        private string _dokumentPodtytul;

        public int IdFlagi { get => _idFlagi; set { if (Equals(_idFlagi, value)) return; _idFlagi = value; OnPropertyChanged(nameof(IdFlagi)); } }
        private int _idFlagi;

        public string NazwaFlagi { get => _nazwaFlagi; set { if (Equals(_nazwaFlagi, value)) return; _nazwaFlagi = value; OnPropertyChanged(nameof(NazwaFlagi)); } }
        private string _nazwaFlagi;

        public decimal WagaPozycji { get => _wagaPozycji; set { if (Equals(_wagaPozycji, value)) return; _wagaPozycji = value; OnPropertyChanged(nameof(WagaPozycji)); } }
        /// <summary>
        /// Returned unchanged for the WagaWszystkichTowarow attribute.
        /// </summary>
        private decimal _wagaPozycji;

        /// <summary>
        /// The short source number serves as the fallback in GetDaneRealizowanego when
        /// NumerZrodlowyPelny is null or empty.
        /// </summary>
        public string NumerZrodlowy { get => _numerZrodlowy; set { if (Equals(_numerZrodlowy, value)) return; _numerZrodlowy = value; OnPropertyChanged(nameof(NumerZrodlowy)); } }
        private string _numerZrodlowy;

        public string NumerZrodlowyPelny { get => _numerZrodlowyPelny; set { if (Equals(_numerZrodlowyPelny, value)) return; _numerZrodlowyPelny = value; OnPropertyChanged(nameof(NumerZrodlowyPelny)); } }
        private string _numerZrodlowyPelny;

        public int IdDokumentuZrodlowego { get => _idDokumentuZrodlowego; set { if (Equals(_idDokumentuZrodlowego, value)) return; _idDokumentuZrodlowego = value; OnPropertyChanged(nameof(IdDokumentuZrodlowego)); } }
        /// <summary>
        /// A value above zero marks the document as issued from another one (CzyJestRealizowany).
        /// The value is passed on as the Id in GetDaneRealizowanego.
        /// </summary>
        private int _idDokumentuZrodlowego;

        public string ZrodlowyWystawil { get => _zrodlowyWystawil; set { if (Equals(_zrodlowyWystawil, value)) return; _zrodlowyWystawil = value; OnPropertyChanged(nameof(ZrodlowyWystawil)); } }
        private string _zrodlowyWystawil;

        public int IdKoncowego { get => _idKoncowego; set { if (Equals(_idKoncowego, value)) return; _idKoncowego = value; OnPropertyChanged(nameof(IdKoncowego)); } }
        /// <summary>
        /// A value above zero marks that a final document exists (CzyJestRealizujacy). The value
        /// becomes the Id in GetDaneRealizujacego.
        /// </summary>
        private int _idKoncowego;

        public string NumerKoncowy { get => _numerKoncowy; set { if (Equals(_numerKoncowy, value)) return; _numerKoncowy = value; OnPropertyChanged(nameof(NumerKoncowy)); } }
        private string _numerKoncowy;

        public string KoncowyWystawil { get => _koncowyWystawil; set { if (Equals(_koncowyWystawil, value)) return; _koncowyWystawil = value; OnPropertyChanged(nameof(KoncowyWystawil)); } }
        private string _koncowyWystawil;

        public string Wystawil { get => _wystawil; set { if (Equals(_wystawil, value)) return; _wystawil = value; OnPropertyChanged(nameof(Wystawil)); } }
        private string _wystawil;

        /// <summary>Wartość brutto dokumentu</summary>
        public decimal Wartosc { get => _wartosc; set { if (Equals(_wartosc, value)) return; _wartosc = value; OnPropertyChanged(nameof(Wartosc)); } }
        private decimal _wartosc;

        public string Waluta { get => _waluta; set { if (Equals(_waluta, value)) return; _waluta = value; OnPropertyChanged(nameof(Waluta)); } }
        private string _waluta;

        /// <summary>Kwota pobrania wyznaczona dla dokumentu</summary>
        public decimal KwotaPobrania { get => _kwotaPobrania; set { if (Equals(_kwotaPobrania, value)) return; _kwotaPobrania = value; OnPropertyChanged(nameof(KwotaPobrania)); } }
        /// <summary>
        /// This amount drives both CzyPobraniowy and the KwotaPobrania attribute.
        /// </summary>
        private decimal _kwotaPobrania;

        public decimal KwotaPlatnosciGotowka { get => _kwotaPlatnosciGotowka; set { if (Equals(_kwotaPlatnosciGotowka, value)) return; _kwotaPlatnosciGotowka = value; OnPropertyChanged(nameof(KwotaPlatnosciGotowka)); } }
        private decimal _kwotaPlatnosciGotowka;

        public decimal KwotaPlatnosciPrzelewu { get => _kwotaPlatnosciPrzelewu; set { if (Equals(_kwotaPlatnosciPrzelewu, value)) return; _kwotaPlatnosciPrzelewu = value; OnPropertyChanged(nameof(KwotaPlatnosciPrzelewu)); } }
        private decimal _kwotaPlatnosciPrzelewu;

        public decimal KwotaPlatnosciKarta { get => _kwotaPlatnosciKarta; set { if (Equals(_kwotaPlatnosciKarta, value)) return; _kwotaPlatnosciKarta = value; OnPropertyChanged(nameof(KwotaPlatnosciKarta)); } }
        private decimal _kwotaPlatnosciKarta;

        public string NazwaPlatnosciKarta { get => _nazwaPlatnosciKarta; set { if (Equals(_nazwaPlatnosciKarta, value)) return; _nazwaPlatnosciKarta = value; OnPropertyChanged(nameof(NazwaPlatnosciKarta)); } }
        private string _nazwaPlatnosciKarta;

        public decimal KwotaPlatnosciKredytem { get => _kwotaPlatnosciKredytem; set { if (Equals(_kwotaPlatnosciKredytem, value)) return; _kwotaPlatnosciKredytem = value; OnPropertyChanged(nameof(KwotaPlatnosciKredytem)); } }
        private decimal _kwotaPlatnosciKredytem;

        public string NazwaPozycjiKredytu { get => _nazwaPozycjiKredytu; set { if (Equals(_nazwaPozycjiKredytu, value)) return; _nazwaPozycjiKredytu = value; OnPropertyChanged(nameof(NazwaPozycjiKredytu)); } }
        private string _nazwaPozycjiKredytu;

        public decimal KwotaPlatnosciKredytemKupieckim { get => _kwotaPlatnosciKredytemKupieckim; set { if (Equals(_kwotaPlatnosciKredytemKupieckim, value)) return; _kwotaPlatnosciKredytemKupieckim = value; OnPropertyChanged(nameof(KwotaPlatnosciKredytemKupieckim)); } }
        private decimal _kwotaPlatnosciKredytemKupieckim;

        public decimal KwotaPrzedplaty { get => _kwotaPrzedplaty; set { if (Equals(_kwotaPrzedplaty, value)) return; _kwotaPrzedplaty = value; OnPropertyChanged(nameof(KwotaPrzedplaty)); } }
        private decimal _kwotaPrzedplaty;

        public int IdMagazynu { get => _idMagazynu; set { if (Equals(_idMagazynu, value)) return; _idMagazynu = value; OnPropertyChanged(nameof(IdMagazynu)); } }
        private int _idMagazynu;

        public string SymbolMagazynu { get => _symbolMagazynu; set { if (Equals(_symbolMagazynu, value)) return; _symbolMagazynu = value; OnPropertyChanged(nameof(SymbolMagazynu)); } }
        private string _symbolMagazynu;

        public string Uwaga { get => _uwaga; set { if (Equals(_uwaga, value)) return; _uwaga = value; OnPropertyChanged(nameof(Uwaga)); } }
        private string _uwaga;

        public PolaWlasneSubiektGt PolaWlasne { get => _polaWlasne; set { if (Equals(_polaWlasne, value)) return; _polaWlasne = value; OnPropertyChanged(nameof(PolaWlasne)); } }
        private PolaWlasneSubiektGt _polaWlasne;

        public string NazwaPierwszegoTowaru { get => _nazwaPierwszegoTowaru; set { if (Equals(_nazwaPierwszegoTowaru, value)) return; _nazwaPierwszegoTowaru = value; OnPropertyChanged(nameof(NazwaPierwszegoTowaru)); } }
        private string _nazwaPierwszegoTowaru;

        public int LiczbaPozycji { get => _liczbaPozycji; set { if (Equals(_liczbaPozycji, value)) return; _liczbaPozycji = value; OnPropertyChanged(nameof(LiczbaPozycji)); } }
        private int _liczbaPozycji;

        public decimal IloscTowaru { get => _iloscTowaru; set { if (Equals(_iloscTowaru, value)) return; _iloscTowaru = value; OnPropertyChanged(nameof(IloscTowaru)); } }
        private decimal _iloscTowaru;

        public int IdZamowieniaSello { get => _idZamowieniaSello; set { if (Equals(_idZamowieniaSello, value)) return; _idZamowieniaSello = value; OnPropertyChanged(nameof(IdZamowieniaSello)); } }
        private int _idZamowieniaSello;

        /// <summary>
        /// For ZK documents the code 8 splits fulfilled from unfulfilled orders, as
        /// CzyZkZrealizowane and CzyZkNiezrealizowane show.
        /// </summary>
        public int StatusDokumentu { get => _statusDokumentu; set { if (Equals(_statusDokumentu, value)) return; _statusDokumentu = value; OnPropertyChanged(nameof(StatusDokumentu)); } }
        private int _statusDokumentu;

        public string StatusDokumentuOpis { get => _statusDokumentuOpis; set { if (Equals(_statusDokumentuOpis, value)) return; _statusDokumentuOpis = value; OnPropertyChanged(nameof(StatusDokumentuOpis)); } }
        private string _statusDokumentuOpis;

        /// <summary>
        /// Compared as an exact, case-sensitive string by CzyZamowienieNieZrealizowane.
        /// </summary>
        public string StatusDokumentuOpisDodatkowy { get => _statusDokumentuOpisDodatkowy; set { if (Equals(_statusDokumentuOpisDodatkowy, value)) return; _statusDokumentuOpisDodatkowy = value; OnPropertyChanged(nameof(StatusDokumentuOpisDodatkowy)); } }
        private string _statusDokumentuOpisDodatkowy;

        /// <summary>
        /// Read as bit flags by CzyJestWystawionaFSZal, which tests the bits 8 and 16.
        /// </summary>
        public int StatusDokumentuEx { get => _statusDokumentuEx; set { if (Equals(_statusDokumentuEx, value)) return; _statusDokumentuEx = value; OnPropertyChanged(nameof(StatusDokumentuEx)); } }
        private int _statusDokumentuEx;

        public string StatusDokumentuExOpis { get => _statusDokumentuExOpis; set { if (Equals(_statusDokumentuExOpis, value)) return; _statusDokumentuExOpis = value; OnPropertyChanged(nameof(StatusDokumentuExOpis)); } }
        private string _statusDokumentuExOpis;

        public StatusKsiegowyDokumentuSubiektGt StatusKsiegowy { get => _statusKsiegowy; set { if (Equals(_statusKsiegowy, value)) return; _statusKsiegowy = value; OnPropertyChanged(nameof(StatusKsiegowy)); } }
        private StatusKsiegowyDokumentuSubiektGt _statusKsiegowy;

        public StatusFiskalizacjiDokumentuSubiektGt StatusFiskalizacji { get => _statusFiskalizacji; set { if (Equals(_statusFiskalizacji, value)) return; _statusFiskalizacji = value; OnPropertyChanged(nameof(StatusFiskalizacji)); } }
        private StatusFiskalizacjiDokumentuSubiektGt _statusFiskalizacji;

        /// <summary>Set when the first address chosen by the settings was not a correct one.</summary>
        public bool CzyPierwszyAdresBledny { get => _czyPierwszyAdresBledny; set { if (Equals(_czyPierwszyAdresBledny, value)) return; _czyPierwszyAdresBledny = value; OnPropertyChanged(nameof(CzyPierwszyAdresBledny)); } }
        private bool _czyPierwszyAdresBledny;

        /// <summary>The parcel goes to a company: the recipient is not a private person.</summary>
        public bool CzyAdresDostawyFirmowy => !CzyOsobaFizyczna;

        /// <summary>True for sales documents (positions in the sales tables), false for warehouse ones.</summary>
        public bool CzyHandlowy => TypDokumentuSubiektGtHelpers.CzyHandlowy(TypDokumentu);

        /// <summary>
        /// Only a strictly positive amount counts. With 0 or a negative amount the document is not
        /// treated as cash on delivery; with 12.50 it is.
        /// </summary>
        public bool CzyPobraniowy => KwotaPobrania > 0;

        /// <summary>The document was issued from another one (for example WZ or FS from ZK).</summary>
        public bool CzyJestRealizowany => IdDokumentuZrodlowego > 0;

        /// <summary>A final document was issued from this one.</summary>
        public bool CzyJestRealizujacy => IdKoncowego > 0;

        /// <summary>
        /// This method and the two after it give the same source, Id and number that GetDaneZrodla
        /// puts into its record, one value at a time.
        /// </summary>
        public Zrodlo GetZrodlo() => Zrodlo.SubiektGT;

        public string GetIdPms() => ID.ToString();

        public string GetNumerPms() => NumerPelny;

        /// <summary>
        /// A new record is built on each call, so changes made to it do not reach the document. ID
        /// and NazwaBazyDanych are inherited from the base class.
        /// </summary>
        public override DaneZrodla GetDaneZrodla()
        {
            return new DaneZrodla
            {
                Id = ID.ToString(),
                Rodzaj = Zrodlo.SubiektGT,
                Numer = NumerPelny,
                NazwaBazy = NazwaBazyDanych
            };
        }

        /// <summary>The document this one was issued from.</summary>
        public DaneZrodla GetDaneRealizowanego()
        {
            // When no source document exists, Id comes out as "0". CzyJestRealizowany tells that
            // case apart. For the number, the full source number wins when it is non-empty;
            // otherwise the short one is used, even if it is null too.
            return new DaneZrodla
            {
                Id = IdDokumentuZrodlowego.ToString(),
                Rodzaj = Zrodlo.SubiektGT,
                Numer = string.IsNullOrEmpty(NumerZrodlowyPelny) ? NumerZrodlowy : NumerZrodlowyPelny,
                NazwaBazy = NazwaBazyDanych
            };
        }

        /// <summary>The final document issued from this one.</summary>
        public DaneZrodla GetDaneRealizujacego()
        {
            // Unlike GetDaneRealizowanego there is no fallback here: NumerKoncowy is passed on as
            // stored, null included. Id is "0" when no final document exists.
            return new DaneZrodla
            {
                Id = IdKoncowego.ToString(),
                Rodzaj = Zrodlo.SubiektGT,
                Numer = NumerKoncowy,
                NazwaBazy = NazwaBazyDanych
            };
        }

        /// <summary>
        /// A Subiekt GT document adds no extra sources. A fresh empty list is returned on each
        /// call, so a caller that adds to it changes nothing shared.
        /// </summary>
        public List<DaneZrodla> GetDodatkoweZrodla()
        {
            return new List<DaneZrodla>();
        }

        /// <summary>
        /// True only for an order (ZK) whose extra status text is "Niezrealizowane".
        /// </summary>
        public bool CzyZamowienieNieZrealizowane()
        {
            // This check reads the status text, not the status code. A null text, or the same word
            // in different letter case, gives false, so it can disagree with CzyZkNiezrealizowane
            // for the same order.
            return TypDokumentu == TypDokumentuSubiektGT.ZK && StatusDokumentuOpisDodatkowy == "Niezrealizowane";
        }

        /// <summary>
        /// ZK documents are split on status 8 (order fulfilled): exactly one of these two is true
        /// for a ZK, both are false for other types.
        /// </summary>
        public bool CzyZkNiezrealizowane()
        {
            // Any status other than 8, including 0 for a status never filled in, counts as
            // unfulfilled for a ZK.
            return TypDokumentu == TypDokumentuSubiektGT.ZK && StatusDokumentu != 8;
        }

        /// <summary>
        /// This is the exact mirror of CzyZkNiezrealizowane. Changing the status value in one of
        /// the two without the other breaks the rule that exactly one of them is true for a ZK.
        /// </summary>
        public bool CzyZkZrealizowane()
        {
            return TypDokumentu == TypDokumentuSubiektGT.ZK && StatusDokumentu == 8;
        }

        /// <summary>
        /// An order (ZK) already fulfilled with a down-payment invoice: its extended status has the
        /// flag 8 (intermediate FSzal) or 16 (final FSzal), see the status texts in DataRowDoDokumentSubiektGt.
        /// </summary>
        public bool CzyJestWystawionaFSZal()
        {
            // The check for a value above zero excludes negative codes, whose high bits would
            // otherwise match: -1 & 24 is 24. Example: a status of 24 gives 24 & 24 = 24, so true;
            // a status of 4 gives 4 & 24 = 0, so false.
            return TypDokumentu == TypDokumentuSubiektGT.ZK && StatusDokumentuEx > 0 && (StatusDokumentuEx & (8 | 16)) != 0;
        }

        public DanaKompletowanegoDokumentu GetDaneKompletowanegoDokumentu()
        {
            // AdresOdbiorcy is never null, because a missing delivery address gives an empty
            // string. The other three values are copied as stored and may be null.
            return new DanaKompletowanegoDokumentu
            {
                NumerReferencyjny = NumerOryginalu,
                AdresOdbiorcy = AdresDostawy?.GetAddressString() ?? string.Empty,
                NumerDokumentu = NumerPelny,
                Uwagi = Uwaga
            };
        }

        /// <summary>
        /// The explicit interface member cannot be called without a cast, so the unqualified call
        /// below binds to an inherited AktualizujInfoOKompletacji rather than to itself. It is a
        /// forward, not a recursion.
        /// </summary>
        void IKompletowanyDokument.AktualizujInfoOKompletacji(StanWeryfikacjiKompletnosci stan)
        {
            AktualizujInfoOKompletacji(stan);
        }

        /// <summary>
        /// Value of a document attribute: text kinds give a string, whole kinds an int and real kinds
        /// a decimal, as the attribute readers expect. Position and product kinds have no value on a
        /// document and give null.
        /// </summary>
        public object GetWartoscAtrybutu(AtrybutBase atrybut)
        {
            // A missing attribute is an error here, not a null result, so callers find out at once
            // instead of getting an empty value.
            if (atrybut == null)
            {
                throw new InvalidOperationException("Nie podano atrybutu do odczytania z dokumentu Subiekta GT");
            }
            // Only Subiekt GT attributes carry RodzajGt. Any other attribute type stops the read
            // with an exception that names the actual type.
            if (!(atrybut is AtrybutSubiektGtBase atrybutGt))
            {
                throw new InvalidOperationException($"Niedozwolone rzutowanie atrybutu dla dokumentu Subiekta GT. Próba odczytania atrybutu typu: {atrybut.GetType()}");
            }

            switch (atrybutGt.RodzajGt)
            {
                case RodzajAtrybutuSubiektGt.NumerDokumentu: return NumerPelny;
                case RodzajAtrybutuSubiektGt.NumerOryginalny: return NumerOryginalu;
                case RodzajAtrybutuSubiektGt.NumerZrodlowy: return NumerZrodlowy;
                case RodzajAtrybutuSubiektGt.NumerZrodlowyPelny: return NumerZrodlowyPelny;
                case RodzajAtrybutuSubiektGt.NumerKoncowy: return NumerKoncowy;
                case RodzajAtrybutuSubiektGt.Podtytul: return DokumentPodtytul;
                case RodzajAtrybutuSubiektGt.Kategoria: return Kategoria;
                case RodzajAtrybutuSubiektGt.Flaga: return NazwaFlagi;
                case RodzajAtrybutuSubiektGt.Uwagi: return Uwaga;
                case RodzajAtrybutuSubiektGt.NIP: return NIPOdbiorcy;
                case RodzajAtrybutuSubiektGt.Waluta: return Waluta;
                // The fixed kinds give typed defaults, not document data: "" for text, 0 boxed as
                // int and 0m boxed as decimal. A caller that unboxes to the wrong type would
                // throw.
                case RodzajAtrybutuSubiektGt.StalyTekst: return string.Empty;
                case RodzajAtrybutuSubiektGt.LiczbaCalkowita: return 0;
                case RodzajAtrybutuSubiektGt.LiczbaRzeczywista: return 0m;
                case RodzajAtrybutuSubiektGt.LiczbaPozycji: return LiczbaPozycji;
                case RodzajAtrybutuSubiektGt.WartoscBruttoDokumentu: return Wartosc;
                case RodzajAtrybutuSubiektGt.WagaWszystkichTowarow: return WagaPozycji;
                case RodzajAtrybutuSubiektGt.IloscTowaru: return IloscTowaru;
                case RodzajAtrybutuSubiektGt.KwotaPobrania: return KwotaPobrania;
                // The as cast gives null when the attribute is not a custom-field attribute.
                // GetWartoscPolaWlasnego then returns null instead of throwing.
                case RodzajAtrybutuSubiektGt.PoleWlasne:
                    return GetWartoscPolaWlasnego(atrybutGt as AtrybutSubiektGtPoleWlasne);
                default:
                    // Every kind not listed above, and any value added to the enum later, falls
                    // through to null.
                    return null;
            }
        }

        /// <summary>
        /// A custom field is read as text; number and amount fields are given as int and decimal
        /// (read in the current culture, as the list query writes them), or null when empty.
        /// </summary>
        private object GetWartoscPolaWlasnego(AtrybutSubiektGtPoleWlasne atrybut)
        {
            // A missing field definition or a null custom-field holder gives null, like an empty
            // numeric field. The constructor sets PolaWlasne, but the setter accepts null.
            if (atrybut?.Pole == null || PolaWlasne == null)
            {
                return null;
            }

            // The field is looked up by its column name, so the attribute must carry the same
            // column name that PolaWlasne was filled with.
            string tekst = PolaWlasne.PobierzZawartoscPolaPoNazwie(atrybut.Pole.NazwaKolumny);
            switch (atrybut.Rodzaj)
            {
                case RodzajAtrybutu.LiczbaCalkowita:
                    // Whole numbers are parsed as decimal first, so fractional text still
                    // succeeds. With a comma as the decimal separator, "12,7" becomes 12.7 and
                    // then 12, because the cast drops the fraction. A value outside the int range
                    // makes the cast throw OverflowException. Empty or unparsable text gives null.
                    return decimal.TryParse(tekst, NumberStyles.Any, CultureInfo.CurrentCulture, out decimal calkowita) ? (object)(int)calkowita : null;
                case RodzajAtrybutu.LiczbaRzeczywista:
                    // NumberStyles.Any also accepts currency symbols, group separators,
                    // parentheses for negatives and exponents. The same text can therefore parse
                    // differently on machines with different current cultures.
                    return decimal.TryParse(tekst, NumberStyles.Any, CultureInfo.CurrentCulture, out decimal rzeczywista) ? (object)rzeczywista : null;
                default:
                    // Every other kind is returned as text. A null field content becomes an empty
                    // string, so text attributes never yield null once the field is found.
                    return tekst ?? string.Empty;
            }
        }
    }
}
