/*
 * Base view model for Subiekt nexo settings screens that opens editing dialogs through the window
 * service and hands their results back. Each helper follows one pattern: it gives the dialog the
 * result of SerializacjaXml.KlonujSerializujac on the current value and shows it with
 * WindowService.ShowWindow. Once ShowWindow returns, it reads CzyZapisany and returns either the
 * dialog's values or the argument it was given. The only state kept is the services, the field
 * definitions and UstawienieBase, which the EdytujDaneUstawienia command edits; the other helpers
 * store nothing and leave keeping their return value to the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DorvaTor.ModelSTD.USTAWIENIA;
using DorvaTor.Model.INTERFEJSY;
using System.Windows.Input;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.View.USTAWIENIA;
using DorvaTor.View.KONFIGURACJA;
using DorvaTor.View.ATRYBUTY;
using DorvaTor.Model.SubiektNexo.ZAPISYWANIE;
using DorvaTor.Model.SubiektNexo.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.Model.SubiektNexo.POLA.INTERFEJSY;
using DorvaTor.SUBIEKT_NEXO.DO_LISTU.COMMON;
using DorvaTor.ModelSTD.ATRYBUTY.ENUMS;
using DorvaTor.Model.SubiektNexo.ATRYBUTY;
using DorvaTor.ModelSTD.ATRYBUTY;
using DorvaTor.Model.SubiektNexo.USTAWIENIA;
using DorvaTor.Model.SubiektNexo.POLA;
using DorvaTor.Model.SubiektNexo.ENUMS;

namespace DorvaTor.SUBIEKT_NEXO.VIEW
{
    public abstract class UstawieniaSubiektNexoViewModelBase : UstawieniaZBazyViewModelBase
    {
        /// <summary>
        /// Both constructors throw ArgumentNullException when a service is null, so derived classes
        /// can rely on these being set after construction.
        /// </summary>
        protected IWindowService WindowService;
        protected IMessageBoxService MessageService;
        protected readonly ISubiektNexoDefinicjePolWlasnych PolaWlasne;

        private Ustawienie _UstawienieBase;
        /// <summary>
        /// The setter is private and skips notification when the new value Equals the old one.
        /// Otherwise it also raises EdytujDaneUstawienia, because that getter builds a new
        /// RelayCommand on each read, and a re-read binding gets a command whose canExecute sees
        /// the new value.
        /// </summary>
        public Ustawienie UstawienieBase
        {
            get { return _UstawienieBase; }
            private set
            {
                if (Equals(_UstawienieBase, value))
                {
                    return;
                }
                _UstawienieBase = value;
                this.RaisePropertyChanged(() => EdytujDaneUstawienia);
                this.RaisePropertyChanged(() => UstawienieBase);
            }
        }

        /// <summary>
        /// ustawienie is not null-checked; a null leaves the edit command disabled through
        /// CanEdytujDaneUstawieniaExecute.
        /// </summary>
        public UstawieniaSubiektNexoViewModelBase(IWindowService windowService,
            IMessageBoxService messageService,
            Ustawienie ustawienie,
            ISubiektNexoDefinicjePolWlasnych polaWlasne)
        {
            WindowService = windowService ?? throw new ArgumentNullException(nameof(windowService));
            MessageService = messageService ?? throw new ArgumentNullException(nameof(messageService));
            UstawienieBase = ustawienie;

            PolaWlasne = polaWlasne ?? throw new ArgumentNullException(nameof(polaWlasne));
        }

        /// <summary>
        /// UstawienieBase is left null here, so the edit command starts disabled.
        /// </summary>
        public UstawieniaSubiektNexoViewModelBase(IWindowService windowService,
            IMessageBoxService messageService,
            ISubiektNexoDefinicjePolWlasnych polaWlasne)
        {
            WindowService = windowService ?? throw new ArgumentNullException(nameof(windowService));
            MessageService = messageService ?? throw new ArgumentNullException(nameof(messageService));

            PolaWlasne = polaWlasne ?? throw new ArgumentNullException(nameof(polaWlasne));
        }

        public ICommand EdytujDaneUstawienia =>
            new RelayCommand(
                execute: EdytujDaneUstawieniaExecute,
                canExecute: CanEdytujDaneUstawieniaExecute);

        public bool CanEdytujDaneUstawieniaExecute()
        {
            return UstawienieBase != null;
        }

        /// <summary>
        /// The dialog receives the KlonujSerializujac result rather than UstawienieBase itself.
        /// Only a save replaces UstawienieBase, with WyswietloneUstawienie, which also fires the
        /// notifications; a cancel leaves both untouched.
        /// </summary>
        public void EdytujDaneUstawieniaExecute()
        {
            EdycjaUstawieniaViewModel viewModel = new EdycjaUstawieniaViewModel(
                SerializacjaXml.KlonujSerializujac(UstawienieBase)
                );

            WindowService.ShowWindow(viewModel, "Edycja ustawienia");

            if (viewModel.CzyZapisany)
            {
                UstawienieBase = viewModel.WyswietloneUstawienie;
            }
        }

        /// <summary>
        /// Hands the whole dialog to KonfiguracjaPolSubiektNexo.UruchomKonfiguracje and returns its
        /// result; the V2 variant below does the same with KonfiguracjaPolSubiektNexo2 and
        /// TypPola2NexoEnum.
        /// </summary>
        public List<PoleWlasneSubiektNexo> UstawieniaPolWlasnych(List<PoleWlasneSubiektNexo> obecnePola, ISubiektNexoDefinicjePolWlasnych subiekt, List<TypPolaNexo> obslugiwaneTypyPol)
        {
            return KonfiguracjaPolSubiektNexo.UruchomKonfiguracje(SerializacjaXml.KlonujSerializujac(obecnePola), subiekt, WindowService, obslugiwaneTypyPol);
        }

        public List<Model.SubiektNexo.POLA.PoleWlasne2Nexo> UstawieniaPolWlasnych2(List<Model.SubiektNexo.POLA.PoleWlasne2Nexo> obecnePola, ISubiektNexoDefinicjePolWlasnych subiekt, List<TypPola2NexoEnum> obslugiwaneTypyPol)
        {
            return KonfiguracjaPolSubiektNexo2.UruchomKonfiguracje(SerializacjaXml.KlonujSerializujac(obecnePola), subiekt, WindowService, obslugiwaneTypyPol);
        }


        /// <summary>
        /// On save, only InformacjeDoZapisu is taken from the dialog, as a new list from
        /// WyswietloneInformacje, written onto the object the dialog was given, which is then
        /// returned; on cancel the ustawienia reference passed in comes back.
        /// </summary>
        public ZapisywaneInformacjeUstawienia UstawieniaZapisywania(ZapisywaneInformacjeUstawienia ustawienia, ISubiektNexoDefinicjePolWlasnych subiekt, IObiektZapisywanyDoNexo obiekt)
        {
            ZapisywaneInformacjeUstawienia skopiowane = SerializacjaXml.KlonujSerializujac(ustawienia);
            ZapisywaneInformacjeUstawieniaViewModel viewModel = new ZapisywaneInformacjeUstawieniaViewModel(skopiowane, obiekt, subiekt, MessageService, WindowService);
            WindowService.ShowWindow(viewModel, "Zaawansowany zapis");

            if (viewModel.CzyZapisany)
            {
                skopiowane.InformacjeDoZapisu = viewModel.WyswietloneInformacje.ToList();
                return skopiowane;
            }

            return ustawienia;
        }

        public ZapisywaneInformacjeUstawienia2 UstawieniaZapisywania2(ZapisywaneInformacjeUstawienia2 ustawienia, ISubiektNexoDefinicjePolWlasnych subiekt, IObiektZapisywanyDoNexo2 obiekt)
        {
            ZapisywaneInformacjeUstawienia2 skopiowane = SerializacjaXml.KlonujSerializujac(ustawienia);
            ZapisywaneInformacjeUstawienia2ViewModel viewModel = new ZapisywaneInformacjeUstawienia2ViewModel(skopiowane, obiekt, subiekt, MessageService, WindowService);
            WindowService.ShowWindow(viewModel, "Zaawansowany zapis");

            if (viewModel.CzyZapisany)
            {
                skopiowane.InformacjeDoZapisu = viewModel.WyswietloneInformacje.ToList();
                return skopiowane;
            }

            return ustawienia;
        }

        /// <summary>
        /// On save this returns a new list built from WyswietloneWartosci, and on cancel the
        /// listaWartosci reference itself, so the two cases are told apart by reference.
        /// </summary>
        public List<string> KonfigurujListeString(List<string> listaWartosci)
        {
            ZarzadzanieListaWartosciViewModel viewModel = new ZarzadzanieListaWartosciViewModel(SerializacjaXml.KlonujSerializujac(listaWartosci));
            WindowService.ShowWindow(viewModel, "Statusy");

            if (viewModel.CzyZapisany)
            {
                return viewModel.WyswietloneWartosci.ToList();
            }

            return listaWartosci;
        }

        /// <summary>
        /// Unlike UstawieniaZapisywania, a save returns the dialog's Ustawienia property as it is,
        /// not the object passed in.
        /// </summary>
        public WyborAtrybutuUstawienia UstawieniaWyboruAtrybutu(WyborAtrybutuUstawienia ustawienia, RodzajAtrybutu rodzajAtrybutu, string tytul)
        {
            WyborAtrybutuUstawienia skopiowane = SerializacjaXml.KlonujSerializujac(ustawienia);
            WyborAtrybutuSubiektNexoViewModel viewModel = new WyborAtrybutuSubiektNexoViewModel(WindowService, MessageService, skopiowane, PolaWlasne);
            WindowService.ShowWindow(viewModel, tytul);

            if (viewModel.CzyZapisany)
            {
                return viewModel.Ustawienia;
            }

            return ustawienia;

        }

        /// <summary>
        /// The dialog gets the attributes from AtrybutySubiektNexoGenerator.GetDoDokumentu as
        /// candidates, plus the current ones upcast to AtrybutBase. On save each chosen x.Atrybut
        /// is cast back with a direct cast, so an entry that is not an AtrybutSubiektNexoBase
        /// throws InvalidCastException instead of being dropped.
        /// </summary>
        public List<AtrybutSubiektNexoBase> KonfiguracjaAtrybutowDokumentut(List<AtrybutSubiektNexoBase> aktualne, RodzajAtrybutu rodzajAtrybutu)
        {
            List<AtrybutBase> aktualneSkopiowane = SerializacjaXml.KlonujSerializujac(aktualne).Select(x => x as AtrybutBase).ToList();
            ZarzadzanieAtrybutamiViewModel viewModel = new ZarzadzanieAtrybutamiViewModel(
                new AtrybutySubiektNexoGenerator(PolaWlasne).GetDoDokumentu(),
                aktualneSkopiowane,
                WindowService,
                MessageService,
                rodzajAtrybutu);

            WindowService.ShowWindow(viewModel, "Tytuł");

            if (viewModel.CzyZapisany)
            {
                return viewModel.WybraneAtrybuty.Select(x => (AtrybutSubiektNexoBase)x.Atrybut).ToList();
            }
            return aktualne;
        }
    }
}
