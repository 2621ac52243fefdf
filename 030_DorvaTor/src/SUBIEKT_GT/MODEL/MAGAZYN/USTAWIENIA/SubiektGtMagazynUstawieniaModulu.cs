/*
 * Supplies the per-source settings for the MAGAZYN module. It loads three settings objects through
 * the file-based settings store, returns fixed RodzajUstawienia, FunkcjaAplikacji, FunkcjaSkrotu
 * and help-key values, and converts filter values to and from a shared FiltryAplikacji object.
 * GetFunkcjeWWersjach refreshes the AdminPrefs singleton before it copies its flags, so that order
 * of calls is built into the method. Filtry copies values out of the shared filter object and back
 * into it, so edits to a returned FiltryMagazynu take effect only when the object is assigned
 * back.
 */
using DorvaTor.Model.COMON;
using DorvaTor.Model.LICENCJA;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.COMON.ENUMS;
using DorvaTor.ModelSTD.MAGAZYN;
using DorvaTor.ModelSTD.MAGAZYN.INTERFEJSY;
using DorvaTor.ModelSTD.MAGAZYN.LISTA_MAGAZYNOWA;
using DorvaTor.ModelSTD.MAGAZYN.USTAWIENIA;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.WYDRUK_DEFINICJE;

namespace DorvaTor.SUBIEKT_GT.MODEL.MAGAZYN.USTAWIENIA
{
    public class SubiektGtMagazynUstawieniaModulu : IUstawieniaModuluDlaZrodla, IUprawnieniaDefinicjiWydrukow
    {
        #region WLASCIWOSCI PRYWATNE

        private readonly IBazaUstawien _bazaUstawien;
        /// <summary>
        /// File-based store that backs all three settings getters; each getter passes the settings
        /// type's own static NAZWA_PLIKU as the file to read.
        /// </summary>
        private readonly IBazaUstawienPlikowych _bazaUstawienPlikowych;
        /// <summary>
        /// Shared filter object that Filtry reads from and writes into; because the setter assigns
        /// its members in place, every other holder of the same object sees the change.
        /// </summary>
        private readonly FiltryAplikacji _filtry;

        #endregion WLASCIWOSCI PRYWATNE

        #region KONSTRUKTOR

        /// <summary>
        /// Stores the dependencies as given. Nothing is loaded here; files are read only when one
        /// of the getters is called.
        /// </summary>
        public SubiektGtMagazynUstawieniaModulu(IBazaUstawien bazaUstawien, IBazaUstawienPlikowych bazaUstawienPlikowych, FiltryAplikacji filtry)
        {
            _bazaUstawien = bazaUstawien;
            _bazaUstawienPlikowych = bazaUstawienPlikowych;
            _filtry = filtry;
        }

        #endregion KONSTRUKTOR

        #region METODY

        /// <summary>
        /// Each call goes back to the store with ZPliku; the shown code keeps no copy between
        /// calls. The concrete type is returned as its base class, so callers only see the base
        /// members.
        /// </summary>
        public UstawieniaWidocznosciMagazynBase GetUstawieniaWidocznosci() {
            return _bazaUstawienPlikowych.ZPliku<UstawieniaWidocznosciMagazyn>(UstawieniaWidocznosciMagazyn.NAZWA_PLIKU);
        }

        public UstawieniaWydrukuListyMagazynowejBase GetUstawieniaWydrukuListyMagazynowej() {
            return _bazaUstawienPlikowych.ZPliku<UstawieniaWydrukuListyMagazynowej>(UstawieniaWydrukuListyMagazynowej.NAZWA_PLIKU);
        }

        /// <summary>
        /// Reads KompletacjaZMagazynuUstawienia from its own NAZWA_PLIKU, even though the method
        /// name speaks of display settings.
        /// </summary>
        public KompletacjaZMagazynuUstawieniaBase GetUstawieniaWyswietlania() {
            return _bazaUstawienPlikowych.ZPliku<KompletacjaZMagazynuUstawienia>(KompletacjaZMagazynuUstawienia.NAZWA_PLIKU);
        }

        /// <summary>
        /// These three properties name fixed RodzajUstawienia keys from the SubiektGtMagazyn group,
        /// one each for podjecia, miejsce magazynowe and operacje settings.
        /// </summary>
        public RodzajUstawienia RodzajUstawieniaPodjecia => RodzajUstawienia.SubiektGtMagazynUstawieniaPodjecia;

        public RodzajUstawienia RodzajUstawieniaMiejscaMagazynowego => RodzajUstawienia.SubiektGtMagazynMiejsceMagazynowe;

        public RodzajUstawienia RodzajUstawieniaOperacji => RodzajUstawienia.SubiektGtMagazynUstawieniaOperacji;


