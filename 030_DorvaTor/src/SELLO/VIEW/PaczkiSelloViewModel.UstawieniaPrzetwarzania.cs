/*
 * Opens the settings window for one parcel export method and offers commands that export the
 * selected parcel. The settings handler receives a command parameter, parses it into
 * MetodaEksportuEnum and runs it through one if/else chain. Some branches build a view model and
 * pass it to _windowService.ShowWindow. Others create a view and call ShowDialog. Most branches
 * first load that method's settings object from _bazaUstawienPlikowych by file name, and some pass
 * dictionary entries read from _historia. The two export commands are enabled only while
 * WybranaPaczka is set, and both call Eksportuj, differing only in the third argument.
 */
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.SLOWNIKI;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.SELLO.DO_ALLEGRO_INPOST;
using DorvaTor.SELLO.DO_APACZKA;
using DorvaTor.SELLO.DO_DELTAKURIER;
using DorvaTor.SELLO.DO_DHL;
using DorvaTor.SELLO.DO_DPD;
using DorvaTor.SELLO.DO_FEDEX;
using DorvaTor.SELLO.DO_GEIS;
using DorvaTor.SELLO.DO_GLS;
using DorvaTor.SELLO.DO_GLSCZ;
using DorvaTor.SELLO.DO_INPOST;
using DorvaTor.SELLO.DO_OMNISELL;
using DorvaTor.SELLO.DO_PACZKOMAT;
using DorvaTor.SELLO.DO_PATRON;
using DorvaTor.SELLO.DO_PEKAES;
using DorvaTor.SELLO.DO_POCZTY;
using DorvaTor.SELLO.DO_POCZTY_ALLEGRO;
using DorvaTor.SELLO.DO_RUCH;
using DorvaTor.SELLO.DO_SUUS;
using DorvaTor.SELLO.DO_UPS;
using DorvaTor.SELLO.DO_WZA;
using DorvaTor.SELLO.MODEL;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.View.COMMON.BLEDY;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using DorvaTor.ModelSTD.SLOWNIKI.ENUMS;

