/*
 * Turns one package (IEksportowalny) into a carrier list. It first checks the licence, then asks
 * about a repeated dispatch and about a cash-on-delivery mismatch. Then it picks a branch by the
 * carrier interface configured for the export method. Each branch loads that carrier's accounts,
 * chooses one through WybierzKonto and hands the package, together with the shared services built
 * in the constructor, to a carrier-specific service. A true result from that service makes the
 * method return the same package object; every other outcome returns null. The constructor must
 * run first, because every branch reads the fields it fills, and the obsolete list overload only
 * loops over the single-package method.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using DorvaTor.Model.PRZEWOZNIK.INTERFEJSY;
using DorvaTor.Model.Baza;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.Model.PRZEWOZNIK.SUUS;
using DorvaTor.View.PRZEWOZNIK.SUUS;
using DorvaTor.Model.PRZEWOZNIK.PATRON_SERVICE;
using DorvaTor.View.PRZEWOZNIK.PATRON_SERVICE;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.SLOWNIKI;
using DorvaTor.View.PRZEWOZNIK.RHENUS;
using DorvaTor.View.PRZEWOZNIK.COMON.VIEW;
using DorvaTor.Model.USTAWIENIA;
using DorvaTor.Model.PRZEWOZNIK.DHL;
using DorvaTor.ModelSTD.PRZEWOZNIK.DHL;
using DorvaTor.View.PRZEWOZNIK.FEDEX;
using DorvaTor.Model.PRZEWOZNIK.FEDEX;
using DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX;
using DorvaTor.Model.PRZEWOZNIK.INPOST;
using DorvaTor.ModelSTD.PRZEWOZNIK.INPOST;
using DorvaTor.View.PRZEWOZNIK.INPOST_KURIER;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.COMON.ENUMS;
using DorvaTor.View.PRZEWOZNIK.UPS;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.Model.PRZEWOZNIK.UPS;
using DorvaTor.View.PRZEWOZNIK.DPD;
using DorvaTor.Model.PRZEWOZNIK.DPD;
using DorvaTor.Model.PRZEWOZNIK.GLS;
using DorvaTor.View.PRZEWOZNIK.GLS;
using DorvaTor.Model.PRZEWOZNIK.GEIS;
using DorvaTor.ModelSTD.PRZEWOZNIK.GEIS;
using DorvaTor.View.PRZEWOZNIK.GEIS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.Model.APACZKA;
using DorvaTor.View.PRZEWOZNIK.APACZKA;
using DorvaTor.Model.PRZEWOZNIK.PEKAES;
using DorvaTor.View.PRZEWOZNIK.PEKAES;
using DorvaTor.Model.PRZEWOZNIK.SWIAT_PRZESYLEK;
using DorvaTor.View.PRZEWOZNIK.SWIAT_PRZESYLEK;
using DorvaTor.Model.PRZEWOZNIK.DSV;
using DorvaTor.View.PRZEWOZNIK.DSV;
using DorvaTor.Model.PRZEWOZNIK.PACZKOKMATY;
using DorvaTor.Model.PRZEWOZNIK.DHL_PARCELSHOP;
using DorvaTor.ModelSTD.PRZEWOZNIK.RABEN;
using DorvaTor.View.PRZEWOZNIK.RABEN;
using DorvaTor.View.PRZEWOZNIK.DHL24;
using DorvaTor.View.PRZEWOZNIK.RUCH;
using DorvaTor.Model.PRZEWOZNIK.RUCH;
using DevExpress.Xpf.Core;
using DorvaTor.Model.ALLEGRO.OPERACJE;
using DorvaTor.ModelSTD.PRZEWOZNIK.JAS;
using DorvaTor.View.PRZEWOZNIK.JAS;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.KONWERTERY;
using DorvaTor.View.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.View.PRZEWOZNIK.POCZTAPOLSKA.VIEW;
using DorvaTor.View.PRZEWOZNIK.POCZTAPOLSKA.VIEWMODEL;
using DorvaTor.Model.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.OPAKOWANIA.INTERFEJSY;
using DorvaTor.ModelSTD.OPAKOWANIA;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.Model.PRZEWOZNIK.DELTA_KURIER;
using DorvaTor.View.PRZEWOZNIK.DELTAKURIER;
using DorvaTor.Model.PRZEWOZNIK.GLS_CZ;
using DorvaTor.View.PRZEWOZNIK.GLSCZ;
using DorvaTor.Model.PRZEWOZNIK.GLS_DE;
using DorvaTor.View.PRZEWOZNIK.GLSDE;
using DorvaTor.Model.PRZEWOZNIK.OMNISELL;
using DorvaTor.View.PRZEWOZNIK.OMNISELL;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX;
using DorvaTor.View.PRZEWOZNIK.INPOST_SHIPX;
using DorvaTor.View.PRZEWOZNIK.DHL_PARCELSHOP;
using DorvaTor.View.PRZEWOZNIK.INNY_PRZEWOZNIK;

namespace DorvaTor.View.PRZEWOZNIK
{
    /// <summary>
    /// Holds the services that the carrier branches need, created once per instance. A single
    /// EksportujPrzesylki call therefore only has to look up per-carrier settings and accounts
    /// before calling the carrier service.
    /// </summary>
    public class EksportService
    {
        /// <summary>
        /// _historia is used directly and also, through the constructor, as the package dictionary
        /// and the settings store, so one object backs _historia, _slownikPaczek and _bazaUstawien.
        /// </summary>
        private Historia _historia;
        private IWyszukiwarkaKontrahentowWZrodlach _wyszukiwarkaKontrahentow;
        private BazaDanychPP _bazaDanychOrm;
        private IWindowService _windowService;
        private IMessageBoxService _messageService;
        /// <summary>
        /// Settings kept in files under the application's settings folder. Branches read their
        /// print settings from it, each by the NAZWA_PLIKU constant of its own settings class.
        /// </summary>
        private ModelSTD.USTAWIENIA.INTERFEJSY.IBazaUstawienPlikowych _bazaUstawienPlikowych;
        private IHistoriaSlownikPaczek _slownikPaczek;
        /// <summary>
        /// Built from historia by IHistoriaSlownikKrajowFactory. Several branches declare a local
        /// variable with the same name, built the same way, which hides this field inside that
        /// block.
        /// </summary>
        private ModelSTD.INTERFEJSY.IHistoriaSlownikKrajow _slownikKrajow;
        private ModelSTD.USTAWIENIA.INTERFEJSY.IBazaUstawien _bazaUstawien;
        private IHistoriaAllegroWyszukiwanieDanychKonta _kontaAllegro;
        /// <summary>
        /// The list-data writer created for the current settings store and history. It is passed to
        /// most carrier services, either in their constructor or in ZapiszList.
        /// </summary>
        private IZapisywanieDanychListu _zapisywarkaDanychListu;
        /// <summary>
        /// Built over the ORM database, which is passed for both of its constructor parameters. It
        /// is handed only to the branches whose services accept a packaging chooser.
        /// </summary>
        private IWyborOpakowan _wyborOpakowan;


        /// <summary>
        /// Only these five arguments are injected. Every other field is derived here, from historia
        /// or from the settings folder path, so all fields are set before any export runs.
        /// </summary>
        public EksportService(Historia historia, IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow,
            BazaDanychPP bazaDanychOrm, IWindowService windowService, IMessageBoxService messageService)
        {
            _historia = historia;
            _wyszukiwarkaKontrahentow = wyszukiwarkaKontrahentow;
            _bazaDanychOrm = bazaDanychOrm;
            _windowService = windowService;
            _messageService = messageService;

            // The folder comes from Serializacja for MiejsceZapisu.Ustawienia. WybierzKonto builds
            // its own UstawieniaZPliku from the same folder on each call.
            _bazaUstawienPlikowych = new UstawieniaZPliku(Serializacja.GetKatalogAplikacji(MiejsceZapisu.Ustawienia));
            // Historia is assigned to both the package dictionary field and the settings field, so
            // it has to implement IHistoriaSlownikPaczek and IBazaUstawien as well as its own
            // members.
            _slownikPaczek = historia;
            _slownikKrajow = IHistoriaSlownikKrajowFactory.GetSlownikDoWstawieniaNadania(historia);
            _bazaUstawien = historia;
            _kontaAllegro = new HistoriaAllegro(historia);
            _zapisywarkaDanychListu = ZapisywanieDanychListuFactory.GetDlaPP(_bazaUstawien, historia);

            _wyborOpakowan = new WyborOpakowanService(bazaDanychOrm, bazaDanychOrm);
        }

        /// <summary>
        /// Convenience overload that forwards with czyWystawicEtykieteZwrotna set to false. The
        /// flag is only passed on by the Dhl branch, so through this overload no return label is
        /// requested there.
        /// </summary>
        public IEksportowalny EksportujPrzesylki(IEksportowalny paczka, ModelSTD.COMMON.ENUMS.MetodaEksportuEnum metoda, bool zEdycja)
        {
            return EksportujPrzesylki(paczka, metoda, zEdycja, false);
        }

        /// <summary>
        /// Eksportuje paczkę przesyłkę z danego systemu z ukreśleniem metody eksportu odczytywanej z konfiguracji metod, jest to główna metoda wywoływana w aplikacji 
        /// </summary>
        /// <param name="paczka">Obiekt definiujący paczkę / przesyłkę </param>
        /// <param name="metoda">Metoda eksportu który określa operatora dla którego należy przygotować list</param>
        /// <param name="zEdycja">Czy należy wymusić edycje rejestru dla danego list</param>
        /// <param name="czyWystawicEtykieteZwrotna">Czy wystawić etykietę zwrotną DHL</param>
        public IEksportowalny EksportujPrzesylki(IEksportowalny paczka, ModelSTD.COMMON.ENUMS.MetodaEksportuEnum metoda, bool zEdycja, bool czyWystawicEtykieteZwrotna)
        {
            //sprawdzanie licencji
            //na wszelki wypadek sprawdzenie przed eksportem czy licencja jest aktywna
            AdminPrefs admPr = AdminPrefs.Instance;
            // In demo mode a daily cap replaces the online licence check. If
            // PoliczDzisiejszePaczki already reports 5 or more, the export throws. With 4 packages
            // done today a fifth still proceeds, and the sixth attempt fails.
            if (admPr.CzyTrybDemo(paczka.GetZrodlo()))
            {
                if (_historia.PoliczDzisiejszePaczki() >= 5)
                {
                    throw new KomunikatException("W wersji demo można przygotować tylko 5 paczek jednego dnia");
                }
            }
            else if (paczka.GetZrodlo() == Zrodlo.Allegro)
            {
                // For Zrodlo.Allegro packages the Allegro licence is verified online only when its
                // last online verification date is before today. If it was already verified today,
                // the call is skipped entirely.
                if (DorvaTor.Model.COMON.AdminPrefs.Instance.LicencjaAllegro.DataWeryfikacjiOnLine < DateTime.Today)
                {
                    DorvaTor.Model.COMON.AdminPrefs.Instance.LicencjaAllegro.WeryfikujLicencje();
                    // CzyAktywna is read after WeryfikujLicencje, so an inactive result from the
                    // fresh verification stops the export with a KomunikatException before any
                    // dialog opens or any carrier is contacted.
                    if (!DorvaTor.Model.COMON.AdminPrefs.Instance.LicencjaAllegro.CzyAktywna)
                    {
                        throw new KomunikatException("Licencja straciła ważność, sprawdź klucz i spróbuj ponownie");
                    }
                }
            }
            else
            {
                // Every source other than Allegro and demo mode follows the same once-per-day
                // rule, but against LicencjaDorvaTor.
                if (DorvaTor.Model.COMON.AdminPrefs.Instance.LicencjaDorvaTor.DataWeryfikacjiOnLine < DateTime.Today)
                {
                    DorvaTor.Model.COMON.AdminPrefs.Instance.LicencjaDorvaTor.WeryfikujLicencje();
                    if (!DorvaTor.Model.COMON.AdminPrefs.Instance.LicencjaDorvaTor.CzyAktywna)
                    {
                        throw new KomunikatException("Licencja straciła ważność, sprawdź klucz i spróbuj ponownie");
                    }
                }
            }
            // MetodaEksportuEnum.Brak means no method was resolved. The user is told through
            // _messageService and null is returned before the preparation log line and before the
            // re-dispatch and cash-on-delivery checks.
            if (metoda == MetodaEksportuEnum.Brak)
            {
                _messageService.Show("Nie ustalono właściwej metody eksportu.", "Uruchamianie eksportu", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
                return null;
            }

            // interfejs is nullable. When GetMetoda finds no configuration for metoda it stays
            // null, none of the branches match, and the final else shows the no-handling message,
            // leaving the result null.
            InterfejsPrzewoznika? interfejs = MetodyEksportu.Instance.GetMetoda(metoda)?.Interfejs;
            Loger.Instance.ZalogujInformacje(string.Format("Przygotowanie listu dla: {0} - {1} z {2}", paczka.GetIdPms(), paczka.GetNumerPms(), paczka.GetZrodlo()));

            // Stays null unless the chosen carrier service reports success. The list overload
            // relies on this null to skip packages that were cancelled, declined or not prepared.
            IEksportowalny wyeksportowana;
            wyeksportowana = null;

            // The re-dispatch question runs before the cash-on-delivery check, so a user who
            // declines a second list is never asked about the conflict. Both checks run before any
            // account is chosen or carrier dialog opens.
            if (!SprawdzCzyZgodaNaPonowneNadanie(paczka))
            {
                return null;
            }

            if (!SprawdzCzyJestKonfliktPobran(paczka, metoda))
            {
                return null;
            }

            // The ElektronicznyNadawca branch reads the KontaPocztyPolskiej accounts of the
            // current profile, picks one and builds a PrzesylkaType from the package for that
            // account. It also creates the service up front, before deciding which path below is
            // taken.
            if (interfejs == InterfejsPrzewoznika.ElektronicznyNadawca)
            {
                KontaPocztyPolskiej kontaPoczty = _historia.PobierzUstawienieAktualnegoProfilu<KontaPocztyPolskiej>(ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia.PocztaPolskaKonta);
                IKontaDostepowe kd = kontaPoczty;

                // kp.Id selects the concrete account both for building the shipment and for the
                // service, and kp itself is cast to KontoPocztyPolskiej for the form below.
                ModelSTD.INTERFEJSY.IKontoDostepowe kp = WybierzKonto(metoda, kd, paczka);
                Model.PRZEWOZNIK.POCZTAPOLSKA.PrzesylkaType przesylka = paczka.GetListPoczty(metoda, _bazaUstawienPlikowych, _historia, kontaPoczty.GetKonto(kp.Id));
                ElektronicznyNadawcaEksportService elektronicznyNadawcaService = new ElektronicznyNadawcaEksportService(kontaPoczty.GetKonto(kp.Id), null, _windowService, _messageService, _wyszukiwarkaKontrahentow, _historia, _zapisywarkaDanychListu);
                // For Doreczenie and DoreczenieLPAN no service call is made. The user types the
                // dispatch number by hand in FormularzListuPocztyView, and the record is written
                // straight to history here.
                if (metoda == MetodaEksportuEnum.Doreczenie || metoda == MetodaEksportuEnum.DoreczenieLPAN)
                {
                    // The chosen metoda is stored on the shipment before the form opens, so the
                    // object handed to the view model already carries the delivery method.
                    przesylka.Metoda = metoda;
                    FormularzListuPocztyViewModel vm = new FormularzListuPocztyViewModel(przesylka, "Wprowadź numer nadawczy", _historia, new StanPrzygotowaniaListu(), _windowService, _messageService, _wyszukiwarkaKontrahentow, (KontoPocztyPolskiej)kp, _historia);
                    (new FormularzListuPocztyView(vm)).ShowDialog();

                    // CzyPominiety set by the form means the package was skipped. Nothing is
                    // written to history and wyeksportowana stays null.
                    if (!vm.CzyPominiety)
                    {
                        // The form may have replaced or edited the shipment, so vm.Przesylka is
                        // taken again before conversion rather than the copy built above.
                        przesylka = vm.Przesylka;

                        // Converted without parcel numbers. The record's identifiers are the GUID
                        // and the hand-entered dispatch number set next.
                        RekordListuPoczty r = RekordListuPocztyKonwerter.KonwertujBezNumerowPaczek(przesylka);
                        // Format "N" gives 32 hexadecimal digits without hyphens. Upper-casing
                        // makes every character 0-9 or A-F, so the value is always 32 characters
                        // long.
                        r.NumerGuid = System.Guid.NewGuid().ToString("N").ToUpper();
                        // Copies the package's source data, its import date and the chosen account
                        // into the record before it is stored.
                        r.ZapiszDaneZrodla(paczka.GetDaneZrodla(), paczka.GetDataImportu(), kp);
                        // The number typed in the form and the current local time mark the record
                        // as dispatched.
                        r.SetNadanie(vm.NumerNadawczy, System.DateTime.Now);
                        // DodajList stores the record and returns its ID. That ID has to be on the
                        // record before GetRekordHistorii builds the history entry that the
                        // package keeps as its nadanie.
                        r.ID = _historia.DodajList(r);
                        // A country dictionary built the same way as the field is used to turn the
                        // stored record into the package's nadanie.
                        ModelSTD.INTERFEJSY.IHistoriaSlownikKrajow _slownikKrajow = IHistoriaSlownikKrajowFactory.GetSlownikDoWstawieniaNadania(_historia);
                        paczka.SetNadanie(r.GetRekordHistorii(_slownikKrajow));

                        wyeksportowana = paczka;
                    }
                }
                else if (elektronicznyNadawcaService.PrzygotujListWElektronicznymNadawcy(paczka, przesylka, zEdycja, metoda, _historia))
                {
                    // For the other ElektronicznyNadawca methods the service does the whole
                    // preparation, including zEdycja handling, and its boolean result alone
                    // decides success.
                    wyeksportowana = paczka;
                }

            }
            else if (interfejs == InterfejsPrzewoznika.Rhenus)
            {
                // This branch needs no account selection; the service receives only the package,
                // history and the zEdycja flag.
                if (EksportRhenusService.ZapiszList(paczka, _historia, zEdycja))
                {
                    wyeksportowana = paczka;
                }
            }
            else if (interfejs == InterfejsPrzewoznika.Raben)
            {
                // Unlike most branches, these settings come from UstawieniaRaben.Odczytaj rather
                // than from the current profile in history. They are passed both as the whole
                // collection and as the chosen account.
                UstawieniaRaben ustawieniaRaben = UstawieniaRaben.Odczytaj();
                IKontaDostepowe kd = ustawieniaRaben;
                ModelSTD.INTERFEJSY.IKontoDostepowe kp = WybierzKonto(metoda, kd, paczka);
                KontoRaben konfiguracjaRaben = ustawieniaRaben.GetKonto(kp.Id);
                ModelSTD.INTERFEJSY.IHistoriaSlownikKrajow _slownikKrajow = IHistoriaSlownikKrajowFactory.GetSlownikDoWstawieniaNadania(_historia);
                if (RabenService.ZapiszList(paczka, _historia, zEdycja, ustawieniaRaben, konfiguracjaRaben, _slownikPaczek, _slownikKrajow, _bazaUstawienPlikowych))
                {
                    wyeksportowana = paczka;
                }

            }
            else if (interfejs == InterfejsPrzewoznika.Dhl)
            {
                // Accounts come from the current profile. Return-label settings are read from
                // _bazaUstawien, which is the same history object, and print settings come from
                // the settings file.
                UstawieniaDhl24 ustawieniaDhl24 = _historia.PobierzUstawienieAktualnegoProfilu<UstawieniaDhl24>(ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia.Dhl24Konta);
                IKontaDostepowe kd = ustawieniaDhl24;
                ModelSTD.INTERFEJSY.IKontoDostepowe kp = WybierzKonto(metoda, kd, paczka);
                KontoDhl24 konfiguracjaDhl24 = ustawieniaDhl24.GetKonto(kp.Id);
                ModelSTD.INTERFEJSY.IHistoriaSlownikKrajow _slownikKrajow = IHistoriaSlownikKrajowFactory.GetSlownikDoWstawieniaNadania(_historia);

                // Read on every export in this branch, then passed together with
                // czyWystawicEtykieteZwrotna and metoda to Dhl24EksportService.
                UstawieniaZwrotuDhl ustawieniaZwrot = _bazaUstawien.PobierzUstawienieAktualnegoProfilu<UstawieniaZwrotuDhl>(ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia.DhlZwroty);

                if (Dhl24EksportService.ZapiszList(paczka, _historia, zEdycja, _bazaUstawienPlikowych.ZPliku<UstawieniaWydrukuDhl24>(UstawieniaWydrukuDhl24.NAZWA_PLIKU), konfiguracjaDhl24, _slownikPaczek,
                    _slownikKrajow, metoda, _windowService, _bazaUstawienPlikowych, czyWystawicEtykieteZwrotna, ustawieniaZwrot, _messageService, _wyszukiwarkaKontrahentow, 
                    _zapisywarkaDanychListu, _wyborOpakowan, _bazaUstawien))
                {
                    wyeksportowana = paczka;
                }
            }
            else if (interfejs == InterfejsPrzewoznika.DhlParcelShop)
            {
                // Same account pattern as the Dhl24 branch, but with its own profile setting and
                // print settings file, and without the return-label arguments.
                KontaDhlParcelShop kontaDhlParcelShop = _historia.PobierzUstawienieAktualnegoProfilu<KontaDhlParcelShop>(ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia.DhlParcelShopKonta);
                IKontaDostepowe kd = kontaDhlParcelShop;
                ModelSTD.INTERFEJSY.IKontoDostepowe kp = WybierzKonto(metoda, kd, paczka);
                KontoDhlParcelShop konfiguracjaDhlParcelShop = kontaDhlParcelShop.GetKonto(kp.Id);
                ModelSTD.INTERFEJSY.IHistoriaSlownikKrajow _slownikKrajow = IHistoriaSlownikKrajowFactory.GetSlownikDoWstawieniaNadania(_historia);

                UstawieniaWydrukuDhlParcelShop ustawieniaWydruku = _bazaUstawienPlikowych.ZPliku<UstawieniaWydrukuDhlParcelShop>(UstawieniaWydrukuDhlParcelShop.NAZWA_PLIKU);

                if (DhlParcelShopService.ZapiszList(paczka, _historia, zEdycja, ustawieniaWydruku, konfiguracjaDhlParcelShop, _slownikPaczek,
                    _slownikKrajow, metoda, _bazaUstawienPlikowych, _windowService, _messageService, _wyszukiwarkaKontrahentow, _zapisywarkaDanychListu))
                {
                    wyeksportowana = paczka;
                }
            }
            else if (interfejs == InterfejsPrzewoznika.Apaczka)
            {
                // Builds an instance service bound to the chosen account and the list-data writer.
                // Print settings come from UstawieniaWydrukuApaczka.Odczytaj instead of the file
                // store.
                KontaApaczka kontaApaczka = _historia.PobierzUstawienieAktualnegoProfilu<KontaApaczka>(ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia.ApaczkaKonta);
                IKontaDostepowe kd = kontaApaczka;
                ModelSTD.INTERFEJSY.IKontoDostepowe kp = WybierzKonto(metoda, kd, paczka);
                KontoApaczka kontoApaczka = kontaApaczka.GetKonto(kp.Id);
                UstawieniaWydrukuApaczka ustawieniaWydruku = UstawieniaWydrukuApaczka.Odczytaj();
                ApaczkaService apaczkaService = new ApaczkaService(kontoApaczka, _zapisywarkaDanychListu);
                if (apaczkaService.ZapiszList(paczka, metoda, _historia, zEdycja, ustawieniaWydruku, _windowService, _messageService, _wyszukiwarkaKontrahentow))
                {
                    wyeksportowana = paczka;
                }
            }
            else if (interfejs == InterfejsPrzewoznika.JasFbg)
            {
                // JasService receives both the whole account collection and the chosen account,
                // plus print settings from the file store.
                KontaJas kontaJas = _historia.PobierzUstawienieAktualnegoProfilu<KontaJas>(ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia.JasFbgKonta);
                IKontaDostepowe kd = kontaJas;
                ModelSTD.INTERFEJSY.IKontoDostepowe kp = WybierzKonto(metoda, kd, paczka);
                KontoJas kontoJas = kontaJas.GetKonto(kp.Id);
                UstawieniaWydrukuJas ustawieniaWydruku = _bazaUstawienPlikowych.ZPliku<UstawieniaWydrukuJas>(UstawieniaWydrukuJas.NAZWA_PLIKU);
                if (JasService.ZapiszList(paczka, _historia, zEdycja, kontaJas, kontoJas, metoda, ustawieniaWydruku, _windowService, _messageService,
                    _bazaUstawienPlikowych, _wyszukiwarkaKontrahentow, _zapisywarkaDanychListu))
                {
                    wyeksportowana = paczka;
                }
            }
            else if (interfejs == InterfejsPrzewoznika.FedEx)
            {
                UstawieniaFedEx kontaFedEx = _historia.PobierzUstawienieAktualnegoProfilu<UstawieniaFedEx>(ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia.FedExKonta);
                IKontaDostepowe kd = kontaFedEx;
                ModelSTD.INTERFEJSY.IKontoDostepowe kp = WybierzKonto(metoda, kd, paczka);
                KontoFedEx kontoFedEx = kontaFedEx.GetKonto(kp.Id);
                UstawieniaWydruku ustawieniaFedEx = _bazaUstawienPlikowych.ZPliku<UstawieniaWydruku>(UstawieniaWydruku.NAZWA_PLIKU);
                // Called through EksportujList rather than ZapiszList; only its boolean result is
                // used here.
                if(FedExService.EksportujList(paczka, ustawieniaFedEx, zEdycja, _historia, kontoFedEx, _slownikPaczek, 
                    _windowService, _messageService, _wyszukiwarkaKontrahentow, _zapisywarkaDanychListu, _bazaUstawienPlikowych))
                {
                    wyeksportowana = paczka;
                }
            }
            else if (interfejs == InterfejsPrzewoznika.Dpd)
            {
                // DPD accounts are read with PobierzUstawienie(0, 0, string.Empty, ...) and
                // decoded. If the setting is missing, the null-conditional yields null. That case,
                // like a null or empty Konta, lands in the else branch and throws before
                // WybierzKonto is reached.
                KontaDPD kontaDPD = _historia.PobierzUstawienie(0, 0, string.Empty, ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia.DpdKonta)?.Dekoduj<KontaDPD>();
                if (kontaDPD != null && kontaDPD.Konta != null && kontaDPD.Konta.Any())
                {
                    IKontaDostepowe kd = kontaDPD;
                    ModelSTD.INTERFEJSY.IKontoDostepowe kontoId = WybierzKonto(metoda, kd, paczka);
                    DPDService kurierService = new DPDService(kontaDPD.GetKonto(kontoId.Id), _windowService, _messageService, _wyszukiwarkaKontrahentow, _zapisywarkaDanychListu);
                    if (kurierService.ZapiszList(paczka, metoda, _historia, zEdycja, UstawieniaWydrukuDPD.Odczytaj(), _bazaUstawienPlikowych, _wyborOpakowan, _bazaUstawien))
                    {
                        wyeksportowana = paczka;
                    }
                }
                else
                {
                    throw new KomunikatException("Brak zdefiniowanych kont kuriera DPD");
                }

            }
            else if (interfejs == InterfejsPrzewoznika.Dsv)
            {
                // Same lookup as the DPD branch, but checked first and thrown at once. The chosen
                // account is then cast to KontoDsv, so the accounts listed by KontaDsv have to be
                // KontoDsv objects.
                KontaDsv kontaDsv = _historia.PobierzUstawienie(0, 0, string.Empty, ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia.DsvKonta)?.Dekoduj<KontaDsv>();
                if (kontaDsv == null || kontaDsv.Konta == null || !kontaDsv.Konta.Any())
                    throw new KomunikatException("Brak zdefiniowanych kont kuriera DSV");

                IKontaDostepowe kd = kontaDsv;
                KontoDsv kontoId = (KontoDsv)WybierzKonto(metoda, kd, paczka);
                ModelSTD.INTERFEJSY.IHistoriaSlownikKrajow _slownikKrajow = IHistoriaSlownikKrajowFactory.GetSlownikDoWstawieniaNadania(_historia);
                DsvExportService dsvService = new DsvExportService(_historia, _historia, _slownikKrajow, _windowService, _messageService, 
                    _bazaUstawienPlikowych, _wyszukiwarkaKontrahentow, _zapisywarkaDanychListu);

                UstawieniaWydrukuDsv ustawienia = _bazaUstawienPlikowych.ZPliku<UstawieniaWydrukuDsv>(UstawieniaWydrukuDsv.NAZWA_PLIKU);
                if (dsvService.ZapiszList(paczka, zEdycja, kontoId, metoda, ustawienia))
                {
                    wyeksportowana = paczka;
                }
            }
            else if (interfejs == InterfejsPrzewoznika.InPostWebTrucker)
            {
                UstawieniaInPost kontaInPost = _historia.PobierzUstawienieAktualnegoProfilu<UstawieniaInPost>(ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia.InPostKonta);
                IKontaDostepowe kd = kontaInPost;
                ModelSTD.INTERFEJSY.IKontoDostepowe kontoIdKlasa = WybierzKonto(metoda, kd, paczka);
                // A null account from WybierzKonto is turned into a KomunikatException here
                // instead of being used.
                if (kontoIdKlasa != null)
                {
                    KontoInPsot konfiguracjaInPost = kontaInPost.GetKonto(kontoIdKlasa.Id);
                    if (ListService.ZapiszList(paczka, _historia, zEdycja, kontaInPost, konfiguracjaInPost, metoda, _bazaUstawienPlikowych.ZPliku<UstawieniaWydrukuInPost>(UstawieniaWydrukuInPost.NAZWA_PLIKU), _windowService, _messageService, _wyszukiwarkaKontrahentow, _zapisywarkaDanychListu))
                    {
                        wyeksportowana = paczka;
                    }
                }
                else
                {
                    throw new KomunikatException("Brak wprowadzonego konta dla serwisu InPost");
                }
            }
            else if (interfejs == InterfejsPrzewoznika.InPostPaczkomaty)
            {
                KontaPaczkomaty kontaPaczkomat = _historia.PobierzUstawienieAktualnegoProfilu<KontaPaczkomaty>(ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia.InPostPaczkomaty);
                IKontaDostepowe kd = kontaPaczkomat;
                ModelSTD.INTERFEJSY.IKontoDostepowe kontoIdKlasa = WybierzKonto(metoda, kd, paczka);
                // Null accounts throw here as well, with the same message as the other InPost
                // branches.
                if (kontoIdKlasa == null)
                    throw new KomunikatException("Brak wprowadzonego konta dla serwisu InPost");
                KontoPaczkomaty konfiguracjaPaczkomat = kontaPaczkomat.GetKonto(kontoIdKlasa.Id);
                // Only a true result from PACZKOMATY.EksportService marks the package as exported;
                // false leaves wyeksportowana null.
                if (!PACZKOMATY.EksportService.ZapiszList(paczka, _historia, zEdycja, konfiguracjaPaczkomat, UstawieniaWydrukuPaczkomaty.Odczytaj(), metoda, _windowService, _messageService, _bazaUstawienPlikowych, _wyszukiwarkaKontrahentow, _kontaAllegro, _zapisywarkaDanychListu))
                {
                }
                else
                {
                    wyeksportowana = paczka;
                }
            }
            else if (interfejs == InterfejsPrzewoznika.InPostShipX)
            {

                // Same null-account rule as the other InPost branches. It additionally passes the
                // application's main folder as sciezkaDoPlikowSzablonu, plus the account lookup
                // and the packaging chooser.
                KontaInPostShipX kontaInPost = _historia.PobierzUstawienieAktualnegoProfilu<KontaInPostShipX>(ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia.InPostShipXKonta);
                IKontaDostepowe kd = kontaInPost;
                ModelSTD.INTERFEJSY.IKontoDostepowe kontoId = WybierzKonto(metoda, kd, paczka);
                if (kontoId != null)
                {
                    KontoInPostShipX konfiguracjaInPost = kontaInPost.GetKonto(kontoId.Id);
                    UstawieniaWydrukuInPostShipX ustawieniaWydrukuInPost = _bazaUstawienPlikowych.ZPliku<UstawieniaWydrukuInPostShipX>(UstawieniaWydrukuInPostShipX.NAZWA_PLIKU);

                    string sciezkaDoPlikowSzablonu = Serializacja.GetKatalogAplikacji(MiejsceZapisu.Glowny);

                    if (InPostShipXEksportService.ZapiszList(paczka, _historia, zEdycja, kontaInPost, konfiguracjaInPost, metoda, ustawieniaWydrukuInPost,
                        _windowService, sciezkaDoPlikowSzablonu, _messageService, _bazaUstawienPlikowych, _wyszukiwarkaKontrahentow, _kontaAllegro, _zapisywarkaDanychListu, _wyborOpakowan, _bazaUstawien))
                    {
                        wyeksportowana = paczka;
                    }
                }
                else
                {
                    throw new KomunikatException("Brak wprowadzonego konta dla serwisu InPost");
                }

            }
            else if (interfejs == InterfejsPrzewoznika.PatronService)
            {

                // From here on the branches follow one pattern: a profile setting, WybierzKonto,
                // GetKonto by Id, then a service call whose true result sets wyeksportowana.
                KontaPatron kontaPatron = _historia.PobierzUstawienieAktualnegoProfilu<KontaPatron>(ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia.PatronServiceKonta);
                IKontaDostepowe kd = kontaPatron;
                ModelSTD.INTERFEJSY.IKontoDostepowe kontoId = WybierzKonto(metoda, kd, paczka);
                KontoPatron konfiguracjaPatron = kontaPatron.GetKonto(kontoId.Id);
                if (PatronService.ZapiszList(paczka, _historia, zEdycja, kontaPatron, konfiguracjaPatron, _windowService, _messageService, _slownikPaczek, _wyszukiwarkaKontrahentow, _zapisywarkaDanychListu))
                {
                    wyeksportowana = paczka;
                }
            }
            else if (interfejs == InterfejsPrzewoznika.Ruch)
            {
                KontaPWR kontaPWR = _historia.PobierzUstawienieAktualnegoProfilu<KontaPWR>(ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia.PaczkaWRuchKonta);
                IKontaDostepowe kd = kontaPWR;
                ModelSTD.INTERFEJSY.IKontoDostepowe kontoId = WybierzKonto(metoda, kd, paczka);
                // RuchEksportService is the only service in this method given the ORM database
                // directly. Its ZapiszList receives the contractor search service a second time.
                RuchEksportService ruchService = new RuchEksportService(kontaPWR.GetKonto(kontoId.Id), _windowService, _messageService, _wyszukiwarkaKontrahentow, _zapisywarkaDanychListu, _bazaDanychOrm);
                if (ruchService.ZapiszList(paczka, _historia, zEdycja, UstawieniaWydrukuPWR.Odczytaj(), metoda, _bazaUstawienPlikowych, _wyszukiwarkaKontrahentow))
                {
                    wyeksportowana = paczka;
                }
            }
            else if (interfejs == InterfejsPrzewoznika.Suus)
            {
                UstawieniaSuus kontaSuus = _historia.PobierzUstawienieAktualnegoProfilu<UstawieniaSuus>(ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia.SuusKonta);
                IKontaDostepowe kd = kontaSuus;
                ModelSTD.INTERFEJSY.IKontoDostepowe kontoId = WybierzKonto(metoda, kd, paczka);
                KontoSuus konfiguracjaSuus = kontaSuus.GetKonto(kontoId.Id);
                // This branch also receives _wyborOpakowan and _bazaUstawien, as the Dhl24, DPD,
                // InPostShipX and Gls branches do.
                if (SuusEksportService.ZapiszList(paczka, _historia, zEdycja, _bazaUstawienPlikowych.ZPliku<UstawieniaWydrukuSuus>(UstawieniaWydrukuSuus.NAZWA_PLIKU), konfiguracjaSuus, _windowService, _messageService, _wyszukiwarkaKontrahentow, _zapisywarkaDanychListu, _bazaUstawienPlikowych, _wyborOpakowan, _bazaUstawien))
                {
                    wyeksportowana = paczka;
                }
            }
            else if (interfejs == InterfejsPrzewoznika.DeltaKurier)
            {
                KontaDelta kontaDelta = _historia.PobierzUstawienieAktualnegoProfilu<KontaDelta>(ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia.DeltaKurierKonta);
                IKontaDostepowe kd = kontaDelta;
                ModelSTD.INTERFEJSY.IKontoDostepowe kontoId = WybierzKonto(metoda, kd, paczka);
                KontoDelta konfiguracjaDelta = kontaDelta.GetKonto(kontoId.Id);
                // DeltaService is built from the account's KluczApi alone; the full account is
                // passed again to EksportujList.
                DeltaService deltaService = new DeltaService(konfiguracjaDelta.KluczApi);
                UstawieniaWydrukuDelta ustawieniaWydruku = UstawieniaWydrukuDelta.Odczytaj();
                if (deltaService.EksportujList(paczka, ustawieniaWydruku, zEdycja, _historia, konfiguracjaDelta))
                {
                    wyeksportowana = paczka;
                }
            }
            else if (interfejs == InterfejsPrzewoznika.Geis)
            {
                KontaGeis kontaGeis = _historia.PobierzUstawienieAktualnegoProfilu<KontaGeis>(ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia.GeisKonta);
                IKontaDostepowe kd = kontaGeis;
                ModelSTD.INTERFEJSY.IKontoDostepowe kontoId = WybierzKonto(metoda, kd, paczka);
                // GeisService is bound to the chosen account and receives metoda on each call, as
                // the Apaczka, DPD, Pekaes and Ups services do.
                GeisService geisService = new GeisService(kontaGeis.GetKonto(kontoId.Id), _zapisywarkaDanychListu);
                if (geisService.ZapiszList(paczka, metoda, _historia, zEdycja, _bazaUstawienPlikowych.ZPliku<UstawieniaWydrukuGeis>(UstawieniaWydrukuGeis.NAZWA_PLIKU), _windowService, _messageService, _slownikPaczek, _wyszukiwarkaKontrahentow))
                {
                    wyeksportowana = paczka;
                }
            }
            else if (interfejs == InterfejsPrzewoznika.Gls)
            {
                UstawieniaGls kontaGls = _historia.PobierzUstawienieAktualnegoProfilu<UstawieniaGls>(ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia.GlsKonta);
                IKontaDostepowe kd = kontaGls;
                ModelSTD.INTERFEJSY.IKontoDostepowe kontoId = WybierzKonto(metoda, kd, paczka);
                // Print settings come from UstawieniaWydrukuGls.Odczytaj, while the packaging
                // chooser and settings store come from the constructor fields.
                KontoGls konfiguracjaGls = kontaGls.GetKonto(kontoId.Id);
                if (GlsService.ZapiszList(paczka, _historia, zEdycja, kontaGls, konfiguracjaGls, UstawieniaWydrukuGls.Odczytaj(),
                    _windowService, _messageService, _wyszukiwarkaKontrahentow, _zapisywarkaDanychListu, _bazaUstawienPlikowych, _wyborOpakowan, _bazaUstawien))
                {
                    wyeksportowana = paczka;
                }
            }
            else if (interfejs == InterfejsPrzewoznika.GlsCz)
            {
                // Accounts are read from RodzajUstawienia.GlsCzechKonta, and a local country
                // dictionary built from history hides the field in this block.
                UstawieniaGlsCz kontaGls = _historia.PobierzUstawienieAktualnegoProfilu<UstawieniaGlsCz>(ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia.GlsCzechKonta);
                IKontaDostepowe kd = kontaGls;
                ModelSTD.INTERFEJSY.IKontoDostepowe kontoId = WybierzKonto(metoda, kd, paczka);
                KontoGlsCz konfiguracjaGls = kontaGls.GetKonto(kontoId.Id);
                ModelSTD.INTERFEJSY.IHistoriaSlownikKrajow _slownikKrajow = IHistoriaSlownikKrajowFactory.GetSlownikDoWstawieniaNadania(_historia);
                if (GlsCzService.ZapiszList(paczka, _historia, zEdycja, UstawieniaWydrukuGlsCz.Odczytaj(), konfiguracjaGls, _slownikPaczek,
                   _slownikKrajow, _windowService, _messageService, _wyszukiwarkaKontrahentow, _zapisywarkaDanychListu))
                {
                    wyeksportowana = paczka;
                }
            }
            else if (interfejs == InterfejsPrzewoznika.GlsDe)
            {
                KontaGlsDe kontaGlsDe = _historia.PobierzUstawienieAktualnegoProfilu<KontaGlsDe>(ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia.GlsDeKonta);
                IKontaDostepowe kd = kontaGlsDe;
                ModelSTD.INTERFEJSY.IKontoDostepowe kontoId = WybierzKonto(metoda, kd, paczka);
                KontoGlsDe konfiguracjaGlsDe = kontaGlsDe.GetKonto(kontoId.Id);
                UstawieniaWydrukuGlsDe ustawienia = _bazaUstawienPlikowych.ZPliku<UstawieniaWydrukuGlsDe>(UstawieniaWydrukuGlsDe.NAZWA_PLIKU);
                // GlsDeExportService receives its dependencies in the constructor, so ZapiszList
                // gets only per-package values: the package, zEdycja, the account, metoda and
                // print settings.
                GlsDeExportService glsDeService = new GlsDeExportService(_historia, _slownikPaczek, IHistoriaSlownikKrajowFactory.GetSlownikDoWstawieniaNadania(_historia), 
                    _windowService, _messageService, _bazaUstawienPlikowych, _wyszukiwarkaKontrahentow, _zapisywarkaDanychListu);
                if (glsDeService.ZapiszList( paczka, zEdycja, konfiguracjaGlsDe, metoda, ustawienia ))
                {
                    wyeksportowana = paczka;
                }
            }
            else if (interfejs == InterfejsPrzewoznika.Pekaes)
            {
                KontaPekaes kontaPekaes = _historia.PobierzUstawienieAktualnegoProfilu<KontaPekaes>(ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia.PekaesKonta);
                IKontaDostepowe kd = kontaPekaes;
                ModelSTD.INTERFEJSY.IKontoDostepowe kontoId = WybierzKonto(metoda, kd, paczka);
                // PekaesService is bound to the chosen account; print settings come from
                // UstawieniaWydrukuPekaes.Odczytaj.
                PekaesService pekaesService = new PekaesService(kontaPekaes.GetKonto(kontoId.Id), _zapisywarkaDanychListu);
                if (pekaesService.ZapiszList(paczka, metoda, _historia, zEdycja, UstawieniaWydrukuPekaes.Odczytaj(), _windowService, _messageService, _wyszukiwarkaKontrahentow, _bazaUstawienPlikowych))
                {
                    wyeksportowana = paczka;
                }
            }
            else if (interfejs == InterfejsPrzewoznika.SwiatPrzesylek)
            {
                KontaSwiatPrzesylek kontaSwiatPrzesylek = _historia.PobierzUstawienieAktualnegoProfilu<KontaSwiatPrzesylek>(ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia.SwiatPrzesylekKonta);
                IKontaDostepowe kd = kontaSwiatPrzesylek;
                ModelSTD.INTERFEJSY.IKontoDostepowe kontoId = WybierzKonto(metoda, kd, paczka);
                KontoSwiatPrzesylek konfigSwiatPrzesylek = kontaSwiatPrzesylek.GetKonto(kontoId.Id);
                // No local country dictionary is declared in this block, so this call uses the
                // _slownikKrajow field created in the constructor.
                if (SwiatPrzesylekEksportService.ZapiszList(paczka, _historia, zEdycja, UstawieniaWydrukuSwiatPrzesylek.Odczytaj(), konfigSwiatPrzesylek, _slownikPaczek, _slownikKrajow, metoda, _windowService, _messageService, _wyszukiwarkaKontrahentow, _zapisywarkaDanychListu, _bazaUstawienPlikowych))
                {
                    wyeksportowana = paczka;
                }
            }
            else if (interfejs == InterfejsPrzewoznika.Omnisell)
            {
                UstawieniaOmnisell ustawieniaOmnisell = _historia.PobierzUstawienieAktualnegoProfilu<UstawieniaOmnisell>(ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia.OmnisellKonta);
                IKontaDostepowe kd = ustawieniaOmnisell;
                ModelSTD.INTERFEJSY.IKontoDostepowe kontoId = WybierzKonto(metoda, kd, paczka);
                KontoOmnisell konfigOminisell = ustawieniaOmnisell.GetKonto(kontoId.Id);
                ModelSTD.INTERFEJSY.IHistoriaSlownikKrajow _slownikKrajow = IHistoriaSlownikKrajowFactory.GetSlownikDoWstawieniaNadania(_historia);

                OmnisellService omnisellService = new OmnisellService(konfigOminisell, Serializacja.GetKatalogAplikacji(ModelSTD.COMMON.ENUMS.MiejsceZapisu.Glowny), _windowService, _messageService, _wyszukiwarkaKontrahentow, _zapisywarkaDanychListu);
                // Only dictionary values whose IdSlownika equals the OmnisellRodzajPaczki id are
                // passed, so the service gets just that dictionary's entries. If none are defined,
                // it gets an empty list.
                if (omnisellService.ZapiszList(paczka, _historia, zEdycja, UstawieniaWydrukuOmnisell.Odczytaj(), _slownikPaczek, _historia.WartosciSlownikowe.Where(x => x.IdSlownika == (int)DorvaTor.ModelSTD.SLOWNIKI.ENUMS.SlownikDefionowany.OmnisellRodzajPaczki).ToList(), _slownikKrajow))
                {
                    wyeksportowana = paczka;
                }
            }
            else if (interfejs == InterfejsPrzewoznika.Ups)
            {
                KontaUps kontaUps = _historia.PobierzUstawienieAktualnegoProfilu<KontaUps>(ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia.UpsKonta);
                IKontaDostepowe kd = kontaUps;
                ModelSTD.INTERFEJSY.IKontoDostepowe kontoId = WybierzKonto(metoda, kd, paczka);
                KontoUps konfigUps = kontaUps.GetKonto(kontoId.Id);
                // UpsService is bound to the chosen account, and the same account object is passed
                // again to ZapiszList.
                UpsService upsService = new UpsService(konfigUps, _zapisywarkaDanychListu);
                if (upsService.ZapiszList(paczka, metoda, _historia, zEdycja, UstawieniaWydrukuUps.Odczytaj(), konfigUps, _windowService, _messageService, _slownikPaczek, _wyszukiwarkaKontrahentow, _bazaUstawienPlikowych))
                {
                    wyeksportowana = paczka;
                }
            }
            else if (interfejs == InterfejsPrzewoznika.InnyPrzewoznik)
            {
                Model.PRZEWOZNIK.INNY_PRZEWOZNIK.KontaInnegoPrzewoznika kontaInnegoPrzewoznika = _historia.PobierzUstawienieAktualnegoProfilu<Model.PRZEWOZNIK.INNY_PRZEWOZNIK.KontaInnegoPrzewoznika>(ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia.InnyPrzewoznikKonta);
                IKontaDostepowe kd = kontaInnegoPrzewoznika;
                ModelSTD.INTERFEJSY.IKontoDostepowe kontoId = WybierzKonto(metoda, kd, paczka);
                // Accounts come from the current profile, and the service is built from the chosen
                // account alone.
                InnyPrzewoznikService innyPrzewoznikService = new InnyPrzewoznikService(kontaInnegoPrzewoznika.GetKonto(kontoId.Id));
                if (innyPrzewoznikService.ZapiszList(paczka, MetodaEksportuEnum.Ups, _historia, true))
                {
                    wyeksportowana = paczka;
                }
            }
            else
            {
                // Reached for any interface without a branch, including null. DXMessageBox is
                // shown directly rather than through _messageService, and the method still logs
                // and returns null.
                DXMessageBox.Show(string.Format("Dla wybranej metody eksportu ({0}) nie ma wprowadzonej obsługi", metoda), "Przygotowanie listów", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
            }
            // The closing log runs after success and failure alike. When GetNadanie is null, the
            // text "brak nadania" is logged instead of a list number.
            Loger.Instance.ZalogujInformacje("Zakończono przygotowanie listu dla " + paczka.GetNumerPms() + ", nadanie: " + (paczka.GetNadanie()?.NumerListu ?? "brak nadania"));
            return wyeksportowana;
        }

        /// <summary>
        /// Masowy eksport paczek ze wskazanego źródła.
        /// </summary>
        /// <param name="paczki">Lista obiektów do eksportu</param>
        /// <param name="metoda">Określa metodę eksportu która jest unikalna dla każdego przewoźnika</param>
        /// <param name="zEdycja">Czy bezwzględnie mają być przygotowane rejestry oraz etykiety, czy korzysać z ustawień</param>
        [Obsolete("Użyj metody eksportu pojedynczej wartości")]
        public void EksportujPrzesylki(List<IEksportowalny> paczki, ModelSTD.COMMON.ENUMS.MetodaEksportuEnum metoda, bool zEdycja, out List<IEksportowalny> wyeksportowane)
        {
            // paczki?.Count keeps this log line from failing on null input, which is then rejected
            // just below.
            Loger.Instance.ZalogujInformacje(string.Format("Przygotowanie listów dla obiektow: {0}", paczki?.Count ?? 0));
            // The out parameter is assigned first because C# requires it to be set before the
            // method returns normally.
            wyeksportowane = new List<IEksportowalny>();
            if (paczki == null || !paczki.Any())
            {
                throw new InvalidOperationException("Pusta lista paczek do eksportu");
            }
            // Each package goes through the full single-package path, with its own licence check
            // and dialogs and without return labels. Null results are dropped. An exception from
            // any package ends the loop, with earlier results already in the list.
            foreach (var pac in paczki)
            {
                IEksportowalny wyeksp = EksportujPrzesylki(pac, metoda, zEdycja, false);
                if (wyeksp != null)
                {
                    wyeksportowane.Add(wyeksp);
                }
            }
        }

        /// <summary>
        /// Picks the carrier account for one package. The method configuration file is re-read on
        /// every call for the record matching the package's source and metoda, and its
        /// PrzypisaneKonta narrow the choice. The default account is used only when nothing is
        /// assigned; one assigned account is taken directly; several open a dialog. Otherwise all
        /// accounts are used: one is taken, several open a dialog, none throws.
        /// </summary>
        private static ModelSTD.INTERFEJSY.IKontoDostepowe WybierzKonto(ModelSTD.COMMON.ENUMS.MetodaEksportuEnum metoda, IKontaDostepowe wszystkieKonta, IEksportowalny doEksportu)
        {
            // Rekord is null when no configuration matches. The null-conditional then passes null
            // to GetDaneKonta as the list of assigned accounts.
            var Rekord = new UstawieniaZPliku(Serializacja.GetKatalogAplikacji(MiejsceZapisu.Ustawienia)).ZPliku<DorvaTor.Model.COMON.KonfiguracjaMetod>(DorvaTor.Model.COMON.KonfiguracjaMetod.NAZWA_PLIKU).GetKonfiguracjeDlaModulu(doEksportu.GetZrodlo(), metoda);
            ModelSTD.INTERFEJSY.IKontoDostepowe kontoAktualne = null;
            var kontoDomyslne = wszystkieKonta.GetDomyslneKonto();

            var przypisane = wszystkieKonta.GetDaneKonta(Rekord?.PrzypisaneKonta);

            // Example: with no assigned accounts, a default set and three accounts in total, the
            // default is used with no dialog. Without a default, the same case reaches the Count()
            // branches and opens the dialog over all three.
            if ((przypisane == null || !przypisane.Any()) && kontoDomyslne != null)
            {
                kontoAktualne = kontoDomyslne;
            }
            else if (przypisane != null && przypisane.Count == 1)
            {
                // A single assigned account is chosen even when a default account exists, because
                // the first branch applies only when nothing is assigned.
                kontoAktualne = przypisane[0];
            }
            else if (przypisane != null && przypisane.Count > 1)
            {
                // The candidates and GetDaneDoWyboruMetody are handed to the view model; the
                // chosen account is read from WybraneKonto after ShowDialog.
                WybierzKontoViewModel viewModel = new WybierzKontoViewModel(przypisane, doEksportu.GetDaneDoWyboruMetody());
                WybierzKontoView widok = new WybierzKontoView(viewModel);
                widok.ShowDialog();
                kontoAktualne = viewModel.WybraneKonto;
            }
            else if (wszystkieKonta.Count() == 1)
            {
                // With exactly one account in total it is taken without asking the user.
                kontoAktualne = wszystkieKonta.GetDaneKonta().FirstOrDefault();
            }
            else if (wszystkieKonta.Count() > 1)
            {
                WybierzKontoViewModel viewModel = new WybierzKontoViewModel(wszystkieKonta.GetDaneKonta(), doEksportu.GetDaneDoWyboruMetody());
                WybierzKontoView widok = new WybierzKontoView(viewModel);
                widok.ShowDialog();
                kontoAktualne = viewModel.WybraneKonto;
            }
            else
            {
                // Nothing assigned, no default and no accounts at all: the factory's exception is
                // thrown instead of returning null.
                throw KomunikatZOpisemExceptionFactory.BrakKontaPrzewoznika();
            }

            return kontoAktualne;
        }

        /// <summary>
        /// Returns true when the export may go on and false when it must stop; the caller returns
        /// null on false. Only a cash-on-delivery package, combined with a method that is not
        /// marked for cash-on-delivery lists, can produce false.
        /// </summary>
        private static bool SprawdzCzyJestKonfliktPobran(IEksportowalny eksportowanyList, ModelSTD.COMMON.ENUMS.MetodaEksportuEnum metoda)
        {
            Loger.Instance.ZalogujInformacje(string.Format("Sprawdzanie konfliktu pobrań dla: {0} dla metody {1}", eksportowanyList.GetNumerPms(), metoda));
            // Comparing with true turns a missing method configuration (null) into false, so an
            // unknown method counts as one that does not allow cash on delivery.
            bool czy_pobraniowa_metoda = ModelSTD.COMON.MetodyEksportu.Instance.GetMetoda(metoda)?.CzyMetodaDlaListowPobraniowych == true;

            bool wynik = false;
            if (eksportowanyList.CzyListPobraniowy() && !czy_pobraniowa_metoda)
            {
                // Blocking takes priority over warning when both admin flags are set.
                if (AdminPrefs.Instance.BlokujEksportPobraniowejJakoNiePobraniowa)
                {
                    DXMessageBox.Show("Wybrana metoda nie pozwala na przygotowanie listów pobraniowych" + Environment.NewLine + "Eksport zablokowany", "Eksport", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
                    wynik = false;
                }
                else if (AdminPrefs.Instance.OstrzegajPrzedEksportemPobraniowejJakoNiePobraniowa)
                {
                    StringBuilder komunikat = new StringBuilder();
                    komunikat.AppendLine("Wybrana metoda nie pozwala na przygotowanie przesyłek pobraniowych.");
                    komunikat.AppendLine("Dokument "+ eksportowanyList.GetNumerPms() +" powinien być wyeksportowany z pobraniem");
                    komunikat.AppendLine("Czy chcesz kontynuować?");

                    // Only an explicit Yes continues the export; No gives false.
                    if (DXMessageBox.Show(komunikat.ToString(), "Eksport", System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Question) == System.Windows.MessageBoxResult.Yes)
                    {
                        wynik = true;
                    }
                    else
                    {
                        wynik = false;
                    }
                }
                else
                {
                    // With neither admin flag set, the mismatch is allowed without any message.
                    wynik = true;
                }

            }
            else
            {
                // Packages without cash on delivery, and cash-on-delivery packages on a method
                // marked for them, never show a message.
                wynik = true;
            }
            Loger.Instance.ZalogujInformacje(string.Format("Zakończono sprawdzenie konfliktu pobrań, czy brak konfliktu: {0}", wynik));
            return wynik;
        }

        /// <summary>
        /// Returns false only when the package already has a stored dispatch (a short record with
        /// Id above 0) and the user answers No. Packages with no record, or with Id 0, pass
        /// straight through.
        /// </summary>
        private static bool SprawdzCzyZgodaNaPonowneNadanie(IEksportowalny eksportowanyList)
        {
            Loger.Instance.ZalogujInformacje("Sprawdzanie zgody na ponowne nadania dla: " + eksportowanyList.GetNumerPms());
            RekordHistoriiSkrocony skroconeNadanie = eksportowanyList.GetSkroconeNadanie();
            if (skroconeNadanie != null && skroconeNadanie.Id > 0)
            {
                MessageBoxResult odpowiedz;
                AdminPrefs admPr = AdminPrefs.Instance;
                // The admin preference only chooses the default button; the question is the same.
                // If neither flag is set, an InvalidOperationException is thrown, so one of them
                // must be configured before any re-export.
                if (admPr.PytanieoPonowneNadanieDomyslneTak)
                {
                    // Shows the previous list number and method name. An unknown method gives a
                    // null name, which concatenates as empty text inside the parentheses.
                    odpowiedz = DXMessageBox.Show("Do paczki " + eksportowanyList.GetNumerPms() + " był już przygotowany list przewozowy: " + Environment.NewLine +
                            skroconeNadanie.NumerListu + " (" + ModelSTD.COMON.MetodyEksportu.Instance.GetMetoda(skroconeNadanie.MetodaEksportu)?.Nazwa + ")" + Environment.NewLine +
                            "Czy chcesz przygotować kolejny list?", "Ponowny eksport", MessageBoxButton.YesNo, MessageBoxImage.Exclamation, MessageBoxResult.Yes);
                }
                else if (admPr.PytanieoPonowneNadanieDomyslneNie)
                {
                    odpowiedz = DXMessageBox.Show("Do paczki " + eksportowanyList.GetNumerPms() + " był już przygotowany list przewozowy: " + Environment.NewLine +
                            skroconeNadanie.NumerListu + " (" + ModelSTD.COMON.MetodyEksportu.Instance.GetMetoda(skroconeNadanie.MetodaEksportu)?.Nazwa + ")" + Environment.NewLine +
                            "Czy chcesz przygotować kolejny list?", "Ponowny eksport", MessageBoxButton.YesNo, MessageBoxImage.Exclamation, MessageBoxResult.No);
                }
                else
                {
                    throw new InvalidOperationException("Brak ustawionego domyślnego przycisku w pytaniu o ponowne nadanie w ADMINISTRACJA -> OGÓLNE");
                }

                // Only No stops the export; Yes falls through to the TAK log line and returns
                // true.
                if (odpowiedz == MessageBoxResult.No)
                {
                    Loger.Instance.ZalogujInformacje("Czy zgoda na ponowne nadanie "+ eksportowanyList.GetNumerPms() + ": NIE");
                    return false;
                }
            }
            Loger.Instance.ZalogujInformacje("Czy zgoda na ponowne nadanie " + eksportowanyList.GetNumerPms() + ": TAK");
            return true;
        }
    }
}