        /// <summary>
        /// The refresh must run before FunkcjeWWersjach is read, or the copied flags may not match
        /// the current state. The result is a new object each time, so later changes to AdminPrefs
        /// do not reach it.
        /// </summary>
        public FunkcjeWWersjachMagazyn GetFunkcjeWWersjach() {
            AdminPrefs.Instance.OdswiezDostepneFunkcjonalnosci();
            var xx = AdminPrefs.Instance.FunkcjeWWersjach;
            return new FunkcjeWWersjachMagazyn() {
                MagazynDefinicjeWydrukow = xx.MagazynSubiektGtDefinicjeWydrukow,
                MagazynPodjeciaDokumentow = xx.MagazynSubiektGtPodjeciaDokumentow,
                MagazynWyznaczanieMiejsca = xx.MagazynSubiektGtWyznaczanieMiejsca,
                MagazynAkcjePoSkanowaniu = xx.MagazynSubiektGtAkcjePoSkanowaniu,
                MagazynDostepDoDesingera = xx.MagazynDostepDoDesingera,
                MagazynOperacjePoStatusie = xx.MagazynSubiektGtOperacjePoStatusie,
                MagazynOperacjeZUzytkownikami = xx.MagazynSubiektGtOperacjeZUzytkownikami
            };
        }

        /// <summary>
        /// From here, each Funkcja* property returns a constant FunkcjaAplikacji value from the
        /// KompletacjaZMagazynu group, so changing a value changes which application function
        /// callers receive for that action.
        /// </summary>
        public FunkcjaAplikacji FunkcjaPrzygotowanieRaportu {
            get { return FunkcjaAplikacji.KompletacjaZMagazynuPrzygotowanieRaportu; }
        }

        public FunkcjaAplikacji FunkcjaPobranieDokumentow {
            get { return FunkcjaAplikacji.KompletacjaZMagazynuPobranieDokumentow; }
        }

        public FunkcjaAplikacji FunkcjaUsuwanieStanuDokumentu {
            get { return FunkcjaAplikacji.KompletacjaZMagazynuUsuwanieStanuDokumentu; }
        }

        public FunkcjaAplikacji FunkcjaUsuwanieStanuDokumentow {
            get { return FunkcjaAplikacji.KompletacjaZMagazynuUsuwanieStanuDokumentow; }
        }

        public FunkcjaAplikacji FunkcjaZmianaStanuDokumentu {
            get { return FunkcjaAplikacji.KompletacjaZMagazynuZmianaStanuDokumentu; }
        }

        public FunkcjaAplikacji FunkcjaZmianaStanuPozycji {
            get { return FunkcjaAplikacji.KompletacjaZMagazynuZmianaStanuPozycji; }
        }

        public FunkcjaAplikacji FunkcjaZbiorczaZmianaStanu {
            get { return FunkcjaAplikacji.KompletacjaZMagazynuZbiorczaZmianaStanu; }
        }

        public FunkcjaAplikacji FunkcjaRaporty {
            get { return FunkcjaAplikacji.KompletacjaZMagazynuRaporty; }
        }

        public FunkcjaAplikacji FunkcjaUstawieniaWydrukuListyMagazynowej {
            get { return FunkcjaAplikacji.KompletacjaZMagazynuUstawieniaWydrukuListyMagazynowej; }
        }

        public FunkcjaAplikacji FunkcjaUstawieniaPodjecia {
            get { return FunkcjaAplikacji.KompletacjaZMagazynuUstawieniaPodjecia; }
        }

        public FunkcjaAplikacji FunkcjaPodjecieDokumentow {
            get { return FunkcjaAplikacji.KompletacjaZMagazynuPodjecieDokumentow; }
        }

        public FunkcjaAplikacji FunkcjaWydrukRaportuWlasnegoZPanlelu {
            get { return FunkcjaAplikacji.KompletacjaZMagazynuWydrukRaportuWlasnegoZPanelu; }
        }

        public FunkcjaAplikacji FunkcjaUstawieniaOperacji {
            get { return FunkcjaAplikacji.KompletacjaZMagazynuUstawieniaOperacji; }
        }

        public FunkcjaAplikacji FunkcjaUstawieniaAkcjiPoSkanowaniu {
            get { return FunkcjaAplikacji.KompletacjaZMagazynuUstawieniaAkcjiPoSkanowaniu; }
        }

        public FunkcjaAplikacji FunkcjaUstawieniaWidocznosci {
            get { return FunkcjaAplikacji.KompletacjaZMagazynuUstawieniaWidocznosci; }
        }

        public FunkcjaAplikacji FunkcjaUstawieniaMiejsca {
            get { return FunkcjaAplikacji.KompletacjaZMagazynuUstawieniaMiejsca; }
        }

        public FunkcjaAplikacji FunkcjaZapisLayotu {
            get { return FunkcjaAplikacji.KompletacjaZMagazynuZapisLayoutu; }
        }

        public FunkcjaAplikacji FunkcjaDostepnoscUstawien {
            get { return FunkcjaAplikacji.KompletacjaZMagazynuDostepnoscUstawien; }
        }

        public FunkcjaAplikacji FunkcjaRaportyImport {
            get { return FunkcjaAplikacji.KompletacjaZMagazynuRaportyImport; }
        }

        public FunkcjaAplikacji FunkcjaRaportyUsuniecie {
            get { return FunkcjaAplikacji.KompletacjaZMagazynuRaportyUsuniecie; }
        }

