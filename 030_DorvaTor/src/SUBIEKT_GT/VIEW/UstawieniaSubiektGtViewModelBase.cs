/*
 * Base for the Subiekt GT settings view models: every helper here opens an editor over a copy of
 * the current setting and returns the edited value only when the editor's CzyZapisany flag is set,
 * otherwise the caller's original. The copy is made before the editor is built (serialization
 * clone or list copy), so edits made in a dialog that is then cancelled never reach the caller's
 * object. The three injected services held in the fields are handed on to the child view models,
 * and most dialogs are opened through WindowService.ShowWindow. Two helpers instead build the view
 * directly and call ShowDialog. The result is read as soon as the show call returns.
 */
using DorvaTor.Model.COMON;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.ATRYBUTY;
using DorvaTor.ModelSTD.ATRYBUTY.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.SUBIEKT_GT.ENUMS;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.MODEL;
using DorvaTor.SUBIEKT_GT.MODEL.ATRYBUTY;
using DorvaTor.SUBIEKT_GT.MODEL.FLAGI;
using DorvaTor.View.ATRYBUTY;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.View.USTAWIENIA;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.SUBIEKT_GT.VIEW
{
    /// <summary>
    /// Derived settings view models call these protected helpers from their own commands and must
    /// supply their own PrzedZapisem.
    /// </summary>
    public class UstawieniaSubiektGtViewModelBase : UstawieniaViewModelBase
    {
        /// <summary>
        /// Source of custom-field definitions, used to list available fields and to build attribute
        /// generators and child view models.
        /// </summary>
        protected readonly IDefinicjePolWlasnychSubiektGt DefinicjePolWlasnych;
        protected readonly IWindowService WindowService;
        protected readonly IMessageBoxService MessageService;

        protected UstawieniaSubiektGtViewModelBase(IDefinicjePolWlasnychSubiektGt subiekt, IWindowService windowService, IMessageBoxService messageService)
        {
            DefinicjePolWlasnych = subiekt;
            WindowService = windowService;
            MessageService = messageService;
        }

        /// <summary>
        /// A null argument is replaced with a default settings object, so the editor always gets an
        /// instance and a cancelled dialog returns that new default rather than null.
        /// </summary>
        protected BoolWarunkowySubiektGtUstawienia KonfigurujWarunkowyBool(BoolWarunkowySubiektGtUstawienia ustawienia)
        {
            if (ustawienia == null)
                ustawienia = new BoolWarunkowySubiektGtUstawienia();

            var ustawienieVM = new BoolWarunkowySubiektGtUstawieniaViewModel(Serializacja.KlonujSerializujac(ustawienia), DefinicjePolWlasnych, WindowService, MessageService);
            WindowService.ShowWindow(ustawienieVM, "Zaznaczenie warunkowe");
            if (ustawienieVM.CzyZapisany)
                return ustawienieVM.Ustawienia;

            return ustawienia;
        }

        /// <summary>
        /// Looks up the fields available for the given field type under
        /// TypDokumentuSubiektGT.Other, then delegates to the overload below.
        /// </summary>
        protected List<PoleWlasneSubiektGT> KonfiguracjaPolWlasnych(TypPolaWlasnegoSubiektGT typPola, List<PoleWlasneSubiektGT> aktualnePolaWlasne)
        {
            var dostepnePolaWlasne = DefinicjePolWlasnych.PobierzDefinicjePolWlasnych(TypDokumentuSubiektGT.Other, typPola);
            return KonfiguracjaPolWlasnych(dostepnePolaWlasne, aktualnePolaWlasne);
        }

        /// <summary>
        /// Throws KomunikatException when there is nothing to choose from, whether the list is null
        /// or empty.
        /// </summary>
        protected List<PoleWlasneSubiektGT> KonfiguracjaPolWlasnych(List<PoleWlasneSubiektGT> dostepnePolaWlasne, List<PoleWlasneSubiektGT> aktualnePolaWlasne)
        {
            if (dostepnePolaWlasne == null || dostepnePolaWlasne.Any() == false)
                throw new KomunikatException("Nie podano listy dostępnych pól własnych");

            // GetRange over the full count gives a new list holding the same element references
            // (for 3 items, GetRange(0, 3) copies all three). The dialog can add or remove entries
            // without touching the caller's list, but the items themselves are shared.
            var aktualne = aktualnePolaWlasne.GetRange(0, aktualnePolaWlasne.Count);
            var polaWlasneVM = new KonfiguracjaPolWlasnychSubiektGtViewModel(dostepnePolaWlasne, aktualne);
            var polaWlasneView = new KonfiguracjaPolWlasnychSubiektGtView(polaWlasneVM);
            polaWlasneView.ShowDialog();
            if (polaWlasneVM.CzyZapisany)
                return polaWlasneVM.WybranePola.ToList();

            return aktualnePolaWlasne;
        }

        /// <summary>
        /// Single-flag variant: the same editor with CzyWieleFlagDlaDokumentu left false.
        /// </summary>
        protected List<MapowanieDokumentuSubiektaGtNaFlage> KonfiguracjaFlagDlaDokumentu(List<MapowanieDokumentuSubiektaGtNaFlage> mapowania, List<FlagaSubiektGt> dostepneFlagi)
        {
            return KonfiguracjaWieluFlagDlaDokumentu(mapowania, dostepneFlagi, false);
        }

        protected List<MapowanieDokumentuSubiektaGtNaFlage> KonfiguracjaWieluFlagDlaDokumentu(List<MapowanieDokumentuSubiektaGtNaFlage> mapowania, List<FlagaSubiektGt> dostepneFlagi, bool czyWieleFlagDlaDokumentu)
        {
            var ustawieniaVM = new MapowanieDokumentuSubiektaGtNaFlageViewModel(mapowania.KlonujSerializujac(), dostepneFlagi, MessageService);
            // Set after construction and before the window is shown, so the mode is in place for
            // the whole dialog.
            ustawieniaVM.CzyWieleFlagDlaDokumentu = czyWieleFlagDlaDokumentu;
            WindowService.ShowWindow(ustawieniaVM, "Konfiguracja flag");
            if (ustawieniaVM.CzyZapisany)
            {
                return ustawieniaVM.WyswietloneMapowania.ToList();
            }

            return mapowania;
        }

        /// <summary>
        /// Document attributes of text kind. The clone is cast to AtrybutBase because the shared
        /// management view model works on the base type. GetDoDokumentu supplies the attributes a
        /// document can offer.
        /// </summary>
        protected List<AtrybutSubiektGtBase> KonfiguracjaAtrybutowTekst(List<AtrybutSubiektGtBase> aktualne)
        {
            var akt = aktualne.KlonujSerializujac().Select(x => (AtrybutBase)x).ToList();
            var atrybutyGenerator = new AtrybutySubiektGtGenerator(DefinicjePolWlasnych);
            var atrybuty = new ZarzadzanieAtrybutamiViewModel(atrybutyGenerator.GetDoDokumentu(), akt, WindowService, MessageService, RodzajAtrybutu.Tekst);
            WindowService.ShowWindow(atrybuty, "Tytuł");
            if (atrybuty.CzyZapisany)
            {
                // Each chosen entry's Atrybut is cast back to AtrybutSubiektGtBase, and an entry
                // of another type would raise InvalidCastException here.
                return atrybuty.WybraneAtrybuty.Select(x => (AtrybutSubiektGtBase)x.Atrybut).ToList();
            }
            return aktualne;
        }

        /// <summary>
        /// Same flow as the text variant, restricted to RodzajAtrybutu.LiczbaCalkowita.
        /// </summary>
        protected List<AtrybutSubiektGtBase> KonfiguracjaAtrybutowLiczbaCalkowita(List<AtrybutSubiektGtBase> aktualne)
        {
            var akt = aktualne.KlonujSerializujac().Select(x => (AtrybutBase)x).ToList();
            var atrybutyGenerator = new AtrybutySubiektGtGenerator(DefinicjePolWlasnych);
            var atrybuty = new ZarzadzanieAtrybutamiViewModel(atrybutyGenerator.GetDoDokumentu(), akt, WindowService, MessageService, RodzajAtrybutu.LiczbaCalkowita);
            WindowService.ShowWindow(atrybuty, "Tytuł");
            if (atrybuty.CzyZapisany)
            {
                return atrybuty.WybraneAtrybuty.Select(x => (AtrybutSubiektGtBase)x.Atrybut).ToList();
            }
            return aktualne;
        }

        /// <summary>
        /// Same flow as the text variant, restricted to RodzajAtrybutu.LiczbaRzeczywista.
        /// </summary>
        protected List<AtrybutSubiektGtBase> KonfiguracjaAtrybutowLiczbaRzeczywista(List<AtrybutSubiektGtBase> aktualne)
        {
            var akt = aktualne.KlonujSerializujac().Select(x => (AtrybutBase)x).ToList();
            var atrybutyGenerator = new AtrybutySubiektGtGenerator(DefinicjePolWlasnych);
            var atrybuty = new ZarzadzanieAtrybutamiViewModel(atrybutyGenerator.GetDoDokumentu(), akt, WindowService, MessageService, RodzajAtrybutu.LiczbaRzeczywista);
            WindowService.ShowWindow(atrybuty, "Tytuł");
            if (atrybuty.CzyZapisany)
            {
                return atrybuty.WybraneAtrybuty.Select(x => (AtrybutSubiektGtBase)x.Atrybut).ToList();
            }
            return aktualne;
        }


        /// <summary>
        /// Text attributes for document positions: the choices come from GetDoPozycji instead of
        /// GetDoDokumentu.
        /// </summary>
        protected List<AtrybutSubiektGtBase> KonfiguracjaAtrybutowPozycjiTekst(List<AtrybutSubiektGtBase> aktualne)
        {
            var akt = aktualne.KlonujSerializujac().Select(x => (AtrybutBase)x).ToList();
            var atrybutyGenerator = new AtrybutySubiektGtGenerator(DefinicjePolWlasnych);
            var atrybuty = new ZarzadzanieAtrybutamiViewModel(atrybutyGenerator.GetDoPozycji(), akt, WindowService, MessageService, RodzajAtrybutu.Tekst);
            WindowService.ShowWindow(atrybuty, "Tytuł");
            if (atrybuty.CzyZapisany)
            {
                return atrybuty.WybraneAtrybuty.Select(x => (AtrybutSubiektGtBase)x.Atrybut).ToList();
            }
            return aktualne;
        }


        /// <summary>
        /// Text attributes for goods, with the choices taken from GetDoTowaru.
        /// </summary>
        protected List<AtrybutSubiektGtBase> KonfiguracjaAtrybutowTowaruTekst(List<AtrybutSubiektGtBase> aktualne)
        {
            var akt = aktualne.KlonujSerializujac().Select(x => (AtrybutBase)x).ToList();
            var atrybutyGenerator = new AtrybutySubiektGtGenerator(DefinicjePolWlasnych);
            var atrybuty = new ZarzadzanieAtrybutamiViewModel(atrybutyGenerator.GetDoTowaru(), akt, WindowService, MessageService, RodzajAtrybutu.Tekst);
            WindowService.ShowWindow(atrybuty, "Tytuł");
            if (atrybuty.CzyZapisany)
            {
                return atrybuty.WybraneAtrybuty.Select(x => (AtrybutSubiektGtBase)x.Atrybut).ToList();
            }
            return aktualne;
        }

        /// <summary>
        /// Like the custom-field overload, this builds its view directly and calls ShowDialog. The
        /// mappings are cloned, while the list of available values is passed as given.
        /// </summary>
        protected List<MapowanieDokumentuSubiektGtNaTekst> KonfiguracjaMapowaniaDokumentuNaTekst(List<MapowanieDokumentuSubiektGtNaTekst> mapowania, List<string> dostepneWartosci)
        {
            var mapowaniaVM = new MapowanieDokumentuSubiektGtNaTekstViewModel(mapowania.KlonujSerializujac(), dostepneWartosci);
            var mapowaniaView = new MapowanieDokumentuSubiektGtNaTekstView(mapowaniaVM);
            mapowaniaView.ShowDialog();
            if (mapowaniaVM.CzyZapisany)
            {
                return mapowaniaVM.WyswietloneMapowania.ToList();
            }
            return mapowania;
        }

        /// <summary>
        /// Dispatches on attribute kind to the three document-level helpers; for example,
        /// LiczbaRzeczywista goes to KonfiguracjaAtrybutowLiczbaRzeczywista.
        /// </summary>
        protected List<AtrybutSubiektGtBase> KonfiguracjaAtrybutowDokumentow(List<AtrybutSubiektGtBase> listaAtrybutow, RodzajAtrybutu rodzajAtrybutu)
        {
            switch (rodzajAtrybutu)
            {
                case RodzajAtrybutu.Tekst:
                    return KonfiguracjaAtrybutowTekst(listaAtrybutow);
                case RodzajAtrybutu.LiczbaCalkowita:
                    return KonfiguracjaAtrybutowLiczbaCalkowita(listaAtrybutow);
                case RodzajAtrybutu.LiczbaRzeczywista:
                    return KonfiguracjaAtrybutowLiczbaRzeczywista(listaAtrybutow);
                default:
                    // Any other kind throws, with the unhandled value included in the message.
                    throw new System.InvalidOperationException($"Brak funkcji konfiguracji rodzaju atrybutu Subiekta GT: {rodzajAtrybutu}");
            }
        }

        /// <summary>
        /// The window title comes from the caller. Unlike KonfigurujWarunkowyBool there is no null
        /// substitution, so the argument must be non-null for the clone.
        /// </summary>
        protected WyborAtrybutuSubiektGtUstawienia UstawieniaWyboruAtrybutu(WyborAtrybutuSubiektGtUstawienia ustawienia, RodzajAtrybutu rodzajAtrybutu, string tytul)
        {
            var ustawieniaTmp = ustawienia.KlonujSerializujac();
            var vm = new WyborAtrybutuSubiektGtViewModel(WindowService, MessageService, ustawieniaTmp, DefinicjePolWlasnych, rodzajAtrybutu);
            WindowService.ShowWindow(vm, tytul);
            if (vm.CzyZapisany)
            {
                return vm.Ustawienia;
            }

            return ustawienia;
        }

        /// <summary>
        /// Date-calculation settings, edited on a clone and returned only when saved.
        /// </summary>
        protected WyznaczenieDatyUstawienia KonfiguracjaWyznaczaniaDaty(WyznaczenieDatyUstawienia ustawienia)
        {
            var vm = new WyznaczanieDatyViewModel(ustawienia.KlonujSerializujac());
            WindowService.ShowWindow(vm, "Wybór daty");
            if (vm.CzyZapisany)
            {
                return vm.Ustawienia;
            }

            return ustawienia;
        }

        /// <summary>
        /// The base version throws NotImplementedException, so every derived settings view model
        /// has to override it and must not call this implementation.
        /// </summary>
        public override bool PrzedZapisem()
        {
            throw new System.NotImplementedException("Zaimplementuj własne");
        }
    }
}
