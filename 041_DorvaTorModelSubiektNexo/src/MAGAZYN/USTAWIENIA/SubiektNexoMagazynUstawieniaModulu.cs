/*
 * Supplies the warehouse module's settings and permission identifiers for this document source.
 * Three getters load typed settings through the file-settings store, each keyed by its settings
 * class's NAZWA_PLIKU. The many constant properties tie this module to fixed setting kinds,
 * application functions and shortcuts. GetFunkcjeWWersjach refreshes AdminPrefs before copying its
 * version-dependent switches, and Filtry reads and writes three fields of the filters object
 * passed to the constructor. Nothing read from files or from AdminPrefs is cached in this class.
 */
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.MAGAZYN;
using DorvaTor.ModelSTD.MAGAZYN.INTERFEJSY;
using DorvaTor.ModelSTD.MAGAZYN.LISTA_MAGAZYNOWA;
using DorvaTor.ModelSTD.MAGAZYN.USTAWIENIA;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.WYDRUK_DEFINICJE;

namespace DorvaTor.Model.SubiektNexo.MAGAZYN.USTAWIENIA
{
    public class SubiektNexoMagazynUstawieniaModulu : IUstawieniaModuluDlaZrodla
        , IUprawnieniaDefinicjiWydrukow
    {
        private readonly IBazaUstawien _bazaUstawien;
        private IBazaUstawienPlikowych _bazaUstawienPlikowych;
        private readonly FiltryAplikacji _filtry;

        /// <summary>
        /// Stores all three dependencies without checks, so a null file store or filters object
        /// fails only when a getter or Filtry uses it.
        /// </summary>
        public SubiektNexoMagazynUstawieniaModulu(IBazaUstawien bazaUstawien, IBazaUstawienPlikowych bazaUstawienPlikowych
            , FiltryAplikacji filtry)
        {
            _bazaUstawien = bazaUstawien;
            _bazaUstawienPlikowych = bazaUstawienPlikowych;
            _filtry = filtry;
        }

        public UstawieniaWidocznosciMagazynBase GetUstawieniaWidocznosci()
        {
            // Each call asks the file-settings store again; the concrete type and its NAZWA_PLIKU
            // choose the file, and the caller receives the result typed as the base class.
            return _bazaUstawienPlikowych.ZPliku<UstawieniaWidocznosciSubiektNexoMagazyn>(
                UstawieniaWidocznosciSubiektNexoMagazyn.NAZWA_PLIKU);
        }
        /// <summary>
        /// Same pattern, applied to the warehouse list print settings file.
        /// </summary>
        public UstawieniaWydrukuListyMagazynowejBase GetUstawieniaWydrukuListyMagazynowej()
        {
            return _bazaUstawienPlikowych.ZPliku<UstawieniaWydrukuListyMagazynowejSubiektNexo>(
                UstawieniaWydrukuListyMagazynowejSubiektNexo.NAZWA_PLIKU);
        }
        public KompletacjaZMagazynuUstawieniaBase GetUstawieniaWyswietlania()
        {
            // Named GetUstawieniaWyswietlania, but it loads the
            // KompletacjaZMagazynuSubiektNexoUstawienia file, in the same way as the two getters
            // above.
            return _bazaUstawienPlikowych.ZPliku<KompletacjaZMagazynuSubiektNexoUstawienia>(
                KompletacjaZMagazynuSubiektNexoUstawienia.NAZWA_PLIKU);
        }


        /// <summary>
        /// Constant identifiers for this module's stored setting records; each getter always
        /// returns the same member.
        /// </summary>
        public RodzajUstawienia RodzajUstawieniaPodjecia { get { return RodzajUstawienia.SubiektNexoMagazynUstawieniaPodjecia; } }
        public RodzajUstawienia RodzajUstawieniaMiejscaMagazynowego { get { return RodzajUstawienia.SubiektNexoMagazynMiejsceMagazynowe; } }
        public RodzajUstawienia RodzajUstawieniaOperacji { get { return RodzajUstawienia.SubiektNexoMagazynUstawieniaOperacji; } }

        /// <summary>
        /// Builds the version-dependent feature switches for this module from the global AdminPrefs
        /// instance.
        /// </summary>
        public FunkcjeWWersjachMagazyn GetFunkcjeWWersjach()
        {
            // The refresh is called before FunkcjeWWersjach is read, so the values copied below
            // come from after the refresh.
            AdminPrefs.Instance.OdswiezDostepneFunkcjonalnosci();
            var funkcjeWWersji = AdminPrefs.Instance.FunkcjeWWersjach;
            // A new object is built on every call; every switch except MagazynDostepDoDesingera
            // comes from a SubiektNexo-prefixed property, and that one comes from a property
            // without the prefix.
            return new FunkcjeWWersjachMagazyn()
            {
                MagazynDefinicjeWydrukow = funkcjeWWersji.MagazynSubiektNexoDefinicjeWydrukow,
                MagazynPodjeciaDokumentow = funkcjeWWersji.MagazynSubiektNexoPodjeciaDokumentow,
                MagazynWyznaczanieMiejsca = funkcjeWWersji.MagazynSubiektNexoWyznaczanieMiejsca,
                MagazynAkcjePoSkanowaniu = funkcjeWWersji.MagazynSubiektNexoAkcjePoSkanowaniu,
                MagazynDostepDoDesingera = funkcjeWWersji.MagazynDostepDoDesingera,
                MagazynOperacjePoStatusie = funkcjeWWersji.MagazynSubiektNexoOperacjePoStatusie,
                MagazynOperacjeZUzytkownikami = funkcjeWWersji.MagazynSubiektNexoOperacjeZUzytkownikami

            };

        }

        /// <summary>
        /// Each Funkcja property returns one fixed FunkcjaAplikacji member named SubiektNexoMagazyn
        /// plus the function name; property and member names do not always match, as the entries
        /// below show.
        /// </summary>
        public ModelSTD.COMMON.ENUMS.FunkcjaAplikacji FunkcjaPrzygotowanieRaportu { get { return ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.SubiektNexoMagazynPrzygotowanieRaportu; } }
        public ModelSTD.COMMON.ENUMS.FunkcjaAplikacji FunkcjaPobranieDokumentow { get { return ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.SubiektNexoMagazynPobranieDokumentow; } }
        public ModelSTD.COMMON.ENUMS.FunkcjaAplikacji FunkcjaUsuwanieStanuDokumentu { get { return ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.SubiektNexoMagazynUsuwanieStanuDokumentu; } }
        public ModelSTD.COMMON.ENUMS.FunkcjaAplikacji FunkcjaUsuwanieStanuDokumentow { get { return ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.SubiektNexoMagazynUsuwanieStanuDokumentow; } }
        public ModelSTD.COMMON.ENUMS.FunkcjaAplikacji FunkcjaZmianaStanuDokumentu { get { return ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.SubiektNexoMagazynZmianaStanuDokumentu; } }
        public ModelSTD.COMMON.ENUMS.FunkcjaAplikacji FunkcjaZmianaStanuPozycji { get { return ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.SubiektNexoMagazynZmianaStanuPozycji; } }
        public ModelSTD.COMMON.ENUMS.FunkcjaAplikacji FunkcjaZbiorczaZmianaStanu { get { return ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.SubiektNexoMagazynZbiorczaZmianaStanu; } }
        public ModelSTD.COMMON.ENUMS.FunkcjaAplikacji FunkcjaRaporty { get { return ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.SubiektNexoMagazynRaporty; } }
        public ModelSTD.COMMON.ENUMS.FunkcjaAplikacji FunkcjaUstawieniaWydrukuListyMagazynowej { get { return ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.SubiektNexoMagazynUstawieniaWydrukuListyMagazynowej; } }
        public ModelSTD.COMMON.ENUMS.FunkcjaAplikacji FunkcjaUstawieniaPodjecia { get { return ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.SubiektNexoMagazynUstawieniaPodjecia; } }
        public ModelSTD.COMMON.ENUMS.FunkcjaAplikacji FunkcjaPodjecieDokumentow { get { return ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.SubiektNexoMagazynPodjecieDokumentow; } }
        /// <summary>
        /// The property is spelled ZPanlelu while the member is ZPanelu, so a text search for one
        /// name will not find the other.
        /// </summary>
        public ModelSTD.COMMON.ENUMS.FunkcjaAplikacji FunkcjaWydrukRaportuWlasnegoZPanlelu { get { return ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.SubiektNexoMagazynWydrukRaportuWlasnegoZPanelu; } }
        public ModelSTD.COMMON.ENUMS.FunkcjaAplikacji FunkcjaUstawieniaOperacji { get { return ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.SubiektNexoMagazynUstawieniaOperacji; } }
        public ModelSTD.COMMON.ENUMS.FunkcjaAplikacji FunkcjaUstawieniaAkcjiPoSkanowaniu { get { return ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.SubiektNexoMagazynUstawieniaAkcjiPoSkanowaniu; } }
        public ModelSTD.COMMON.ENUMS.FunkcjaAplikacji FunkcjaUstawieniaWidocznosci { get { return ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.SubiektNexoMagazynUstawieniaWidocznosci; } }
        public ModelSTD.COMMON.ENUMS.FunkcjaAplikacji FunkcjaUstawieniaMiejsca { get { return ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.SubiektNexoMagazynUstawieniaMiejsca; } }
        /// <summary>
        /// Property ZapisLayotu maps to the member SubiektNexoMagazynZapisLayoutu.
        /// </summary>
        public ModelSTD.COMMON.ENUMS.FunkcjaAplikacji FunkcjaZapisLayotu
        {
            get { return ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.SubiektNexoMagazynZapisLayoutu; }
        }
        public ModelSTD.COMMON.ENUMS.FunkcjaAplikacji FunkcjaDostepnoscUstawien
        {
            get { return ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.SubiektNexoMagazynDostepnoscUstawien; }
        }



        /// <summary>
        /// Import, deletion, export and replacement of reports each have their own function
        /// identifier.
        /// </summary>
        public ModelSTD.COMMON.ENUMS.FunkcjaAplikacji FunkcjaRaportyImport
        {
            get
            {
                return ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.SubiektNexoMagazynRaportyImport;
            }
        }

        public ModelSTD.COMMON.ENUMS.FunkcjaAplikacji FunkcjaRaportyUsuniecie
        {
            get
            {
                return ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.SubiektNexoMagazynRaportyUsuniecie;
            }
        }

        public ModelSTD.COMMON.ENUMS.FunkcjaAplikacji FunkcjaRaportyEksport
        {
            get
            {
                return ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.SubiektNexoMagazynRaportyEksport;
            }
        }

        public ModelSTD.COMMON.ENUMS.FunkcjaAplikacji FunkcjaRaportyZastapienie
        {
            get
            {
                // FunkcjaRaportyZastapienie maps to the member
                // SubiektNexoMagazynRaportyEkZastapienie, not to a member named
                // RaportyZastapienie.
                return ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.SubiektNexoMagazynRaportyEkZastapienie;
            }
        }


        public NazwyPlikowZLayoutem NazwyPlikowZLayoutem
        {
            get
            {
                // Built anew on each read from two fixed file names, with the documents grid file
                // passed first and the products grid file second.
                return new NazwyPlikowZLayoutem("dgKompletacjaZMagazynuSubiektNexoDokumenty.xml",
                    "dgKompletacjaZMagazynuSubiektNexoProdukty.xml");
            }
        }

        /// <summary>
        /// The getter and the setter use the same three _filtry fields, so a value set here is what
        /// the next get returns.
        /// </summary>
        public FiltryMagazynu Filtry
        {
            get
            {
                // Returns a fresh snapshot, so changing its properties leaves _filtry unchanged
                // until the object is assigned back through the setter.
                return new FiltryMagazynu()
                {
                    FiltrDaty = _filtry.SubiektNexoMagazynFiltrDaty,
                    CzyDekompletacja = _filtry.SubiektNexoMagazynDekompletacjaProduktow,
                    CzyLaczenie = _filtry.SubiektNexoMagazynLaczeniePozycji
                };
            }
            set
            {
                // A null assignment is ignored and keeps the current filters; otherwise all three
                // values are copied together.
                if (value != null)
                {
                    _filtry.SubiektNexoMagazynFiltrDaty = value.FiltrDaty;
                    _filtry.SubiektNexoMagazynDekompletacjaProduktow = value.CzyDekompletacja;
                    _filtry.SubiektNexoMagazynLaczeniePozycji = value.CzyLaczenie;
                }
            }
        }

        /// <summary>
        /// Each Skrot property returns one fixed FunkcjaSkrotu member.
        /// </summary>
        public ModelSTD.COMON.ENUMS.FunkcjaSkrotu SkrotPobranieDokumentow { get { return ModelSTD.COMON.ENUMS.FunkcjaSkrotu.MagazynSubiektNexoPobranieDokumentow; } }
        public ModelSTD.COMON.ENUMS.FunkcjaSkrotu SkrotWydruk { get { return ModelSTD.COMON.ENUMS.FunkcjaSkrotu.MagazynSubiektNexoWydruk; } }
        public ModelSTD.COMON.ENUMS.FunkcjaSkrotu SkrotUsunStan { get { return ModelSTD.COMON.ENUMS.FunkcjaSkrotu.MagazynSubiektNexoUsunStan; } }
        public ModelSTD.COMON.ENUMS.FunkcjaSkrotu SkrotZmianaStanuWydano { get { return ModelSTD.COMON.ENUMS.FunkcjaSkrotu.MagazynSubiektNexoZmianaStanuNaWydano; } }
        public ModelSTD.COMON.ENUMS.FunkcjaSkrotu SkrotZmianaStanuSkompletowano { get { return ModelSTD.COMON.ENUMS.FunkcjaSkrotu.MagazynSubiektNexoZmianaStanuNaSkompletowano; } }
        /// <summary>
        /// SkrotZmianatanuBrakTowaru maps to MagazynSubiektNexoZmianaStanuNaBrakTowaru; search by
        /// the member name when tracing it.
        /// </summary>
        public ModelSTD.COMON.ENUMS.FunkcjaSkrotu
            SkrotZmianatanuBrakTowaru
        {
            get { return ModelSTD.COMON.ENUMS.FunkcjaSkrotu.MagazynSubiektNexoZmianaStanuNaBrakTowaru; }
        }

        public ModelSTD.COMON.ENUMS.FunkcjaSkrotu SkrotDoPolaSkanowaniaDokumentu { get { return ModelSTD.COMON.ENUMS.FunkcjaSkrotu.MagazynSubiektNexoPrzejscieDoPolaSkanowaniaNumeruDokumentu; } }
        public ModelSTD.COMON.ENUMS.FunkcjaSkrotu SkrotDoPolaSkanowaniaListyMagazynowej { get { return ModelSTD.COMON.ENUMS.FunkcjaSkrotu.MagazynSubiektNexoPrzejscieDoPolaSkanowaniaNumeruListyMagazynowej; } }
        /// <summary>
        /// All nine Pomoc properties return the empty string rather than null, so callers can use
        /// them without a null check.
        /// </summary>
        public string PomocUstawieniaOperacji
        {
            get { return @""; }
        }
        public string PomocUstawieniaAkcjiPoSkanowaniu
        {
            get { return @""; }
        }
        public string PomocUstawieniaWidocznosci
        {
            get { return @""; }
        }
        public string PomocUstawieniaWydrukow
        {
            get { return @""; }
        }
        public string PomocUstawieniaWydrukuListyMagazynowej
        {
            get { return @""; }
        }
        public string PomocUstawieniaPodjecia
        {
            get { return @""; }
        }
        public string PomocUstawieniaMiejscaMagazynowego
        {
            get { return @""; }
        }
        public string PomocRozbieznosci
        {
            get { return @""; }
        }
        public string PomocModul
        {
            get { return @""; }
        }
    }
}