namespace DorvaTor.SELLO.VIEW
{
    public partial class PaczkiSelloViewModel : PanelBaseViewModel
    {
        /// <summary>
        /// Command handler that turns the parameter's text into an export method and opens the
        /// matching settings window. The parameter is not used again after parsing. Exactly one
        /// branch runs, because each arm compares against different enum members. A parsed value
        /// that matches no branch falls through the whole chain, so nothing opens and no message is
        /// shown. Enum.TryParse also accepts numeric text, so a string such as "7" parses even when
        /// it does not name a member.
        /// </summary>
        public void UruchomUstawieniaPrzetwarzaniaExecute(object metodaEksportu)
        {
            MetodaEksportuEnum metodaEksportuEnum = default;

            // The null test must come before ToString, because ToString would throw on null. The
            // || short-circuits, so ToString is skipped for null. The non-generic-flag overload of
            // Enum.TryParse used here is case-sensitive, so the text must match a member name
            // exactly, or be a number.
            if (metodaEksportu == null || !Enum.TryParse(metodaEksportu.ToString(), out metodaEksportuEnum))
            {
                // Stops with a modal message box (Hand icon) and returns before any lookup, so
                // nothing is opened for an unrecognised parameter.
                _messageService.Show("Nie udało się dopasować metody eksportu to otwarcia ustawień", "Otwieranie ustawień", MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            // Resolved for every method, but only the final WysylamZAllegro branch reads it, to
            // build that window's title from eks.Nazwa.
            ModelSTD.COMON.MetodaEksportu eks = ModelSTD.COMON.MetodyEksportu.Instance.GetMetoda(metodaEksportuEnum);

            if (metodaEksportuEnum == MetodaEksportuEnum.AllegroPrzesylkaPolecona)
            {
                // Only the settings file store is handed over here. The point-pickup and Valrovia
                // 48 view models in the next two branches are created with no arguments at all.
                SelloDoAllegroPoleconyUstawieniaViewModel viewModel = new SelloDoAllegroPoleconyUstawieniaViewModel(_bazaUstawienPlikowych);

                _windowService.ShowWindow(viewModel, "SELLO -> ALLEGRO POLECONY");
            }
            else if (metodaEksportuEnum == MetodaEksportuEnum.AllegroPocztaPolskaOdbiorWPunkcie)
            {
                SelloDoAllegroPocztaOdbiorWPunkcieUstawieniaViewModel viewModel = new SelloDoAllegroPocztaOdbiorWPunkcieUstawieniaViewModel();

                _windowService.ShowWindow(viewModel, "SELLO -> ALLEGRO ODB. W PKT.");
            } 
            else if (metodaEksportuEnum == MetodaEksportuEnum.AllegroValroviaKurier48)
            {
                SelloDoAllegroValrovia48UstawieniaViewModel viewModel = new SelloDoAllegroValrovia48UstawieniaViewModel();

                _windowService.ShowWindow(viewModel, "SELLO -> ALLEGRO VALROVIA 48");
            }
            else if (metodaEksportuEnum == MetodaEksportuEnum.PocztaValroviaKurier2021)
            {
                // This view model gets the window and message services as well as the file store,
                // so it can open further windows or prompts of its own.
                SelloDoValroviaKurier2021UstawieniaViewModel viewModel = new DO_POCZTY.SelloDoValroviaKurier2021UstawieniaViewModel(_windowService, _messageService, _bazaUstawienPlikowych);

                _windowService.ShowWindow(viewModel, "SELLO -> Valrovia kurier 2.0");
            }
            else if (metodaEksportuEnum == MetodaEksportuEnum.PocztaPaczkaMini)
            {
                // Paczka Mini has its own view model type in the DO_POCZTY namespace and is shown
                // non-modally through the window service, like the branches above it.
                PaczkaDoPaczkaMiniUstawieniaViewModel viewModel = new DO_POCZTY.PaczkaDoPaczkaMiniUstawieniaViewModel(_bazaUstawienPlikowych);

                _windowService.ShowWindow(viewModel, "Sello -> Paczka MINI (Poczta)");
            }
            else if (metodaEksportuEnum == MetodaEksportuEnum.PocztaNierejestrowanaKrajowaEkonomiczna || metodaEksportuEnum == MetodaEksportuEnum.PocztaNierejestrowanaKrajowaPriorytetowa)
            {
                DO_POCZTY.SelloDoNierejestrowanaKrajowaUstawieniaViewModel viewModel = new DO_POCZTY.SelloDoNierejestrowanaKrajowaUstawieniaViewModel(_bazaUstawienPlikowych);

                _windowService.ShowWindow(viewModel, "Sello -> Nierejestrowana krajowa");
            }
            else if (metodaEksportuEnum == MetodaEksportuEnum.APaczkaDPD)
            {
                // From here several branches create a view directly and call WPF's ShowDialog. The
                // call is modal and does not return until the user closes the window. These views
                // are constructed without injected services or settings.
                new SelloDoApaczkaUstawieniaView().ShowDialog();
            }
            else if (metodaEksportuEnum == MetodaEksportuEnum.DeltaKurier)
            {
                new SelloDoDeltaUstawieniaView().ShowDialog();
            }
            else if (metodaEksportuEnum == MetodaEksportuEnum.Dhl24)
            {
                new SelloDoDhlUstawieniaView().ShowDialog();
            }
            else if (metodaEksportuEnum == MetodaEksportuEnum.AllegroDpd)
            {
                // AllegroDpd and DPD (next branch) share one view and view model type. They differ
                // only in the settings type and XML file loaded: sello_allegro_dpd_ustawienia.xml
                // here, sello_dpd_ustawienia.xml there. The loaded object is handed to the view
                // model together with the file store and both services.
                new SelloDoDpdUstawieniaView(new SelloDoDpdUstawieniaViewModel(_bazaUstawienPlikowych.ZPliku<SelloDoAllegroDpdUstawienia>("sello_allegro_dpd_ustawienia.xml"), _bazaUstawienPlikowych, _windowService, _messageService)).ShowDialog();
            }
            else if (metodaEksportuEnum == MetodaEksportuEnum.DPD)
            {

                new SelloDoDpdUstawieniaView(new SelloDoDpdUstawieniaViewModel(_bazaUstawienPlikowych.ZPliku<SelloDoDpdUstawienia>("sello_dpd_ustawienia.xml"), _bazaUstawienPlikowych, _windowService, _messageService)).ShowDialog();
            }
            else if (metodaEksportuEnum == MetodaEksportuEnum.FedEx)
            {
                new UstawieniaSelloDoFedExView().ShowDialog();
            }

            else if (metodaEksportuEnum == MetodaEksportuEnum.Geis)
            {
                // Keeps only the dictionary entries whose IdSlownika equals the
                // KodyJednManipulacyjnychGeis value cast to int, and passes just their Nazwa
                // strings to the view. For example, if three entries carry that id, the view
                // receives a list of three names in source order. If none match, it receives an
                // empty list.
                new SelloDoGeisUstawieniaView(_historia.WartosciSlownikowe.Where(x => x.IdSlownika == (int)SlownikDefionowany.KodyJednManipulacyjnychGeis).Select(x => x.Nazwa).ToList()).ShowDialog();
            }
            
            else if (metodaEksportuEnum == MetodaEksportuEnum.Gls)
            {
                new SelloDoGlsUstawieniaView().ShowDialog();
            }

            else if (metodaEksportuEnum == MetodaEksportuEnum.GlsCz)
            {
                new SelloDoGlsCzUstawieniaView().ShowDialog();
            }
            else if (metodaEksportuEnum == MetodaEksportuEnum.InPostKurier)
            {
                // InPost courier and InPost registered letter (next branch) have separate settings
                // views, both opened modally without arguments.
                new UstawieniaSelloInPostView().ShowDialog();
            }
            else if (metodaEksportuEnum == MetodaEksportuEnum.InPostPolecony)
            {
                new UstawieniaSelloInPostPoleconyView().ShowDialog();
            }

            else if (metodaEksportuEnum == MetodaEksportuEnum.Paczkomaty)
            {
                // The Paczkomaty view model receives the window and message services but not the
                // settings file store, unlike the file-backed branches.
                new UstawieniaPaczkomatyView(new UstawieniaPaczkomatyViewModel(_windowService, _messageService)).ShowDialog();
            }
            else if (metodaEksportuEnum == MetodaEksportuEnum.InPostAllegro || metodaEksportuEnum == MetodaEksportuEnum.InPostAllegroPaczkomaty || metodaEksportuEnum == MetodaEksportuEnum.InPostAllegroMiniPaczka || metodaEksportuEnum == MetodaEksportuEnum.InPostAllegroKurier)
            {
                new SelloDoAllegroInPostUstawieniaView(new SelloDoAllegroInPostUstawieniaViewModel(this._windowService, this._messageService)).ShowDialog();
            }


            else if (metodaEksportuEnum == MetodaEksportuEnum.PaczkaWRuch)
            {
                // PaczkaWRuch and PaczkaWRuchAllegro (next branch) have separate views, both shown
                // modally without arguments.
                new UstawieniaSelloDoPWRView().ShowDialog();
            }
            else if (metodaEksportuEnum == MetodaEksportuEnum.PaczkaWRuchAllegro)
            {
                new UstawieniaSelloDoPWRAllegroView().ShowDialog();
            }
            else if (metodaEksportuEnum == MetodaEksportuEnum.PatronService)
            {
                new SelloDoPatronView().ShowDialog();
            }
            else if (metodaEksportuEnum == MetodaEksportuEnum.Pekaes)
            {
                // Unlike the Geis branch, this keeps whole WartoscSlownika entries filtered by the
                // RodzajOpakowaniaPekaes dictionary id. ToList captures them as they are at the
                // moment of the click.
                List<WartoscSlownika> listaProfiliPekaesCsv = _historia.WartosciSlownikowe.Where(x => x.IdSlownika == (int)SlownikDefionowany.RodzajOpakowaniaPekaes).ToList();

                var selloDoPekaesUstawieniaViewModel = new SelloDoPekaesUstawieniaViewModel(_bazaUstawienPlikowych, listaProfiliPekaesCsv);
                // The Pekaes method is opened under the title "Sello -> GEODIS". The window title
                // therefore does not repeat the enum name.
                _windowService.ShowWindow(selloDoPekaesUstawieniaViewModel, "Sello -> GEODIS");
            }
            else if (metodaEksportuEnum == MetodaEksportuEnum.Suus)
            {
                // SUUS gets the file store and both services, and is shown through the window
                // service rather than modally.
                SelloDoSuusUstawieniaViewModel viewModel = new SelloDoSuusUstawieniaViewModel(_bazaUstawienPlikowych, _windowService, _messageService);
                _windowService.ShowWindow(viewModel, "Sello -> SUUS");
            }
            else if (metodaEksportuEnum == MetodaEksportuEnum.OmnisellDhl)
            {
                new SelloDoOmnisellUstawieniaView().ShowDialog();
            }
            else if (metodaEksportuEnum == MetodaEksportuEnum.Ups)
            {
                new SelloDoUpsUstawieniaView().ShowDialog();
            }
            else if (metodaEksportuEnum == MetodaEksportuEnum.UpsAccessPoint)
            {
                // UPS Access Point and its Allegro variant (next branch) each get their own view
                // model type, built from the file store only.
                var vm = new SelloDoUpsAccessPointUstawieniaViewModel(this._bazaUstawienPlikowych);
                _windowService.ShowWindow(vm, "Sello - UPS AP");
            }
            else if (metodaEksportuEnum == MetodaEksportuEnum.AllegroUpsAccessPoint)
            {
                var vm = new SelloDoAllegroUpsAccessPointUstawieniaViewModel(_bazaUstawienPlikowych);

                // The same title text is also used by the WzAAllegroUpsDo10 branch further down,
                // so the title alone does not tell the two windows apart.
                _windowService.ShowWindow(vm, "Sello - Allegro UPS");
            }
            else if (metodaEksportuEnum == MetodaEksportuEnum.WzaAllegroPunkty)
            {
                // From here on, each Wza branch follows the same two steps. It loads its own
                // settings type from the file named by that type's NAZWA_PLIKU constant, then
                // passes the object into a single shared SelloDoWzaUstawieniaViewModel together
                // with the file store and both services. Only the settings type, file and title
                // change between these branches.
                SelloDoWzaAllegroPunktyUstawienia ustawieniaPunkty = _bazaUstawienPlikowych.ZPliku<SelloDoWzaAllegroPunktyUstawienia>(SelloDoWzaAllegroPunktyUstawienia.NAZWA_PLIKU);

                SelloDoWzaUstawieniaViewModel vm = new SelloDoWzaUstawieniaViewModel(ustawieniaPunkty, this._bazaUstawienPlikowych, this._windowService, this._messageService);

                _windowService.ShowWindow(vm, "Sello - Allegro One");
            }
            else if (metodaEksportuEnum == MetodaEksportuEnum.WzaAllegroDpd)
            {
                // Allegro DPD domestic loads SelloDoWzaAllegroDpdUstawienia. The next two branches
                // load the abroad and pickup-point DPD types from their own files into the same
                // view model type.
                SelloDoWzaAllegroDpdUstawienia ustawieniaDpdAllegro = _bazaUstawienPlikowych.ZPliku<SelloDoWzaAllegroDpdUstawienia>(SelloDoWzaAllegroDpdUstawienia.NAZWA_PLIKU);

                SelloDoWzaUstawieniaViewModel vm = new SelloDoWzaUstawieniaViewModel(ustawieniaDpdAllegro, this._bazaUstawienPlikowych, this._windowService, this._messageService);

                _windowService.ShowWindow(vm, "Sello - Allegro DPD");
            }
            else if (metodaEksportuEnum == MetodaEksportuEnum.WzaAllegroDpdZaGranice)
            {
                SelloDoWzaAllegroDpdZaGraniceUstawienia ustawieniaDpdAllegro = _bazaUstawienPlikowych.ZPliku<SelloDoWzaAllegroDpdZaGraniceUstawienia>(SelloDoWzaAllegroDpdZaGraniceUstawienia.NAZWA_PLIKU);

                SelloDoWzaUstawieniaViewModel vm = new SelloDoWzaUstawieniaViewModel(ustawieniaDpdAllegro, this._bazaUstawienPlikowych, this._windowService, this._messageService);

                _windowService.ShowWindow(vm, "Sello - Allegro DPD za granicę");
            }
            else if (metodaEksportuEnum == MetodaEksportuEnum.WzaAllegroDpdOdbiorWPunkcie)
            {
                SelloDoWzaDpdOdbiorwPunkcieUstawienia ustawienieAllePanktyDpd = _bazaUstawienPlikowych.ZPliku<SelloDoWzaDpdOdbiorwPunkcieUstawienia>(SelloDoWzaDpdOdbiorwPunkcieUstawienia.NAZWA_PLIKU);

                SelloDoWzaUstawieniaViewModel vm = new SelloDoWzaUstawieniaViewModel(ustawienieAllePanktyDpd, this._bazaUstawienPlikowych, this._windowService, this._messageService);

                _windowService.ShowWindow(vm, "Sello - Allegro DPD punkty");
            }
            else if (metodaEksportuEnum == MetodaEksportuEnum.WzAAllegroUpsDo10)
            {
                // The UPS variants here and in the next branch load different settings types, each
                // from its own NAZWA_PLIKU file.
                SelloDoWzaAllegroUpsUstawienia ustawieniaPolaczenia = _bazaUstawienPlikowych.ZPliku<SelloDoWzaAllegroUpsUstawienia>(SelloDoWzaAllegroUpsUstawienia.NAZWA_PLIKU);

                SelloDoWzaUstawieniaViewModel vm = new SelloDoWzaUstawieniaViewModel(ustawieniaPolaczenia, this._bazaUstawienPlikowych, this._windowService, this._messageService);

                _windowService.ShowWindow(vm, "Sello - Allegro UPS");
            }
            else if (metodaEksportuEnum == MetodaEksportuEnum.WzaAllegroUpsOdbiorWPunkcie)
            {
                SelloDoWzaAllegroOdbiorWPunkcieUpsUstawienia ustawieniaPolaczenia = _bazaUstawienPlikowych.ZPliku<SelloDoWzaAllegroOdbiorWPunkcieUpsUstawienia>(SelloDoWzaAllegroOdbiorWPunkcieUpsUstawienia.NAZWA_PLIKU);

                SelloDoWzaUstawieniaViewModel vm = new SelloDoWzaUstawieniaViewModel(ustawieniaPolaczenia, this._bazaUstawienPlikowych, this._windowService, this._messageService);

                _windowService.ShowWindow(vm, "Sello - Allegro Odbiór w punkcie UPS");
            }           
            else if (metodaEksportuEnum == MetodaEksportuEnum.WzaAllegroPaczkomaty)
            {
                SelloDoWzaAllegroPaczkomatyInpostUstawienia ustawieniaPolaczenia = _bazaUstawienPlikowych.ZPliku<SelloDoWzaAllegroPaczkomatyInpostUstawienia>(SelloDoWzaAllegroPaczkomatyInpostUstawienia.NAZWA_PLIKU);

                SelloDoWzaUstawieniaViewModel vm = new SelloDoWzaUstawieniaViewModel(ustawieniaPolaczenia, this._bazaUstawienPlikowych, this._windowService, this._messageService);

                _windowService.ShowWindow(vm, "Sello - Allegro Paczkomaty Inpost");
            }
            else if (metodaEksportuEnum == MetodaEksportuEnum.WzaAllegroOneUps)
            {
                SelloDoWzaAllegroOneUpsUstawienia ustawieniaPolaczenia = _bazaUstawienPlikowych.ZPliku<SelloDoWzaAllegroOneUpsUstawienia>(SelloDoWzaAllegroOneUpsUstawienia.NAZWA_PLIKU);

                SelloDoWzaUstawieniaViewModel vm = new SelloDoWzaUstawieniaViewModel(ustawieniaPolaczenia, this._bazaUstawienPlikowych, this._windowService, this._messageService);

                _windowService.ShowWindow(vm, "Sello - Allegro ONE UPS");
            }
            else if (metodaEksportuEnum == MetodaEksportuEnum.WzaAllegroOneBox)
            {
                // OneBox and OneBoxOneKurier (the branch after the next) both use the title "Sello
                // - Allegro ONE BOX", even though they load different settings types.
                SelloDoWzaAllegroOneBoxUstawienia ustawieniaPolaczenia = _bazaUstawienPlikowych.ZPliku<SelloDoWzaAllegroOneBoxUstawienia>(SelloDoWzaAllegroOneBoxUstawienia.NAZWA_PLIKU);

                SelloDoWzaUstawieniaViewModel vm = new SelloDoWzaUstawieniaViewModel(ustawieniaPolaczenia, this._bazaUstawienPlikowych, this._windowService, this._messageService);

                _windowService.ShowWindow(vm, "Sello - Allegro ONE BOX");
            }
            else if (metodaEksportuEnum == MetodaEksportuEnum.WzaAllegroOnePunkt)
            {
                SelloDoWzaAllegroOnePunktUstawienia ustawieniaPolaczenia = _bazaUstawienPlikowych.ZPliku<SelloDoWzaAllegroOnePunktUstawienia>(SelloDoWzaAllegroOnePunktUstawienia.NAZWA_PLIKU);

                SelloDoWzaUstawieniaViewModel vm = new SelloDoWzaUstawieniaViewModel(ustawieniaPolaczenia, this._bazaUstawienPlikowych, this._windowService, this._messageService);

                _windowService.ShowWindow(vm, "Sello - Allegro ONE PUNKT");
            }
            else if (metodaEksportuEnum == MetodaEksportuEnum.WzaAllegroOneBoxOneKurier)
            {
                SelloDoWzaAllegroOneBoxOneKurierUstawienia ustawieniaPolaczenia = _bazaUstawienPlikowych.ZPliku<SelloDoWzaAllegroOneBoxOneKurierUstawienia>(SelloDoWzaAllegroOneBoxOneKurierUstawienia.NAZWA_PLIKU);

                SelloDoWzaUstawieniaViewModel vm = new SelloDoWzaUstawieniaViewModel(ustawieniaPolaczenia, this._bazaUstawienPlikowych, this._windowService, this._messageService);

                _windowService.ShowWindow(vm, "Sello - Allegro ONE BOX");
            }
            else if (metodaEksportuEnum == MetodaEksportuEnum.WzaAllegroOnePunktOneKurier)
            {
                SelloDoWzaAllegroOnePunktOneKurierUstawienia ustawieniaPolaczenia = _bazaUstawienPlikowych.ZPliku<SelloDoWzaAllegroOnePunktOneKurierUstawienia>(SelloDoWzaAllegroOnePunktOneKurierUstawienia.NAZWA_PLIKU);

                SelloDoWzaUstawieniaViewModel vm = new SelloDoWzaUstawieniaViewModel(ustawieniaPolaczenia, this._bazaUstawienPlikowych, this._windowService, this._messageService);

                _windowService.ShowWindow(vm, "Sello - Allegro ONE PUNKTY");
            }
            else if (metodaEksportuEnum == MetodaEksportuEnum.WzaAllegroOneKurierXpress)
            {
                // The three ONE KURIER branches (Xpress, Jutro, Dzis) each load a separate
                // settings type. Only the suffix in the title tells their windows apart.
                SelloDoWzaAllegroOneKurierXpressUstawienia ustawieniaPolaczenia = _bazaUstawienPlikowych.ZPliku<SelloDoWzaAllegroOneKurierXpressUstawienia>(SelloDoWzaAllegroOneKurierXpressUstawienia.NAZWA_PLIKU);

                SelloDoWzaUstawieniaViewModel vm = new SelloDoWzaUstawieniaViewModel(ustawieniaPolaczenia, this._bazaUstawienPlikowych, this._windowService, this._messageService);

                _windowService.ShowWindow(vm, "Sello - Allegro ONE KURIER");
            }
            else if (metodaEksportuEnum == MetodaEksportuEnum.WzaAllegroOneKurierJutro)
            {
                SelloDoWzaAllegroOneKurierJutroUstawienia ustawieniaPolaczenia = _bazaUstawienPlikowych.ZPliku<SelloDoWzaAllegroOneKurierJutroUstawienia>(SelloDoWzaAllegroOneKurierJutroUstawienia.NAZWA_PLIKU);

                SelloDoWzaUstawieniaViewModel vm = new SelloDoWzaUstawieniaViewModel(ustawieniaPolaczenia, this._bazaUstawienPlikowych, this._windowService, this._messageService);

                _windowService.ShowWindow(vm, "Sello - Allegro ONE KURIER (JUTRO)");
            }
            else if (metodaEksportuEnum == MetodaEksportuEnum.WzaAllegroOneKurierDzis)
            {
                SelloDoWzaAllegroOneKurierDzisUstawienia ustawieniaPolaczenia = _bazaUstawienPlikowych.ZPliku<SelloDoWzaAllegroOneKurierDzisUstawienia>(SelloDoWzaAllegroOneKurierDzisUstawienia.NAZWA_PLIKU);

                SelloDoWzaUstawieniaViewModel vm = new SelloDoWzaUstawieniaViewModel(ustawieniaPolaczenia, this._bazaUstawienPlikowych, this._windowService, this._messageService);

                _windowService.ShowWindow(vm, "Sello - Allegro ONE KURIER (DZIŚ)");
            }
            else if (metodaEksportuEnum == MetodaEksportuEnum.WzaAllegroOneBoxOneKurierDzis)
            {
                // Despite the local variable's name, this loads the
                // SelloDoWzaAllegroOneBoxOneKurierDzisUstawienia settings from that type's own
                // file.
                SelloDoWzaAllegroOneBoxOneKurierDzisUstawienia ustawieniaDpdAllegro = _bazaUstawienPlikowych.ZPliku<SelloDoWzaAllegroOneBoxOneKurierDzisUstawienia>(SelloDoWzaAllegroOneBoxOneKurierDzisUstawienia.NAZWA_PLIKU);

                SelloDoWzaUstawieniaViewModel vm = new SelloDoWzaUstawieniaViewModel(ustawieniaDpdAllegro, this._bazaUstawienPlikowych, this._windowService, this._messageService);

                _windowService.ShowWindow(vm, "Sello - Allegro ONE BOX (dziś)");
            }
            else if (metodaEksportuEnum == MetodaEksportuEnum.WzaAllegroKurierValrovia)
            {
                // The three Valrovia Wza branches use var for the loaded settings. They still
                // follow the same load-then-wrap steps as the typed branches above.
                var ustawieniaKurierValrovia = _bazaUstawienPlikowych.ZPliku<SelloDoWzaAllegroKurierValroviaUstawienia>(SelloDoWzaAllegroKurierValroviaUstawienia.NAZWA_PLIKU);

                SelloDoWzaUstawieniaViewModel vm = new SelloDoWzaUstawieniaViewModel(ustawieniaKurierValrovia, this._bazaUstawienPlikowych, this._windowService, this._messageService);

                _windowService.ShowWindow(vm, "Sello - Allegro Valrovia Kurier");
            }
            else if (metodaEksportuEnum == MetodaEksportuEnum.WzaAllegroOdbiorWPunkcieValrovia)
            {
                var ustawieniaOdbior = _bazaUstawienPlikowych.ZPliku<SelloDoWzaAllegroOdbiorWPunkcieValroviaUstawienia>(SelloDoWzaAllegroOdbiorWPunkcieValroviaUstawienia.NAZWA_PLIKU);

                SelloDoWzaUstawieniaViewModel vm = new SelloDoWzaUstawieniaViewModel(ustawieniaOdbior, this._bazaUstawienPlikowych, this._windowService, this._messageService);

                _windowService.ShowWindow(vm, "Sello - Allegro Odbiór w punkcie Valrovia");
            }
            else if (metodaEksportuEnum == MetodaEksportuEnum.WzaAllegroAutomatValrovia)
            {
                var ustawieniaOdbior = _bazaUstawienPlikowych.ZPliku<SelloDoWzaAllegroAutomatValroviaUstawienia>(SelloDoWzaAllegroAutomatValroviaUstawienia.NAZWA_PLIKU);

                SelloDoWzaUstawieniaViewModel vm = new SelloDoWzaUstawieniaViewModel(ustawieniaOdbior, this._bazaUstawienPlikowych, this._windowService, this._messageService);

                _windowService.ShowWindow(vm, "Sello - Allegro Automat Valrovia");

            }
            else if (metodaEksportuEnum == MetodaEksportuEnum.WzaAllegroKurierDhl)
            {
                // Allegro DHL courier is the last fixed-type Wza branch. It loads its own settings
                // file into the same shared view model.
                SelloDoWzaAllegroKurierDhlUstawienia ustawieniaKurierDhl = _bazaUstawienPlikowych.ZPliku<SelloDoWzaAllegroKurierDhlUstawienia>(SelloDoWzaAllegroKurierDhlUstawienia.NAZWA_PLIKU);

                SelloDoWzaUstawieniaViewModel vm = new SelloDoWzaUstawieniaViewModel(ustawieniaKurierDhl, this._bazaUstawienPlikowych, this._windowService, this._messageService);

                _windowService.ShowWindow(vm, "Sello - Allegro kurier DHL");
            }
            else if (metodaEksportuEnum == MetodaEksportuEnum.WysylamZAllegro)
            {
                // Unlike every other branch, this reads from _bazaUstawien, the settings of the
                // current profile, rather than the file store. It takes the WzaKonta setting and
                // gathers services from all accounts through GetUslugiZeWszystkichKont. The
                // resulting list therefore depends on which profile is active when the command
                // runs.
                List<ReferencjaUslugiDostawyWza> wszystkieGotoweUsługi = this._bazaUstawien.PobierzUstawienieAktualnegoProfilu<KontaWza>(RodzajUstawienia.WzaKonta).GetUslugiZeWszystkichKont();

                // The selection view model receives the gathered service list along with the file
                // store and both services.
                var vm = new SelloDoWzaWyborUslugiUstawieniaViewModel(this._windowService, this._messageService, this._bazaUstawienPlikowych, wszystkieGotoweUsługi);

                // The title is composed from the export method's display name, looked up at the
                // start of the method.
                _windowService.ShowWindow(vm, "Sello - " + eks.Nazwa);
            }
        }

        /// <summary>
        /// Each read of this property creates a new RelayCommand. The command holds no state of its
        /// own, because both delegates read WybranaPaczka when they are called.
        /// </summary>
        public ICommand EksportWybranego
        {
            get { return new RelayCommand<object>(EksportWybranegoExecute, CanEksportWybranegoExecute); }
        }

        /// <summary>
        /// Enables the plain export only while a parcel is selected, so the UI cannot run it with
        /// no selection.
        /// </summary>
        public bool CanEksportWybranegoExecute(object param)
        {
            return WybranaPaczka != null;
        }

        /// <summary>
        /// Command parameter text is passed to Eksportuj as the export method identifier, with
        /// false as the third argument. That argument is the only difference from
        /// EksportWybranegoEdycjaExecute. The fourth argument forwards the UruchamiajPrzedEksportem
        /// setting of _setKompletacja.
        /// </summary>
        public void EksportWybranegoExecute(object param)
        {
            try
            {
                // WybranaPaczka is read again here at execution time rather than captured when
                // CanExecute ran. A null param makes ToString throw inside the try, so that case
                // is logged and displayed like any other failure.
                this.Eksportuj(WybranaPaczka, param.ToString(), false, _setKompletacja.UruchamiajPrzedEksportem);
            }
            catch (Exception err)
            {
                // The error is logged first, then shown to the user, so the log entry exists even
                // while the error display is still open.
                Loger.Instance.ZalogujBlad(err);
                WyswietlenieBleduService.Wyswietl(err);
            }
        }

        /// <summary>
        /// Same pattern as EksportWybranego, with a fresh command per read and enabling tied to
        /// WybranaPaczka. Only the execute delegate differs.
        /// </summary>
        public ICommand EksportWybranegoEdycja
        {
            get { return new RelayCommand<object>(EksportWybranegoEdycjaExecute, CanEksportWybranegoEdycjaExecute); }
        }

        public bool CanEksportWybranegoEdycjaExecute(object param)
        {
            return WybranaPaczka != null;
        }

        /// <summary>
        /// Calls Eksportuj with true as the third argument and the same remaining arguments as the
        /// plain export. There is no try/catch here, so an exception from Eksportuj, or from
        /// ToString on a null param, is passed on to whatever invoked the command.
        /// </summary>
        public void EksportWybranegoEdycjaExecute(object param)
        {
            this.Eksportuj(WybranaPaczka, param.ToString(), true, _setKompletacja.UruchamiajPrzedEksportem);
        }

    }
}
