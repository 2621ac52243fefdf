/*
 * Gives settings view models shared helpers that open dialogs to edit extra fields, document
 * attributes, attribute selection rules and date rules. Each helper clones its input with
 * SerializacjaXml.KlonujSerializujac, passes the clone to a dialog view model and shows it through
 * the window service. After ShowWindow returns, the edited value is returned if CzyZapisany is
 * set. Otherwise the untouched original comes back, so a cancelled dialog leaves the caller's
 * object as it was. Derived classes must override PrzedZapisem, because the base version throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.View.ATRYBUTY;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.WFMAG.MODEL.ATRYBUTY;
using DorvaTor.WFMAG.MODEL.POLA;
using DorvaTor.ModelSTD.ATRYBUTY;
using DorvaTor.ModelSTD.ATRYBUTY.ENUMS;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.USTAWIENIA;
using DorvaTor.View.USTAWIENIA;

namespace DorvaTor.WFMAG.VIEW
{
    public abstract class UstawieniaWfMagViewModelBase : UstawieniaViewModelBase
    {
        protected readonly IWindowService WindowService;
        protected readonly IMessageBoxService MessageService;

        public UstawieniaWfMagViewModelBase(IWindowService windowService, IMessageBoxService messageService)
        {
            // Both services are required up front because every helper shows a dialog, and the
            // attribute dialogs also take the message service.
            WindowService = windowService ?? throw new ArgumentNullException(nameof(windowService));
            MessageService = messageService ?? throw new ArgumentNullException(nameof(messageService));
        }

        protected UstawieniaPolDodatkowychWfMag KonfiguracjaPol(UstawieniaPolDodatkowychWfMag ustawienia)
        {
            // The dialog gets an XML-serialised clone, so its edits reach the caller only through
            // the returned object.
            UstawieniaPolDodatkowychWfMagViewModel polaVm = new UstawieniaPolDodatkowychWfMagViewModel(SerializacjaXml.KlonujSerializujac(ustawienia));
            WindowService.ShowWindow(polaVm, "Konfiguracja pól");
            if (polaVm.CzyZapisany)
                return polaVm.Ustawienia;
            return ustawienia;
        }

        private List<AtrybutWfMagBase> KonfiguracjaAtrybutowTekst(List<AtrybutWfMagBase> aktualne)
        {
            // The clone is converted to the AtrybutBase list that the generic attribute dialog
            // expects; any element that is not an AtrybutBase becomes null through the as cast.
            var aktualneBaza = SerializacjaXml.KlonujSerializujac(aktualne).Select(x => x as AtrybutBase).ToList();
            var genartor = new AtrybutyWfMagGenerator();
            // The dialog gets the attributes that GetDoDokumentu offers for documents, the current
            // selection, and the kind that limits which attributes can be chosen.
            ZarzadzanieAtrybutamiViewModel vm =
                new ZarzadzanieAtrybutamiViewModel(genartor.GetDoDokumentu(), aktualneBaza, WindowService, MessageService,
                    RodzajAtrybutu.Tekst);
            WindowService.ShowWindow(vm, "Tytuł");
            if (vm.CzyZapisany)
                return vm.WybraneAtrybuty.Select(x => (AtrybutWfMagBase)x.Atrybut).ToList();
            return aktualne;
        }

        /// <summary>
        /// This is the same flow as the text variant, except that RodzajAtrybutu.LiczbaCalkowita is
        /// passed to the dialog.
        /// </summary>
        private List<AtrybutWfMagBase> KonfiguracjaAtrybutowLiczbaCalkowita(List<AtrybutWfMagBase> aktualne)
        {
            var aktualneBaza = SerializacjaXml.KlonujSerializujac(aktualne).Select(x => x as AtrybutBase).ToList();
            var genartor = new AtrybutyWfMagGenerator();
            ZarzadzanieAtrybutamiViewModel vm =
                new ZarzadzanieAtrybutamiViewModel(genartor.GetDoDokumentu(), aktualneBaza, WindowService, MessageService,
                    RodzajAtrybutu.LiczbaCalkowita);
            WindowService.ShowWindow(vm, "Tytuł");
            if (vm.CzyZapisany)
                return vm.WybraneAtrybuty.Select(x => (AtrybutWfMagBase)x.Atrybut).ToList();
            return aktualne;
        }

        /// <summary>
        /// This is the same flow as the text variant, except that RodzajAtrybutu.LiczbaRzeczywista
        /// is passed to the dialog.
        /// </summary>
        private List<AtrybutWfMagBase> KonfiguracjaAtrybutowLiczbaRzeczywista(List<AtrybutWfMagBase> aktualne)
        {
            var aktualneBaza = SerializacjaXml.KlonujSerializujac(aktualne).Select(x => x as AtrybutBase).ToList();
            var genartor = new AtrybutyWfMagGenerator();
            ZarzadzanieAtrybutamiViewModel vm =
                new ZarzadzanieAtrybutamiViewModel(genartor.GetDoDokumentu(), aktualneBaza, WindowService, MessageService,
                    RodzajAtrybutu.LiczbaRzeczywista);
            WindowService.ShowWindow(vm, "Tytuł");
            if (vm.CzyZapisany)
                return vm.WybraneAtrybuty.Select(x => (AtrybutWfMagBase)x.Atrybut).ToList();
            return aktualne;
        }

        /// <summary>
        /// Sends the list to the helper for the given kind; any kind other than Tekst,
        /// LiczbaCalkowita or LiczbaRzeczywista throws InvalidOperationException that names the
        /// value.
        /// </summary>
        protected List<AtrybutWfMagBase> KonfiguracjaAtrybutowDokumentow(List<AtrybutWfMagBase> listaAtrybutow, RodzajAtrybutu rodzajAtrybutu)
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
                    throw new InvalidOperationException($"Brak funkcji konfiguracji rodzaju atrybutu WAPRO MagT: {rodzajAtrybutu}");
            }
        }

        /// <summary>
        /// Edits a clone in WyborAtrybutuWfMagViewModel; the title comes from the caller and the
        /// attribute kind is passed on to that view model.
        /// </summary>
        protected WyborAtrybutuWfMagUstawienia UstawieniaWyboruAtrybutu(WyborAtrybutuWfMagUstawienia ustawienia, RodzajAtrybutu rodzajAtrybutu, string tytul)
        {
            var kopia = SerializacjaXml.KlonujSerializujac(ustawienia);

            var vm = new WyborAtrybutuWfMagViewModel(WindowService, MessageService, kopia, rodzajAtrybutu);
            WindowService.ShowWindow(vm, tytul);
            if (vm.CzyZapisany)
                return vm.Ustawienia;
            return ustawienia;
        }

        protected WyznaczenieDatyUstawienia KonfiguracjaWyznaczaniaDaty(WyznaczenieDatyUstawienia ustawienia)
        {
            // The date rule dialog works on a clone as well, so cancelling returns the same
            // instance that was passed in.
            WyznaczanieDatyViewModel vm = new WyznaczanieDatyViewModel(SerializacjaXml.KlonujSerializujac(ustawienia));
            WindowService.ShowWindow(vm, "Wybór daty");

            if (vm.CzyZapisany)
                return vm.Ustawienia;
            return ustawienia;
        }

        public override bool PrzedZapisem()
        {
            // Each derived view model must provide its own save step.
            throw new NotImplementedException("Zaimplementuj własne");
        }
    }
}
