/*
 * Opens the configuration window for one Subiekt nexo export method, chosen by a command
 * parameter. UruchomUstawieniaPrzetwarzaniaExecute turns the parameter into a MetodaEksportuEnum
 * and looks up the method's description in MetodyEksportu. It then walks a chain of checks in
 * which the first branch that matches a method, or a group of methods, builds that method's
 * settings view model and shows it. Settings come from two stores held by the class:
 * _bazaUstawienPlikowych holds file-based settings read by file name, and _bazaUstawien holds
 * per-workstation records read by setting kind. Some views are shown through _windowService with a
 * title, while others are constructed directly and opened with ShowDialog.
 */
using DevExpress.Mvvm;
using DevExpress.Xpf.Core;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Input;
using DorvaTor.Model.COMON;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.PRZEWOZNIK;
using DorvaTor.ModelSTD.PRZEWOZNIK.GEIS;
using DorvaTor.ModelSTD.PRZEWOZNIK.POLKURIER;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA;
using DorvaTor.ModelSTD.SLOWNIKI;
using DorvaTor.ModelSTD.USTAWIENIA;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.SUBIEKT_NEXO.DO_ALLEGRO_INPOST;
using DorvaTor.SUBIEKT_NEXO.DO_APACZKA;
using DorvaTor.SUBIEKT_NEXO.DO_DHL;
using DorvaTor.SUBIEKT_NEXO.DO_DHL_PARCELSHOP;
using DorvaTor.SUBIEKT_NEXO.DO_DPD;
using DorvaTor.SUBIEKT_NEXO.DO_GEIS;
using DorvaTor.SUBIEKT_NEXO.DO_GLS;
using DorvaTor.SUBIEKT_NEXO.DO_LISTU.DSV;
using DorvaTor.SUBIEKT_NEXO.DO_LISTU.GLS_DE;
using DorvaTor.SUBIEKT_NEXO.DO_LISTU.JAS;
using DorvaTor.SUBIEKT_NEXO.DO_LISTU.ORLEN_PACZKA;
using DorvaTor.SUBIEKT_NEXO.DO_LISTU.POLKURIER;
using DorvaTor.SUBIEKT_NEXO.DO_LISTU.SUUS;
using DorvaTor.SUBIEKT_NEXO.DO_LISTU.SWIAT_PRZESYLEK;
using DorvaTor.SUBIEKT_NEXO.DO_LISTU.WZA;
using DorvaTor.SUBIEKT_NEXO.DO_PEKAES;
using DorvaTor.SUBIEKT_NEXO.DO_POCZTY;
using DorvaTor.SUBIEKT_NEXO.DO_POCZTY_ALLEGRO;
using DorvaTor.SUBIEKT_NEXO.DO_UPS;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.View.HISTORIA;
using DorvaTor.ModelSTD.SLOWNIKI.ENUMS;