        public FunkcjaAplikacji FunkcjaRaportyEksport {
            get { return FunkcjaAplikacji.KompletacjaZMagazynuRaportyEksport; }
        }

        public FunkcjaAplikacji FunkcjaRaportyZastapienie {
            get { return FunkcjaAplikacji.KompletacjaZMagazynuRaportyEkZastapienie; }
        }

        /// <summary>
        /// Builds a new pair on every read. The first argument is the ...Dokumenty layout file and
        /// the second is the ...Produkty file, so swapping them would swap which grid each file is
        /// tied to.
        /// </summary>
        public NazwyPlikowZLayoutem NazwyPlikowZLayoutem {
            get { return new NazwyPlikowZLayoutem("dgKompletacjaZMagazynuDokumenty.xml", "dgKompletacjaZMagazynuProdukty.xml"); }
        }

        public FiltryMagazynu Filtry {
            // Returns a fresh snapshot of three values copied from _filtry. For example, setting
            // CzyLaczenie on the returned object leaves _filtry.MagazynLaczeniePozycji unchanged
            // until the object is assigned back through the setter.
            get {
                return new FiltryMagazynu() {
                    FiltrDaty = _filtry.MagazynFiltrDaty,
                    CzyDekompletacja = _filtry.MagazynDekompletacjaProduktow,
                    CzyLaczenie = _filtry.MagazynLaczeniePozycji,
                };
            }
            set {
                // A null assignment is ignored, so the stored filter values stay as they were
                // instead of being cleared.
                if (value == null) return;
                // All three values are written on each assignment, so a FiltryMagazynu built with
                // only FiltrDaty set also overwrites the two flags with that object's defaults.
                _filtry.MagazynFiltrDaty = value.FiltrDaty;
                _filtry.MagazynDekompletacjaProduktow = value.CzyDekompletacja;
                _filtry.MagazynLaczeniePozycji = value.CzyLaczenie;
            }
        }

        /// <summary>
        /// Each Skrot* property returns a fixed FunkcjaSkrotu value from the MagazynSubiektGt
        /// group, one per action that has a keyboard shortcut.
        /// </summary>
        public FunkcjaSkrotu SkrotPobranieDokumentow {
            get { return FunkcjaSkrotu.MagazynSubiektGtPobranieDokumentow; }
        }

        public FunkcjaSkrotu SkrotWydruk {
            get { return FunkcjaSkrotu.MagazynSubiektGtWydruk; }
        }

        public FunkcjaSkrotu SkrotUsunStan {
            get { return FunkcjaSkrotu.MagazynSubiektGtUsunStan; }
        }

        public FunkcjaSkrotu SkrotZmianaStanuWydano {
            get { return FunkcjaSkrotu.MagazynSubiektGtZmianaStanuNaWydano; }
        }

        public FunkcjaSkrotu SkrotZmianaStanuSkompletowano {
            get { return FunkcjaSkrotu.MagazynSubiektGtZmianaStanuNaSkompletowano; }
        }

        public FunkcjaSkrotu SkrotZmianatanuBrakTowaru {
            get { return FunkcjaSkrotu.MagazynSubiektGtZmianaStanuNaBrakTowaru; }
        }

        public FunkcjaSkrotu SkrotDoPolaSkanowaniaDokumentu {
            get { return FunkcjaSkrotu.MagazynSubiektGtPrzejscieDoPolaSkanowaniaNumeruDokumentu; }
        }

        public FunkcjaSkrotu SkrotDoPolaSkanowaniaListyMagazynowej {
            get { return FunkcjaSkrotu.MagazynSubiektGtPrzejscieDoPolaSkanowaniaNumeruListyMagazynowej; }
        }

        /// <summary>
        /// The Pomoc* properties return fixed help-topic keys as literal strings; they are compared
        /// as written, so case and spelling must not be changed.
        /// </summary>
        public string PomocUstawieniaOperacji {
            get { return "Subiekt-gt-magazyn-ust-operacje"; }
        }

        public string PomocUstawieniaAkcjiPoSkanowaniu {
            get { return "Subiekt-gt-magazyn-ust-akcje-ska"; }
        }

        public string PomocUstawieniaWidocznosci {
            get { return "Subiekt-gt-magazyn-ust-widocznos"; }
        }

        public string PomocUstawieniaWydrukow {
            get { return "subiekt-gt-magazyn-def-wydruku"; }
        }

        public string PomocUstawieniaWydrukuListyMagazynowej {
            get { return "subiekt-gt-magazyn-ust-wydr-lm"; }
        }

        public string PomocUstawieniaPodjecia {
            get { return "Subiekt-gt-magazyn-ust-podjecia"; }
        }

        /// <summary>
        /// This property and PomocRozbieznosci return an empty string where the other Pomoc*
        /// properties return a key.
        /// </summary>
        public string PomocUstawieniaMiejscaMagazynowego {
            get { return ""; }
        }

        public string PomocRozbieznosci {
            get { return ""; }
        }

        public string PomocModul {
            get { return "Subiekt-gt-magazyn-opis"; }
        }

        #endregion METODY
    }
}