namespace DorvaTor.SUBIEKT_NEXO.VIEW
{
    public partial class DokumentySubiektNexoViewModel : PanelBaseViewModel
    {
        /// <summary>
        /// Command handler that receives the export method as an untyped parameter. Errors are
        /// shown through _messageService and nothing is returned to the caller. The order of checks
        /// matters: every branch up to the DHL ParcelShop check returns at once, so the else-if
        /// chain after it runs only when none of those matched. A parsed value that matches no
        /// branch ends the method without a window or a message.
        /// </summary>
        public void UruchomUstawieniaPrzetwarzaniaExecute(object metodaEksportu)
        {

            // A missing parameter is reported to the user instead of throwing, and no window
            // opens.
            if (metodaEksportu == null)
            {
                _messageService.ShowError("Brak wskazanej metody eksportu w parametrach komendy");
                return;
            }

            // Starts at zero so the variable has a defined value; TryParse overwrites it in both
            // outcomes.
            MetodaEksportuEnum metodaEnum = 0;

            // TryParse works on the ToString text and accepts a member name, case-sensitively by
            // default, or a numeric string. For example, "Dsv" gives MetodaEksportuEnum.Dsv, while
            // "abc" fails and the error below shows the rejected text. A numeric string parses
            // even when no member has that value; the method then simply matches no branch.
            if (!Enum.TryParse(metodaEksportu.ToString(), out metodaEnum))
            {
                _messageService.ShowError($"Nie udało się odczytać metody z wartości: {metodaEksportu}");
                return;
            }

            // The method description is read once here, and its Nazwa becomes part of most window
            // titles below.
            var metoda = MetodyEksportu.Instance.GetMetoda(metodaEnum);

            if (metodaEnum == MetodaEksportuEnum.AllegroPrzesylkaPolecona)
            {
                // This view model gets only the file-based settings store.
                var vm = new SubiektNexoDoAllegroPoleconaUstawieniaViewModel(_bazaUstawienPlikowych);
                _windowService.ShowWindow(vm, $"SUBIEKT NEXO -> {metoda.Nazwa}");
                return;
            }

            if (metodaEnum == MetodaEksportuEnum.AllegroPocztaPolskaOdbiorWPunkcie)
            {
                // Besides the file store, this view model gets the delivery methods returned by
                // PobierzSposobyDostawy, plus the Subiekt and window services. Many branches below
                // pass that list too, and each call fetches it fresh.
                var vm = new SubiektNexoDoAllegroPocztaOdbiorWPunkcieUstawieniaViewModel(_bazaUstawienPlikowych, _subiekt.PobierzSposobyDostawy(), _subiekt, _windowService);
                _windowService.ShowWindow(vm, $"SUBIEKT NEXO -> {metoda.Nazwa}");
                return;
            }

            if (metodaEnum == MetodaEksportuEnum.AllegroValroviaKurier48)
            {
                // The 48 and 24 variants use separate view model classes even though they take the
                // same arguments.
                var vm = new SubiektNexoDoAllegroValrovia48UstawieniaViewModel(_bazaUstawienPlikowych, _subiekt.PobierzSposobyDostawy());
                _windowService.ShowWindow(vm, $"SUBIEKT NEXO -> {metoda.Nazwa}");
                return;
            }

            if (metodaEnum == MetodaEksportuEnum.AllegroValroviaKurier24)
            {
                var vm = new SubiektNexoDoAllegroValrovia24UstawieniaViewModel(_bazaUstawienPlikowych, _subiekt.PobierzSposobyDostawy());
                _windowService.ShowWindow(vm, $"SUBIEKT NEXO -> {metoda.Nazwa}");
                return;
            }

            if (metodaEnum == MetodaEksportuEnum.PocztaValroviaKurier2021)
            {
                // Takes the same inputs as the other delivery-method-based branches, plus the
                // window and message services.
                var vm = new DokumentSnDoValroviaKurier2021UstawieniaViewModel(_windowService, _messageService, _subiekt, _bazaUstawienPlikowych, _subiekt.PobierzSposobyDostawy());
                _windowService.ShowWindow(vm, $"SUBIEKT NEXO -> {metoda.Nazwa}");
                return;
            }

            if (metodaEnum == MetodaEksportuEnum.PocztaPrzesylkaBiznesowa)
            {
                // Here the view is created directly around its view model and opened modally with
                // ShowDialog, so the return runs only after the dialog closes.
                var window = new UstawieniaDokumentSNDoBiznesowaView(new UstawieniaDokumentSNDoBiznesowaViewModel(_subiekt.PobierzSposobyDostawy()));
                window.ShowDialog();
                return;
            }

            if (metodaEnum == MetodaEksportuEnum.PocztaValrovia)
            {
                // Also modal, but unlike the business parcel branch, it also gets the file-based
                // store.
                var window = new UstawieniaDokumentSnDoUslugaKurierskaView(new UstawieniaDokumentSnDoUslugaKurierskaViewModel(_subiekt.PobierzSposobyDostawy(), _bazaUstawienPlikowych));
                window.ShowDialog();
                return;
            }

            if (metodaEnum == MetodaEksportuEnum.PocztaPrzesylkaPaletowa)
            {
                // The pallet view model takes the Subiekt instance itself rather than a list of
                // delivery methods.
                var vm = new DokumentSnDoPrzesylkaPaletowaUstawieniaViewModel(_bazaUstawienPlikowych, _windowService, _messageService, _subiekt);
                _windowService.ShowWindow(vm, $"SUBIEKT NEXO -> {metoda.Nazwa}");
                return;
            }

            if (metodaEnum == MetodaEksportuEnum.PocztaNierejestrowanaKrajowaPriorytetowa || metodaEnum == MetodaEksportuEnum.PocztaNierejestrowanaKrajowaEkonomiczna)
            {
                // Priority and economy unregistered mail share one settings view model and a fixed
                // window title instead of the method's Nazwa.
                var vm = new DokumentSnDoNierejestrowanaKrajowaUstawieniaViewModel(_windowService, _messageService, _subiekt, _bazaUstawienPlikowych);
                _windowService.ShowWindow(vm, "Subiekt nexo - nierejestrowana");
                return;
            }

            if (metodaEnum == MetodaEksportuEnum.PocztaPaczkaZagranicznaDoUniiEkon || metodaEnum == MetodaEksportuEnum.PocztaPaczkaZagranicznaDoUniiPrio)
            {
                // Economy and priority parcels to the EU share one view model that reads only
                // file-based settings.
                var vm = new UstawieniaDokumentSnDoPaczkaZagranicznaViewModel(_bazaUstawienPlikowych);
                _windowService.ShowWindow(vm, "Subiekt nexo -> zagr. do Unii");
                return;
            }

            if (metodaEnum == MetodaEksportuEnum.AllegroDpd)
            {
                // Each DPD flavour loads its own settings type from its own file and passes it as
                // staryNaglowek to the same DPD view and view model. The three methods share the
                // interface but keep separate stored settings.
                var staryNaglowek = _bazaUstawienPlikowych.ZPliku<UstawieniaDokumentSnDoListAllegroDpd>(UstawieniaDokumentSnDoListAllegroDpd.NAZWA_PLIKU);
                var window = new UstawieniaDokumentSnDoListDPDView(new UstawieniaDokumentSnDoListDPDViewModel(_windowService, _subiekt, _bazaUstawienPlikowych, staryNaglowek, _messageService));
                window.ShowDialog();
                return;
            }

            if (metodaEnum == MetodaEksportuEnum.DPD)
            {
                // Plain DPD uses the UstawieniaDokumentSnDoListDPD file.
                var staryNaglowek = _bazaUstawienPlikowych.ZPliku<UstawieniaDokumentSnDoListDPD>(UstawieniaDokumentSnDoListDPD.NAZWA_PLIKU);
                var window = new UstawieniaDokumentSnDoListDPDView(new UstawieniaDokumentSnDoListDPDViewModel(_windowService, _subiekt, _bazaUstawienPlikowych, staryNaglowek, _messageService));
                window.ShowDialog();
                return;
            }

            if (metodaEnum == MetodaEksportuEnum.DpdPickUp)
            {
                // DPD Pickup uses the UstawieniaDokumentSnDoListDpdPickup file.
                var staryNaglowek = _bazaUstawienPlikowych.ZPliku<UstawieniaDokumentSnDoListDpdPickup>(UstawieniaDokumentSnDoListDpdPickup.NAZWA_PLIKU);
                var window = new UstawieniaDokumentSnDoListDPDView(new UstawieniaDokumentSnDoListDPDViewModel(_windowService, _subiekt, _bazaUstawienPlikowych, staryNaglowek, _messageService));
                window.ShowDialog();
                return;
            }

            if (metodaEnum == MetodaEksportuEnum.Dsv)
            {
                // Per-workstation setting, looked up for the current StanowiskoDoustawien and the
                // kind SubiektNexoDoDsv. The two zero arguments are passed as they stand.
                var ustawienie = _bazaUstawien.PobierzUstawienie(0, 0, StanowiskoDoustawien.Get(), RodzajUstawienia.SubiektNexoDoDsv);
                // When no record exists yet, a new Ustawienie carrying only the kind and the
                // workstation is built, so the view model always gets a non-null object. The GLS
                // DE, JAS FBG, SUUS and Świat Przesyłek branches repeat this pattern.
                if (ustawienie == null)
                    ustawienie = new Ustawienie { Rodzaj = RodzajUstawienia.SubiektNexoDoDsv, Stanowisko = StanowiskoDoustawien.Get() };

                // The id of the logged-in user from AdminPrefs is passed along with the record and
                // the store.
                var vm = new SubiektNexoDoDsvUstawieniaViewModel(_windowService, _messageService, _subiekt, _bazaUstawien, ustawienie, AdminPrefs.Instance.GetIdZalogowanego());
                _windowService.ShowWindow(vm, "SUBIEKT NEXO -> DSV");
                return;
            }

            // All InPost Allegro variants listed here open one shared view model with a fixed
            // title.
            if (metodaEnum == MetodaEksportuEnum.InPostAllegro
                || metodaEnum == MetodaEksportuEnum.InPostAllegroKurier
                || metodaEnum == MetodaEksportuEnum.InPostAllegroPaczkomaty
                || metodaEnum == MetodaEksportuEnum.InPostAllegroMiniPaczka
                || metodaEnum == MetodaEksportuEnum.InPostAllegroPaczkomaty
                || metodaEnum == MetodaEksportuEnum.InPostAllegroKurier)
            {
                var vm = new SubiektNexoDoAllegroInPostUstawieniaViewModel(_subiekt, _bazaUstawienPlikowych, _windowService);
                _windowService.ShowWindow(vm, "Subiekt nexo -> Allegro InPost");
                return;
            }

            // This branch is matched by carrier interface rather than by enum value, so any method
            // whose description names Apaczka lands here. The null-conditional lets a method with
            // no description fall through this check without throwing.
            if (MetodyEksportu.Instance.GetMetoda(metodaEnum)?.Interfejs == DorvaTor.ModelSTD.COMON.ENUMS.InterfejsPrzewoznika.Apaczka)
            {
                var window = new SubiektNexoDoApaczkaUstawieniaView();
                window.ShowDialog();
                return;
            }

            if (metodaEnum == MetodaEksportuEnum.Dhl24Zwrot)
            {
                // The DHL return label has its own view model, backed only by file-based settings.
                var vm = new SubiektNexoDoListZwrotnyDhlUstawieniaViewModel(_bazaUstawienPlikowych);
                _windowService.ShowWindow(vm, "Subiekt nexo -> DHL Zwrot");
                return;
            }

            if (metodaEnum == MetodaEksportuEnum.GeisCargo)
            {
                // The Geis Cargo view model comes from the static factory DlaUstawienPlikowych,
                // which takes no arguments from this class.
                var vm = SubiektNexoDoGeisCargoUstawieniaViewModel.DlaUstawienPlikowych();
                _windowService.ShowWindow(vm, "SUBIEKT NEXO -> GEIS CARGO");
                return;
            }

            if (metodaEnum == MetodaEksportuEnum.Gls || metodaEnum == MetodaEksportuEnum.GlsPlShopDelivery)
            {
                // Both GLS methods share the view, and metodaEnum is passed so the view model can
                // tell which of the two is being configured.
                var window = new SubiektNexoDoGlsUstawieniaView(new SubiektNexoDoGlsUstawieniaViewModel(_windowService, _subiekt, _messageService, _bazaUstawienPlikowych, metodaEnum));
                window.ShowDialog();
                return;
            }

            if (metodaEnum == MetodaEksportuEnum.GlsDe)
            {
                // GLS DE uses a per-workstation record of kind SubiektNexoDoGlsDe, created when
                // absent as in the DSV branch.
                var ustawienie = _bazaUstawien.PobierzUstawienie(0, 0, StanowiskoDoustawien.Get(), RodzajUstawienia.SubiektNexoDoGlsDe);
                if (ustawienie == null)
                    ustawienie = new Ustawienie { Rodzaj = RodzajUstawienia.SubiektNexoDoGlsDe, Stanowisko = StanowiskoDoustawien.Get() };

                var vm = new SubiektNexoDoGlsDeUstawieniaViewModel(_windowService, _messageService, _subiekt, _bazaUstawien, ustawienie, AdminPrefs.Instance.GetIdZalogowanego());
                _windowService.ShowWindow(vm, "SUBIEKT NEXO -> GLS DE");
                return;
            }


            if (metodaEnum == MetodaEksportuEnum.Geis)
            {
                // Geis uses the same no-argument factory pattern as Geis Cargo.
                var vm = SubiektNexoDoGeisUstawieniaViewModel.DlaUstawienPlikowych();
                _windowService.ShowWindow(vm, "SUBIEKT NEXO - GEIS");
                return;
            }

            // From here on, branches are joined with else-if and do not return, so at most one of
            // them runs and then the method ends.
            if (metodaEnum == MetodaEksportuEnum.DhlParcelShop)
            {
                // The settings object read from its file is the same instance handed to the view
                // model below.
                var ustawienia = _bazaUstawienPlikowych.ZPliku<SubiektNexoDoDhlParcelShopUstawienia>(SubiektNexoDoDhlParcelShopUstawienia.NAZWA_PLIKU);
                var vm = new SubiektNexoDoDhlParcelShopUstawieniaViewModel(ustawienia, _subiekt, _windowService);
                _windowService.ShowWindow(vm, "SUBIEKT NEXO -> DHL ParcelShop");
                // The object goes back to its file with DoPliku only when the view model reports
                // CzyZapisany after ShowWindow returns. Otherwise the file is left as it was.
                if (vm.CzyZapisany)
                {
                    _bazaUstawienPlikowych.DoPliku(ustawienia);
                }
            }


            else if (metodaEnum == MetodaEksportuEnum.Pekaes)
            {
                // This view model gets metodaEnum along with the file store and the Subiekt
                // services.
                var vm = new SubiektNexoDoPwrUstawieniaViewModel(_windowService, _messageService, _subiekt, _bazaUstawienPlikowych, metodaEnum);
                _windowService.ShowWindow(vm, "SUBIEKT NEXO -> OPREN PACZKA");

            }
            else if (metodaEnum == MetodaEksportuEnum.Pekaes)
            {
                // Only dictionary values with IdSlownika 117 are passed to this view.
                var vm = new SubiektNexoDoPekaesUstawieniaViewModel(_historia.WartosciSlownikowe.Where(x => x.IdSlownika == (int)SlownikDefionowany.RodzajOpakowaniaPekaes).ToList(), _windowService, _messageService, _subiekt, _bazaUstawienPlikowych);
                _windowService.ShowWindow(vm, "SUBIEKT NEXO -> GEODIS");
            }

            else if (metodaEnum == MetodaEksportuEnum.JasFbg)
            {
                // JAS FBG uses a per-workstation record of kind SubiektNexoDoJasFbg, created when
                // absent.
                var ustawienie = _bazaUstawien.PobierzUstawienie(0, 0, StanowiskoDoustawien.Get(), RodzajUstawienia.SubiektNexoDoJasFbg);
                if (ustawienie == null)
                    ustawienie = new Ustawienie { Rodzaj = RodzajUstawienia.SubiektNexoDoJasFbg, Stanowisko = StanowiskoDoustawien.Get() };

                var vm = new SubiektNexoDoJasUstawieniaViewModel(_windowService, _messageService, _subiekt, _bazaUstawien, ustawienie, AdminPrefs.Instance.GetIdZalogowanego());
                _windowService.ShowWindow(vm, "SUBIEKT NEXO -> JAS FBG");

            }
            else if (metodaEnum == MetodaEksportuEnum.Polkurier)
            {

                // The Polkurier accounts setting of the current profile is read through _historia
                // and reduced by GetUnikalneKodNazwaPrzewoznikow to unique code-name pairs, so a
                // carrier offered on several accounts is listed once.
                List<KodNazwa> przewoznicy = _historia.PobierzUstawienieAktualnegoProfilu<KontaPolkurier>(RodzajUstawienia.PolkurierKonta).GetUnikalneKodNazwaPrzewoznikow();
                var vm = new SubiektNexoDoPolkurierWyborUslugiUstawieniaViewModel(_subiekt, _windowService, _messageService, _bazaUstawienPlikowych, przewoznicy);
                _windowService.ShowWindow(vm, $"NEXO - {metoda.Nazwa}");
            }

            else if (metodaEnum == MetodaEksportuEnum.Suus)
            {
                // SUUS uses a per-workstation record of kind SubiektNexoDoSuus. Note that this
                // constructor takes _bazaUstawien as its first argument.
                var ustawienie = _bazaUstawien.PobierzUstawienie(0, 0, StanowiskoDoustawien.Get(), RodzajUstawienia.SubiektNexoDoSuus);
                if (ustawienie == null)
                    ustawienie = new Ustawienie { Rodzaj = RodzajUstawienia.SubiektNexoDoSuus, Stanowisko = StanowiskoDoustawien.Get() };

                var vm = new SubiektNexoDoSuusUstawieniaViewModel(_bazaUstawien, _windowService, _messageService, _subiekt, ustawienie, AdminPrefs.Instance.GetIdZalogowanego());
                _windowService.ShowWindow(vm, "SUBIEKT NEXO -> SUUS");

            }

            else if (metodaEnum == MetodaEksportuEnum.SwiatPrzesylekNonRouting || metodaEnum == MetodaEksportuEnum.SwiatPrzesylekPreRouting)
            {
                // Both Świat Przesyłek routing variants share one per-workstation record of kind
                // SubiektNexoDoSwiatPrzesylek.
                var ustawienie = _bazaUstawien.PobierzUstawienie(0, 0, StanowiskoDoustawien.Get(), RodzajUstawienia.SubiektNexoDoSwiatPrzesylek);
                if (ustawienie == null)
                    ustawienie = new Ustawienie { Rodzaj = RodzajUstawienia.SubiektNexoDoSwiatPrzesylek, Stanowisko = StanowiskoDoustawien.Get() };

                var vm = new SubiektNexoDoSwiatPrzesylekUstawieniaViewModel(_windowService, _messageService, _subiekt, ustawienie, _bazaUstawien, AdminPrefs.Instance.GetIdZalogowanego());
                _windowService.ShowWindow(vm, "SUBIEKT NEXO -> ŚWIAT PRZESYŁEK");
            }
            else if (metodaEnum == MetodaEksportuEnum.WzAAllegroUpsDo10 || metodaEnum == MetodaEksportuEnum.WzaUps || metodaEnum == MetodaEksportuEnum.WzaAllegroDpd
                || metodaEnum == MetodaEksportuEnum.WzaDpd || metodaEnum == MetodaEksportuEnum.WzaFedex || metodaEnum == MetodaEksportuEnum.WzaAllegroDpdZaGranice
                || metodaEnum == MetodaEksportuEnum.WzaAllegroOneUps || metodaEnum == MetodaEksportuEnum.WzaAllegroOneKurierXpress || metodaEnum == MetodaEksportuEnum.WzaAllegro
                || metodaEnum == MetodaEksportuEnum.WzaAllegroOneKurierJutro || metodaEnum == MetodaEksportuEnum.WzaAllegroOneKurierDzis || metodaEnum == MetodaEksportuEnum.WzaAllegroKurierValrovia
                || metodaEnum == MetodaEksportuEnum.WzaAllegroKurierDhl)
            {
                // SubiektNexoDoWzaNazwyPlikow.Get picks the file name for each courier-type WZA
                // method, so each method can keep its own file while sharing the settings class
                // and the view model.
                string nazwaPliku = SubiektNexoDoWzaNazwyPlikow.Get(metodaEnum);
                var ustawienia = _bazaUstawienPlikowych.ZPliku<SubiektNexoDoWzaUstawienia>(nazwaPliku);
                // The file name is stamped onto the loaded object so it carries the name of the
                // file it was read from into the view model.
                ustawienia.NazwaPliku = nazwaPliku;
                var vm = new SubiektNexoDoWzaUstawieniaViewModel(_windowService, _messageService, _subiekt, _bazaUstawienPlikowych, ustawienia);
                // Looks up the same description as metoda, for the window title.
                var metodaWza = MetodyEksportu.Instance.GetMetoda(metodaEnum);
                _windowService.ShowWindow(vm, "SUBIEKT NEXO -> " + metodaWza.Nazwa);

            }

            else if (metodaEnum == MetodaEksportuEnum.WzaAllegroPunkty || metodaEnum == MetodaEksportuEnum.WzaAllegroOnePunkt || metodaEnum == MetodaEksportuEnum.WzaAllegroPaczkomaty
                || metodaEnum == MetodaEksportuEnum.WzaAllegroOdbiorWPunkcieValrovia || metodaEnum == MetodaEksportuEnum.WzaAllegroAutomatValrovia || metodaEnum == MetodaEksportuEnum.WzaAllegroOneBox
                || metodaEnum == MetodaEksportuEnum.WzaAllegroOnePunktOneKurier || metodaEnum == MetodaEksportuEnum.WzaAllegroOneBoxOneKurier || metodaEnum == MetodaEksportuEnum.WzaAllegroOneBoxOneKurierDzis
                || metodaEnum == MetodaEksportuEnum.WzaAllegroDpdOdbiorWPunkcie || metodaEnum == MetodaEksportuEnum.WzaAllegroUpsOdbiorWPunkcie)
            {
                // Pickup-point WZA methods load SubiektNexoDoWzaPunktyUstawienia from a per-method
                // file but open the same view model class as the courier group.
                string nazwaPliku = SubiektNexoDoWzaNazwyPlikow.Get(metodaEnum);
                var ustawienia = _bazaUstawienPlikowych.ZPliku<SubiektNexoDoWzaPunktyUstawienia>(nazwaPliku);
                ustawienia.NazwaPliku = nazwaPliku;
                var vm = new SubiektNexoDoWzaUstawieniaViewModel(_windowService, _messageService, _subiekt, _bazaUstawienPlikowych, ustawienia);
                _windowService.ShowWindow(vm, "SUBIEKT NEXO -> " + metoda.Nazwa);

            }
            else if (metodaEnum == MetodaEksportuEnum.WysylamZAllegro)
            {

                // Delivery service references are collected from all WZA accounts of the current
                // profile. This list comes from _bazaUstawien, whereas the Polkurier branch reads
                // its accounts through _historia.
                List<ReferencjaUslugiDostawyWza> oddstawienie = _bazaUstawien.PobierzUstawienieAktualnegoProfilu<KontaWza>(RodzajUstawienia.WzaKonta).GetUslugiZeWszystkichKont();
                var vm = new SubiektNexoDoWzaWyborUslugiUstawieniaViewModel(_subiekt, _windowService, _messageService, _bazaUstawienPlikowych, oddstawienie);
                _windowService.ShowWindow(vm, $"Subiekt nexo- {metoda.Nazwa}");
            }
        }




        /// <summary>
        /// Each read of this property builds a new RelayCommand that pairs the execute handler with
        /// CanOtworzUstawieniaFedExExecute.
        /// </summary>
        public ICommand OtworzUstawieniaFedEx
        {
            get
            {
                return new RelayCommand(OtworzUstawieniaFedExExecute, CanOtworzUstawieniaFedExExecute);
            }
        }
        /// <summary>
        /// Always returns true, so the FedEx settings command is never disabled.
        /// </summary>
        public bool CanOtworzUstawieniaFedExExecute()
        {
            return true;
        }
    }
}
