/*
 * Wraps one Subiekt nexo Sfera connection handle and uses it for several jobs: issuing the
 * fulfilling document for a customer order, printing or exporting documents to PDF, fiscalizing
 * sales documents, adding items to an existing document and setting custom flags. Each public
 * operation opens a handle through PolaczBezOkna when it needs one and stores it in _sfera, which
 * every method shares. Unless the service was built with trzymajSfere true, the operation then
 * disposes the handle, on success and on failure alike. Errors are logged and passed through
 * PrzechwycBledy, which swaps known cases for a KomunikatZOpisemException with hints before the
 * original is rethrown. Fiscalization without a kept handle blocks until the ERP raises its
 * finished or blocked event.
 */
using InsERT.Moria.API;
using InsERT.Moria.ModelDanych;
using InsERT.Moria.Sfera;
using InsERT.Mox.ObiektyBiznesowe;
using DorvaTor.Model.SubiektNexo.DOKUMENTY;
using DorvaTor.Model.SubiektNexo.Sfera.KONWERTERY;
using DorvaTor.Model.SubiektNexo.Sfera.OPAKOWANIA;
using DorvaTor.Model.SubiektNexo.Sfera.OPAKOWANIA.INTERFEJSY;
using DorvaTor.Model.SubiektNexo.USTAWIENIA;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.ModelSTD.UTILS;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace DorvaTor.Model.SubiektNexo.Sfera
{
    public partial class SferaNexoService
    {
        /// <summary>
        /// Connection settings (server, database, authentication mode and SQL credentials) read by
        /// PolaczBezOkna each time a handle is opened.
        /// </summary>
        KonfiguracjaPolaczeniaDoSubiektNexo _konfiguracja;
        /// <summary>
        /// Sfera operator credentials, used to log in on each new handle; the login also picks the
        /// person recorded as the issuer of documents made by RealizujZamowienie.
        /// </summary>
        UzytkownikSferyNexo _uzytkownik;
        /// <summary>
        /// Current Sfera handle shared by all operations; null means no connection. UruchomSfere
        /// and the operations set it, and Zakoncz and the non-kept cleanup paths dispose it and
        /// clear it.
        /// </summary>
        Uchwyt _sfera;
        /// <summary>
        /// When false, RealizujZamowienie, both print paths and ZmienFlage open a new handle on
        /// every call and release it afterwards. When true they reuse an existing handle and leave
        /// it open until Zakoncz is called.
        /// </summary>
        Boolean _trzymajSfere = false;
        /// <summary>
        /// Created per fiscalization only when the handle is not kept; FiskalizacjaZakonczona or
        /// FiskalizacjaZablokowana signal it to release the waiting FiskalizujDokument.
        /// </summary>
        ManualResetEvent mreFiskalizacji;

        /// <summary>
        /// Stores the settings without connecting and does not keep handles between calls; the
        /// first operation opens the connection.
        /// </summary>
        public SferaNexoService(KonfiguracjaPolaczeniaDoSubiektNexo konfiguracja, UzytkownikSferyNexo uzytkownik)
        {
            _konfiguracja = konfiguracja;
            _uzytkownik = uzytkownik;
            _trzymajSfere = false;
        }

        /// <summary>
        /// Same as above, but trzymajSfere true lets one handle serve many calls; pair it with
        /// UruchomSfere and Zakoncz to open and close it explicitly.
        /// </summary>
        public SferaNexoService(KonfiguracjaPolaczeniaDoSubiektNexo konfiguracja, UzytkownikSferyNexo uzytkownik, Boolean trzymajSfere)
        {
            _konfiguracja = konfiguracja;
            _uzytkownik = uzytkownik;
            _trzymajSfere = trzymajSfere;
        }

        /// <summary>
        /// Reports whether a handle is currently held; operations that keep the handle use this to
        /// decide whether they must connect first.
        /// </summary>
        public Boolean CzyJestSfera()
        {
            return _sfera != null;
        }

        /// <summary>
        /// Closes any current handle before opening a new one, so calling it twice never leaves two
        /// handles held by this service.
        /// </summary>
        public void UruchomSfere()
        {
            Zakoncz();
            _sfera = PolaczBezOkna(_konfiguracja, _uzytkownik);
        }

        /// <summary>
        /// Disposes and clears the held handle; calling it again with no handle does nothing.
        /// </summary>
        public void Zakoncz()
        {
            if (_sfera != null)
            {
                _sfera.Dispose();
                _sfera = null;
            }


        }

        /// <summary>
        /// Opens a handle without UI access, logs the operator in and returns it, but does not
        /// assign _sfera; callers do that. Every failure is logged, any handle already held in
        /// _sfera is disposed and cleared, and a KomunikatZOpisemException with hints for the user
        /// is thrown.
        /// </summary>
        public Uchwyt PolaczBezOkna(KonfiguracjaPolaczeniaDoSubiektNexo konfiguracja, UzytkownikSferyNexo uzytkownik)
        {


            try
            {


                var danePolaczenia = (DanePolaczenia)null;
                // Windows authentication passes only server and database; SQL authentication also
                // passes user and password, with a null password sent as an empty string.
                if (konfiguracja.AutoryzacjaWindows)
                {
                    danePolaczenia = DanePolaczenia.Jawne(
                    konfiguracja.Serwer,
                    konfiguracja.BazaDanych,
                    konfiguracja.AutoryzacjaWindows
                    );

                }
                else
                {
                    danePolaczenia = DanePolaczenia.Jawne(
                   konfiguracja.Serwer,
                   konfiguracja.BazaDanych,
                   konfiguracja.AutoryzacjaWindows, konfiguracja.Uzytkownik, konfiguracja.Haslo ?? string.Empty
                   );

                }

                var menedzerPolaczen = new MenedzerPolaczen
                {
                    DostepDoUI = false // there is no access to SFERA GUI
                };

                // Connects to the configured database for the Subiekt product; the result is
                // checked for null below.
                var uchwyt = menedzerPolaczen.Polacz(danePolaczenia,
                    InsERT.Mox.Product.ProductId.Subiekt);


                if (uchwyt == null)
                {
                    throw new Exception("Nie udało się utworzyć uchwytu do Sfery Subiekta nexo");

                }



                // A failed login disposes the new handle before throwing, so a rejected operator
                // leaves no open connection behind.
                if (!uchwyt.ZalogujOperatora(uzytkownik.Login, uzytkownik.Haslo))
                {
                    uchwyt.Dispose();
                    uchwyt = null;
                    throw new KomunikatZOpisemException("Nie udało się zalogować do bazy Subiekta Nexo",
                        new List<string>()
                        {
                            "1. Sprawdź poprawność konfiguracji połączenia do bazy: SUBIEKT NEXO -> zębatka -> KOMUNIKACJA Z SUBIEKT NEXO -> POŁĄCZENIE (np. sprawdzając czy pobierają się dokumenty w zakładce SUBIEKT NEXO.",
                            "2. Sprawdź czy dane użytkownika sferycznego są poprawne: SUBIEKT NEXO -> zębatka -> KOMUNIKACJA Z SUBIEKT NEXO -> SFERA.",
                            "3. Sprawdź czy parametry połączenia do bazy Subiekta nexo w PP2 są takie same valrelio w ustawieniach połączenia Subiekta nexo",
                            "4. Użyj ponownie funkcji importu bibliotek z Subiekta nexo: SUBIEKT NEXO -> zębatka -> KOMUNIKACJA Z SUBIEKT NEXO -> SFERA -> Importuj biblioteki."
                        });
                }

                return uchwyt;
            }
            catch (System.IO.FileNotFoundException ex)
            {
                // A missing library file while connecting is turned into a message with hints for
                // re-importing or copying the libraries; the original exception goes along as the
                // inner one.
                Loger.Instance.ZalogujBlad(ex);
                if (_sfera != null)
                {
                    _sfera.Dispose();
                }

                _sfera = null;
                throw new KomunikatZOpisemException("Nie udało się wczytać bibliotek Subiekta nexo, które są potrzebne do uruchomienia Sfery dla Subiekta nexo: " + ex.Message, "https://docs.example/subiekt-nexo-ust-sfera.html",
                        new List<string>()
                        {
                            "1. Użyj funkcji importu bibliotek z Subiekta nexo: SUBIEKT NEXO -> zębatka -> KOMUNIKACJA Z SUBIEKT NEXO -> SFERA -> Importuj biblioteki.",
                            "2. Spróbuj skopiować potrzebne biblioteki ręcznie"
                        }, ex);

            }
            catch (KomunikatZOpisemException ex)
            {
                // Already a user-facing message (for example the login failure above), so it is
                // logged and rethrown unchanged after the held handle is cleared.
                Loger.Instance.ZalogujBlad(ex);
                if (_sfera != null)
                {
                    _sfera.Dispose();
                }

                _sfera = null;
                throw;
            }
            catch (Exception ex)
            {
                // Any other failure gets the same cleanup, then one of two messages chosen by the
                // cause.
                Loger.Instance.ZalogujBlad(ex);
                if (_sfera != null)
                {
                    _sfera.Dispose();
                }

                _sfera = null;
                // Compares the exact type, so only an inner exception that is precisely
                // FileNotFoundException gets the library message; subclasses and deeper nesting
                // get the generic unexpected-error message below.
                if (ex.InnerException != null && ex.InnerException.GetType() == typeof(System.IO.FileNotFoundException))
                {
                    throw new KomunikatZOpisemException("Nie udało się wczytać bibliotek Subiekta nexo, które są potrzebne do uruchomienia Sfery dla Subiekta nexo: " + ex.Message, "https://docs.example/subiekt-nexo-ust-sfera.html",
                        new List<string>()
                        {
                            "1. Użyj funkcji importu bibliotek z Subiekta nexo: SUBIEKT NEXO -> zębatka -> KOMUNIKACJA Z SUBIEKT NEXO -> SFERA -> Importuj biblioteki.",
                            "2. Spróbuj skopiować potrzebne biblioteki ręcznie"
                        }, ex);


                }



                throw new KomunikatZOpisemException("Wystąpił nieoczekiwany błąd przy próbie utworzenia połączenia do Sfery Subiekta nexo: " + ex.Message, "", new List<string>()
                        {
                            "1. Uzyj przycisku kopiowania do schowka, wklej do maila i prześlij go nam do analizy"
                        }, ex);
            }

        }

        /// <summary>
        /// Creates the document configured as the order's fulfilling document (receipt PA, delivery
        /// note WZ or internal issue RW), issued by the person linked to the Sfera login, saves it,
        /// optionally prints it and returns its data. Any other type throws KomunikatException.
        /// wymusPrzepisywaniePlatnosci copies the order's payments also when it has a financial aspect.
        /// </summary>
        public DaneDokumentuNexo RealizujZamowienie(int idZamowienia, Boolean czyWydrukRealizujacego, Boolean wymusPrzepisywaniePlatnosci = false)
        {
            // Without a kept handle this always connects anew; with a kept one it connects only
            // when none is held.
            if (!_trzymajSfere || !CzyJestSfera())
            {
                _sfera = PolaczBezOkna(_konfiguracja, _uzytkownik);
            }

            try
            {
                // Single throws when no order has this id; that exception reaches the catch below,
                // where it is logged and rethrown.
                var dokumentZK = _sfera.PodajObiektTypu<InsERT.Moria.Dokumenty.Logistyka.IZamowieniaOdKlientow>().Dane.Wszystkie().Single(z => z.Id == idZamowienia);
                var konfiguracja = dokumentZK.KonfiguracjaRealizujacego;
                // The order's fulfilling configuration decides the branch; Value throws when that
                // configuration carries no document type.
                var typDokumentu = (InsERT.Moria.Dokumenty.Logistyka.TypDokumentu)(dokumentZK.KonfiguracjaRealizujacego.TypDokumentu.Value);
                if (typDokumentu == InsERT.Moria.Dokumenty.Logistyka.TypDokumentu.PA)
                {
                    // The using block disposes the new document on every exit, including the
                    // return after a successful save.
                    using (var dokument = _sfera.PodajObiektTypu<InsERT.Moria.Dokumenty.Logistyka.IDokumentySprzedazy>().Utworz(konfiguracja))
                    {
                        // Grouping parameters shared by all three branches: positions are not
                        // merged, prices come from the order, and delivery place, buyer and
                        // recipient are copied from the order. Immediate payments and prepayments
                        // are moved using the settings named here.
                        var parametrySprzedazy = new InsERT.Moria.Dokumenty.Logistyka.ParametryGrupowaniaDS();
                        parametrySprzedazy.MetodaGrupowaniaPozycji = InsERT.Moria.Dokumenty.Logistyka.MetodaGrupowaniaPozycji.NieGrupuj;
                        parametrySprzedazy.MetodaWyliczeniaCen = InsERT.Moria.Dokumenty.Logistyka.MetodaWyliczeniaCen.NaPodstawieDokumentu;
                        parametrySprzedazy.MiejsceDostawy = dokumentZK.MiejsceDostawy;
                        parametrySprzedazy.MiejsceDostawyTyp = InsERT.Moria.Dokumenty.Logistyka.MiejsceDostawyTyp.MagazynOdbiorcy;
                        parametrySprzedazy.NabywcaSprzedawca = dokumentZK.NabywcaSprzedawcaWybrany;
                        parametrySprzedazy.OdbiorcaDostawca = dokumentZK.OdbiorcaWybrany;
                        parametrySprzedazy.PrzeniesNatychmiastowe = InsERT.Moria.Dokumenty.Logistyka.PrzenoszeniePlatnosciNatychmiastowych.OstatniaPrzeniesPozostale;
                        parametrySprzedazy.PrzeniesPrzedplaty = InsERT.Moria.Dokumenty.Logistyka.PrzenoszeniePrzedplat.WszystkieDoOstatniego;
                        parametrySprzedazy.OperacjePrzeliczaniaDokumentu = dokumentZK.OperacjePrzeliczaniaDokumentu;

                        dokument.Dane.Magazyn = dokumentZK.Magazyn;
                        // Fills positions from all of the order's items, after the warehouse has
                        // been set from the order.
                        dokument.WypelnijNaPodstawieZK(dokumentZK.Pozycje, dokumentZK, parametrySprzedazy);

                        // Payments are copied by hand when the order has no financial aspect, or
                        // when forced. Kind 1 is a prepayment, 2 an immediate payment and 3 a
                        // deferred payment, which needs TerminDni to have a value; any other kind
                        // is skipped.
                        if (wymusPrzepisywaniePlatnosci || dokumentZK.PosiadaAspektFinansowy != true)
                        {
                            foreach (var platnosc in dokumentZK.PlatnosciDokumentow)
                            {
                                if (platnosc.RodzajPlatnosci == 1)
                                {
                                    dokument.Platnosci.DodajPrzedplate(platnosc.PozycjaHarmonogramuRozrachunku, platnosc.KwotaDokumentu).FormaPlatnosci = platnosc.FormaPlatnosci;
                                }
                                else if (platnosc.RodzajPlatnosci == 2)
                                {
                                    dokument.Platnosci.DodajPlatnoscNatychmiastowa(platnosc.FormaPlatnosci, platnosc.KwotaDokumentu);
                                }
                                else if (platnosc.RodzajPlatnosci == 3)
                                {
                                    dokument.Platnosci.DodajPlatnoscOdroczona(platnosc.KwotaDokumentu, platnosc.TerminDni.Value).FormaPlatnosci = platnosc.FormaPlatnosci;
                                }

                            }
                        }

                        // Recomputes the document after positions and any hand-copied payments
                        // have been added, before it is saved.
                        dokument.Przelicz();

                        // The issuer is the first entity whose person has an ERP user with the
                        // same login as the Sfera operator; entities without a person or user are
                        // skipped.
                        var uzytkownikNexo = _sfera.PodajObiektTypu<InsERT.Moria.Klienci.IPodmioty>().Dane.Wszystkie().FirstOrDefault(p => p.Osoba != null
                        && p.Osoba.Uzytkownik != null
                        && p.Osoba.Uzytkownik.Login == _uzytkownik.Login);

                        // No matching person aborts before saving, so no document is written; the
                        // unsaved object is disposed by the using block.
                        if (uzytkownikNexo == null)
                        {
                            throw new KomunikatZOpisemException("Nie znaleziono osoby będącej użytkownikiem o loginie: " + _uzytkownik.Login,
                                new List<String>()
                                {
                                        "1. Upewnij się że w Subiekcie nexo istnieje osoba o loginie użytym w konfiguracji Sfery"
                                });
                        }

                        var osobaNexo = uzytkownikNexo.Osoba;
                        dokument.Dane.WystawilaOsoba = osobaNexo;
                        // On save the document can be printed on the same handle and is then
                        // converted for return; both happen before the using block disposes it and
                        // before the finally releases an unkept handle.
                        if (dokument.Zapisz())
                        {
                            if (czyWydrukRealizujacego)
                            {
                                DrukujDokument(_sfera, dokument.Dane.Id);
                            }
                            return DaneDokumentuNexoKonwerter.Get(dokument);
                        }
                        else
                        {
                            var bledy = dokument.WypiszBledy();
                            // A failed save lists the ERP's validation errors one per line under a
                            // header that names the document type and the order's full number.
                            throw new KomunikatZOpisemException(string.Format("Przy próbie wystawienia dokumentu realizująceog typu '{0}' do zamówienia: {1} wystąpiły błędy:", typDokumentu, dokumentZK.NumerWewnetrzny.PelnaSygnatura) + Environment.NewLine + Laczenie.ZlaczStringi(bledy, Environment.NewLine));
                        }

                    }
                }
                else if (typDokumentu == InsERT.Moria.Dokumenty.Logistyka.TypDokumentu.WZ)
                {
                    using (var dokument = _sfera.PodajObiektTypu<InsERT.Moria.Dokumenty.Logistyka.IWydaniaZewnetrzne>().Utworz(konfiguracja))
                    {
                        var parametrySprzedazy = new InsERT.Moria.Dokumenty.Logistyka.ParametryGrupowaniaDS();
                        parametrySprzedazy.MetodaGrupowaniaPozycji = InsERT.Moria.Dokumenty.Logistyka.MetodaGrupowaniaPozycji.NieGrupuj;
                        parametrySprzedazy.MetodaWyliczeniaCen = InsERT.Moria.Dokumenty.Logistyka.MetodaWyliczeniaCen.NaPodstawieDokumentu;
                        parametrySprzedazy.MiejsceDostawy = dokumentZK.MiejsceDostawy;
                        parametrySprzedazy.MiejsceDostawyTyp = InsERT.Moria.Dokumenty.Logistyka.MiejsceDostawyTyp.MagazynOdbiorcy;
                        parametrySprzedazy.NabywcaSprzedawca = dokumentZK.NabywcaSprzedawcaWybrany;
                        parametrySprzedazy.OdbiorcaDostawca = dokumentZK.OdbiorcaWybrany;
                        parametrySprzedazy.PrzeniesNatychmiastowe = InsERT.Moria.Dokumenty.Logistyka.PrzenoszeniePlatnosciNatychmiastowych.OstatniaPrzeniesPozostale;
                        parametrySprzedazy.PrzeniesPrzedplaty = InsERT.Moria.Dokumenty.Logistyka.PrzenoszeniePrzedplat.WszystkieDoOstatniego;
                        parametrySprzedazy.OperacjePrzeliczaniaDokumentu = dokumentZK.OperacjePrzeliczaniaDokumentu;

                        dokument.Dane.Magazyn = dokumentZK.Magazyn;
                        dokument.WypelnijNaPodstawieZK(dokumentZK.Pozycje, dokumentZK, parametrySprzedazy);

                        if (dokumentZK.PosiadaAspektFinansowy != true)
                        {
                            foreach (var platnosc in dokumentZK.PlatnosciDokumentow)
                            {
                                if (platnosc.RodzajPlatnosci == 1)
                                {
                                    dokument.Platnosci.DodajPrzedplate(platnosc.PozycjaHarmonogramuRozrachunku, platnosc.KwotaDokumentu).FormaPlatnosci = platnosc.FormaPlatnosci;
                                }
                                else if (platnosc.RodzajPlatnosci == 2)
                                {
                                    dokument.Platnosci.DodajPlatnoscNatychmiastowa(platnosc.FormaPlatnosci, platnosc.KwotaDokumentu);
                                }
                                else if (platnosc.RodzajPlatnosci == 3)
                                {
                                    dokument.Platnosci.DodajPlatnoscOdroczona(platnosc.KwotaDokumentu, platnosc.TerminDni.Value).FormaPlatnosci = platnosc.FormaPlatnosci;
                                }

                            }
                        }

                        dokument.Przelicz();

                        var uzytkownikNexo = _sfera.PodajObiektTypu<InsERT.Moria.Klienci.IPodmioty>().Dane.Wszystkie().FirstOrDefault(p => p.Osoba != null
                        && p.Osoba.Uzytkownik != null
                        && p.Osoba.Uzytkownik.Login == _uzytkownik.Login);

                        if (uzytkownikNexo == null)
                        {
                            throw new KomunikatZOpisemException("Nie znaleziono osoby będącej użytkownikiem o loginie: " + _uzytkownik.Login,
                                new List<String>()
                                {
                                        "1. Upewnij się że w Subiekcie nexo istnieje osoba o loginie użytym w konfiguracji Sfery"
                                });
                        }

                        var osobaNexo = uzytkownikNexo.Osoba;
                        dokument.Dane.WystawilaOsoba = osobaNexo;
                        if (dokument.Zapisz())
                        {
                            if (czyWydrukRealizujacego)
                            {
                                DrukujDokument(_sfera, dokument.Dane.Id);
                            }
                            return DaneDokumentuNexoKonwerter.Get(dokument);
                        }
                        else
                        {
                            var bledy = dokument.WypiszBledy();
                            throw new KomunikatZOpisemException(string.Format("Przy próbie wystawienia dokumentu realizująceog typu '{0}' do zamówienia: {1} wystąpiły błędy:", typDokumentu, dokumentZK.NumerWewnetrzny.PelnaSygnatura) + Environment.NewLine + Laczenie.ZlaczStringi(bledy, Environment.NewLine));
                        }

                    }
                }
                else if (typDokumentu == InsERT.Moria.Dokumenty.Logistyka.TypDokumentu.RW)
                {
                    // Internal-issue branch: it has no payment step at all, so only positions are
                    // filled before recomputing.
                    using (var dokument = _sfera.PodajObiektTypu<InsERT.Moria.Dokumenty.Logistyka.IRozchodyWewnetrzne>().Utworz(konfiguracja))
                    {
                        var parametrySprzedazy = new InsERT.Moria.Dokumenty.Logistyka.ParametryGrupowaniaDS();
                        parametrySprzedazy.MetodaGrupowaniaPozycji = InsERT.Moria.Dokumenty.Logistyka.MetodaGrupowaniaPozycji.NieGrupuj;
                        parametrySprzedazy.MetodaWyliczeniaCen = InsERT.Moria.Dokumenty.Logistyka.MetodaWyliczeniaCen.NaPodstawieDokumentu;
                        parametrySprzedazy.MiejsceDostawy = dokumentZK.MiejsceDostawy;
                        parametrySprzedazy.MiejsceDostawyTyp = InsERT.Moria.Dokumenty.Logistyka.MiejsceDostawyTyp.MagazynOdbiorcy;
                        parametrySprzedazy.NabywcaSprzedawca = dokumentZK.NabywcaSprzedawcaWybrany;
                        parametrySprzedazy.OdbiorcaDostawca = dokumentZK.OdbiorcaWybrany;
                        parametrySprzedazy.PrzeniesNatychmiastowe = InsERT.Moria.Dokumenty.Logistyka.PrzenoszeniePlatnosciNatychmiastowych.OstatniaPrzeniesPozostale;
                        parametrySprzedazy.PrzeniesPrzedplaty = InsERT.Moria.Dokumenty.Logistyka.PrzenoszeniePrzedplat.WszystkieDoOstatniego;
                        parametrySprzedazy.OperacjePrzeliczaniaDokumentu = dokumentZK.OperacjePrzeliczaniaDokumentu;

                        dokument.Dane.Magazyn = dokumentZK.Magazyn;
                        dokument.WypelnijNaPodstawieZK(dokumentZK.Pozycje, dokumentZK, parametrySprzedazy);

                        dokument.Przelicz();

                        var uzytkownikNexo = _sfera.PodajObiektTypu<InsERT.Moria.Klienci.IPodmioty>().Dane.Wszystkie().FirstOrDefault(p => p.Osoba != null
                        && p.Osoba.Uzytkownik != null
                        && p.Osoba.Uzytkownik.Login == _uzytkownik.Login);

                        if (uzytkownikNexo == null)
                        {
                            throw new KomunikatZOpisemException("Nie znaleziono osoby będącej użytkownikiem o loginie: " + _uzytkownik.Login,
                                new List<String>()
                                {
                                        "1. Upewnij się że w Subiekcie nexo istnieje osoba o loginie użytym w konfiguracji Sfery"
                                });
                        }

                        var osobaNexo = uzytkownikNexo.Osoba;
                        dokument.Dane.WystawilaOsoba = osobaNexo;
                        if (dokument.Zapisz())
                        {
                            if (czyWydrukRealizujacego)
                            {
                                DrukujDokument(_sfera, dokument.Dane.Id);
                            }
                            return DaneDokumentuNexoKonwerter.Get(dokument);
                        }
                        else
                        {
                            var bledy = dokument.WypiszBledy();
                            throw new KomunikatZOpisemException(string.Format("Przy próbie wystawienia dokumentu realizująceog typu '{0}' do zamówienia: {1} wystąpiły błędy:", typDokumentu, dokumentZK.NumerWewnetrzny.PelnaSygnatura) + Environment.NewLine + Laczenie.ZlaczStringi(bledy, Environment.NewLine));
                        }
                    }
                }
                else
                {
                    // Unsupported document types throw a plain KomunikatException. PrzechwycBledy
                    // leaves it as it is unless its message contains one of the phrases that
                    // function checks for.
                    throw new KomunikatException($"Dokument ({idZamowienia}) {dokumentZK.NumerWewnetrzny.PelnaSygnatura} na nieobsługiwany typ dokumentu realizującego: {typDokumentu}");
                }
            }
            catch (Exception ex)
            {
                Loger.Instance.ZalogujBlad(ex);
                // A kept handle survives the error so later calls can reuse it; an unkept one is
                // released here, and after a successful return by the finally below.
                if (!_trzymajSfere && _sfera != null)
                {
                    _sfera.Dispose();
                    _sfera = null;
                }
                // PrzechwycBledy either throws a replacement exception or returns; when it
                // returns, the bare throw rethrows the original with its stack trace.
                PrzechwycBledy(ex);
                throw;
            }
            finally
            {
                if (!_trzymajSfere && _sfera != null)
                {
                    _sfera.Dispose();
                    _sfera = null;
                }
            }


        }



        /// <summary>
        /// Prints an existing document on the printer path of the print engine, opening and
        /// releasing the handle under the same rules as RealizujZamowienie.
        /// </summary>
        public void DrukujDokument(Int32 daneId)
        {
            try
            {
                if (!_trzymajSfere || !CzyJestSfera())
                {
                    _sfera = PolaczBezOkna(_konfiguracja, _uzytkownik);
                }
                DrukujDokument(_sfera, daneId);
                // Release on success; a failure takes the catch path, which releases an unkept
                // handle the same way.
                if (!_trzymajSfere)
                {
                    _sfera.Dispose();
                    _sfera = null;
                }
            }
            catch (Exception ex)
            {
                Loger.Instance.ZalogujBlad(ex);
                if (!_trzymajSfere && _sfera != null)
                {
                    _sfera.Dispose();
                    _sfera = null;
                }
                PrzechwycBledy(ex);
                throw;
            }
        }

        /// <summary>
        /// Saves a document as a PDF file in the given folder, through the same print template as
        /// DrukujDokument; a name without an extension gets ".pdf".
        /// </summary>
        public void EksportujDoPdf(long idDokumentu, string katalog, string nazwaPliku)
        {
            // The file path is built before connecting. For example, folder C:\out with name
            // faktura gives C:\out\faktura.pdf, while raport.v2 already has an extension and stays
            // as it is. A null folder leaves only the file name, which then resolves against the
            // current directory.
            var sciezkaPliku = System.IO.Path.Combine(katalog ?? string.Empty,
                System.IO.Path.HasExtension(nazwaPliku) ? nazwaPliku : nazwaPliku + ".pdf");
            try
            {
                if (!_trzymajSfere || !CzyJestSfera())
                {
                    _sfera = PolaczBezOkna(_konfiguracja, _uzytkownik);
                }
                // The id is narrowed to Int32 to reuse the private print routine, which passes the
                // path on to DrukujDoPdf.
                DrukujDokument(_sfera, (Int32)idDokumentu, sciezkaPliku);
                if (!_trzymajSfere)
                {
                    _sfera.Dispose();
                    _sfera = null;
                }
            }
            catch (Exception ex)
            {
                Loger.Instance.ZalogujBlad(ex);
                if (!_trzymajSfere && _sfera != null)
                {
                    _sfera.Dispose();
                    _sfera = null;
                }
                PrzechwycBledy(ex);
                throw;
            }
        }

        /// <summary>
        /// Picks the print template from the document symbol; unknown symbols fall back to the
        /// generic trade document template. The lookup uses FirstOrDefault, so an unknown id leaves
        /// obiektDoWydruku null. With a file path the document is saved there as PDF instead of
        /// printed.
        /// </summary>
        private void DrukujDokument(Uchwyt sfera, Int32 daneId, string sciezkaPdf = null)
        {
            // Looks the document up among all logistics documents by id, then takes the print
            // engine from the same handle.
            var obiektDoWydruku = sfera.PodajObiektTypu<InsERT.Moria.Dokumenty.Logistyka.IDokumenty>().Dane.Wszystkie().FirstOrDefault(x => x.Id == daneId);
            var wydrukiEngine = sfera.PodajObiektTypu<InsERT.Moria.Wydruki.IWydruki>();

            obiektDoWydruku.PodajTypDokumentu();
            var symbol = obiektDoWydruku.Symbol;
            var typWydruku = InsERT.Moria.Wydruki.Enums.TypWzorcaWydruku.DrukDokumentuHandlowego;
            // Matching is exact and case-sensitive, so WZ selects the external issue template
            // while wz, or any symbol not listed, gets the generic trade document template.
            if (symbol == "FS")
                typWydruku = InsERT.Moria.Wydruki.Enums.TypWzorcaWydruku.DrukFakturyVAT_All;
            else if (symbol == "FU")
                typWydruku = InsERT.Moria.Wydruki.Enums.TypWzorcaWydruku.DrukFakturyUproszczonej;
            else if (symbol == "FL")
                typWydruku = InsERT.Moria.Wydruki.Enums.TypWzorcaWydruku.DrukFakturyListowej;
            else if (symbol == "FM")
                typWydruku = InsERT.Moria.Wydruki.Enums.TypWzorcaWydruku.BlankFakturaMarzowa_A4;
            else if (symbol == "PI")
                typWydruku = InsERT.Moria.Wydruki.Enums.TypWzorcaWydruku.DrukPotwierdzeniaBiletuParkingowego;
            else if (symbol == "PA")
                typWydruku = InsERT.Moria.Wydruki.Enums.TypWzorcaWydruku.DrukParagonu;
            else if (symbol == "ZK")
                typWydruku = InsERT.Moria.Wydruki.Enums.TypWzorcaWydruku.DrukZamowieniaOdKlienta;
            else if (symbol == "ZD")
                typWydruku = InsERT.Moria.Wydruki.Enums.TypWzorcaWydruku.DrukZamowieniaOdDostawcy;
            else if (symbol == "WZ")
                typWydruku = InsERT.Moria.Wydruki.Enums.TypWzorcaWydruku.DrukWydaniaZewnetrznego;
            else if (symbol == "RW")
                typWydruku = InsERT.Moria.Wydruki.Enums.TypWzorcaWydruku.DrukRozchodzuWewnetrznego;
            else
                typWydruku = InsERT.Moria.Wydruki.Enums.TypWzorcaWydruku.DrukDokumentuHandlowego;


            // A template engine is created per call and disposed after printing or exporting.
            using (var wydrukEngine = wydrukiEngine.Utworz(typWydruku))
            {
                wydrukEngine.ObiektDoWydruku = obiektDoWydruku;
                if (sciezkaPdf == null)
                    wydrukEngine.Drukuj(true);
                else
                    wydrukEngine.DrukujDoPdf(sciezkaPdf);
                // The outcome is logged either way; a failed operation gathers the engine's error
                // list, one per line, logs it and throws it as the description of a
                // KomunikatZOpisemException.
                Loger.Instance.ZalogujInformacje($"Wydruk {daneId} {obiektDoWydruku.Symbol} z sukcesem: {wydrukEngine.OstatniaOperacjaZakonczonaSukcesem}");
                if (!wydrukEngine.OstatniaOperacjaZakonczonaSukcesem)
                {
                    var bledy = Laczenie.ZlaczStringi(wydrukEngine.PobierzListeBledow().ToList(), Environment.NewLine);
                    Loger.Instance.ZalogujWaznaInformacje(bledy);
                    throw new KomunikatZOpisemException($"Przy wydruku, za pomocą Sfery Subiekta nexo, dokumentu o id {daneId} wystąpiły błędy", bledy, null);
                }

            }



        }

        /// <summary>
        /// Starts fiscalization of a sales document on the given printer. With an unkept handle the
        /// call waits for the result and then disposes the handle; with a kept one it returns as
        /// soon as the command is issued.
        /// </summary>
        public void FiskalizujDokument(Int32 daneId, Int32 idDrukarki)
        {

            Loger.Instance.ZalogujWaznaInformacje($"Rozpoczęto fiskalizację dokumentu: {daneId} na drukarce {idDrukarki}");
            try
            {
                // Connects only when no handle is held, so an existing handle is reused here even
                // when handles are not kept.
                if (_sfera == null)
                {
                    _sfera = PolaczBezOkna(_konfiguracja, _uzytkownik);
                }
                var dokumentDS =  _sfera.PodajObiektTypu<InsERT.Moria.Dokumenty.Logistyka.IDokumentySprzedazy>().Dane.Wszystkie().FirstOrDefault(x => x.Id == daneId);

                var fiskalizacjaDokumentu = _sfera.PodajObiektTypu<InsERT.Moria.Urzadzenia.IFiskalizacjaDokumentu>();
                // The current fiscalization status is read only for logging; it does not decide
                // whether Fiskalizuj is called.
                var status = (InsERT.Moria.Dokumenty.Logistyka.StatusFiskalizacji )dokumentDS.StatusFiskalizacji;
                Loger.Instance.ZalogujInformacje($"{daneId} status fiskalizacji: {status}");
                // Handlers are attached before Fiskalizuj so that events raised by the command
                // reach them; only the finished and blocked handlers affect control flow.
                fiskalizacjaDokumentu.RozpoczetoFiskalizacje += FiskalizacjaRozpoczeta;
                fiskalizacjaDokumentu.FiskalizacjaZablokowana += FiskalizacjaZablokowana;
                fiskalizacjaDokumentu.PrzyjetoPolecenieFiskalizacji += PrzyjetoFiskalizacje;
                fiskalizacjaDokumentu.ZakonczonoFiskalizacje += FiskalizacjaZakonczona;
                // The event is created before the command starts. A handler that fires before
                // WaitOne leaves it signalled, so the later WaitOne returns at once instead of
                // waiting for a second event.
                if (!_trzymajSfere)
                {
                    mreFiskalizacji = new ManualResetEvent(false);
                    mreFiskalizacji.Reset();
                }
                fiskalizacjaDokumentu.Fiskalizuj(daneId, idDrukarki);

                if (!_trzymajSfere)
                {
                    // Waits with no time limit until FiskalizacjaZakonczona or
                    // FiskalizacjaZablokowana signals, and only then disposes the handle.
                    mreFiskalizacji.WaitOne();
                    _sfera.Dispose();
                    _sfera = null;
                }
            }
            catch (Exception ex)
            {
                Loger.Instance.ZalogujBlad(ex);
                if (!_trzymajSfere && _sfera != null)
                {
                    _sfera.Dispose();
                    _sfera = null;
                }
                PrzechwycBledy(ex);
                throw;
            }
        }

        /// <summary>
        /// Completion releases the waiting FiskalizujDokument call; with a kept handle nothing
        /// waits, so it only logs.
        /// </summary>
        private void FiskalizacjaZakonczona(object sender, InsERT.Moria.Urzadzenia.FiskalizacjaZakonczonaEventArgs e)
        {
            Loger.Instance.ZalogujInformacje("event: fiskalizacja zakończona");
            if (!_trzymajSfere)
            {
                mreFiskalizacji.Set();
            }
        }

        private void FiskalizacjaRozpoczeta(object sender, InsERT.Moria.Urzadzenia.FiskalizacjaRozpoczetaEventArgs e)
        {
            Loger.Instance.ZalogujInformacje("event: fiskalizacja rozpoczęta");
        }

        private void PrzyjetoFiskalizacje(object sender, InsERT.Moria.Urzadzenia.FiskalizacjaPrzyjetaDoRealizacjiEventArgs e)
        {
            Loger.Instance.ZalogujInformacje("event: przyjęto polecenie fiskalizacji");
        }

        /// <summary>
        /// A blocked fiscalization also releases the waiter, so FiskalizujDokument returns
        /// normally, without an exception, in this case as well.
        /// </summary>
        private void FiskalizacjaZablokowana(object sender, InsERT.Moria.Urzadzenia.FiskalizacjaZablokowanaEventArgs e)
        {
            Loger.Instance.ZalogujInformacje("event: Fiskalizacja zablokowana");
            if (!_trzymajSfere)
            {
                mreFiskalizacji.Set();
            }
        }

        /// <summary>
        /// Adds stock items to an existing document, one position per distinct symbol, with the
        /// quantity equal to how often that symbol appears. For example, A, B, A adds A with 2 and
        /// B with 1. Unknown symbols are logged and skipped, and the document is then saved.
        /// </summary>
        public void DodajPozycje(Int32 idDokumentu, List<string> symboleAsortymentu, ENUMS.SymbolDokumentu symbolDokumentu)
        {
            // Logs the symbol count and the quoted list only when information logging is on.
            if (Loger.Instance.CzyInformacja) Loger.Instance.ZalogujInformacje($"Rozpoczęto dodawanie asortymentu dla dokumentu {idDokumentu}. Symboli: {symboleAsortymentu.Count()}: {Laczenie.ZlaczStringi(symboleAsortymentu, ",", "\'")}");
            Benchmark benchmark = new Benchmark();
            try
            {
                // As in fiscalization, a held handle is reused whatever _trzymajSfere says.
                if (_sfera == null)
                {
                    _sfera = PolaczBezOkna(_konfiguracja, _uzytkownik);
                }

                var asortymentyEngine = _sfera.PodajObiektTypu<InsERT.Moria.Asortymenty.IAsortymenty>();

              // The factory picks the wrapper that matches the document kind; WczytajDokument must
              // load the document before positions are added or saved.
              IDokumentDoUzupelnieniaOpakowan dokument = DokumentDoUzupelnieniaOpakowanFactory.Get(symbolDokumentu, _sfera);
                dokument.WczytajDokument(idDokumentu);

                // Distinct keeps the order in which symbols first appear, so positions are added
                // in that order.
                foreach (var symbolAsortymentu in symboleAsortymentu.Distinct().ToList())
                {

                    // Exact symbol match; the first item found is used.
                    var asortyment = asortymentyEngine.Dane.Wszystkie().FirstOrDefault(t => t.Symbol == symbolAsortymentu);

                    if (asortyment == null)
                    {
                        Loger.Instance.ZalogujWaznaInformacje("Nie znaleziono asortymentu " + symbolAsortymentu);
                    }
                    else
                    {
                        if (Loger.Instance.CzyInformacja) Loger.Instance.ZalogujInformacje($"Wczytano z subiekta towar: {asortyment.Id} - {asortyment.Symbol}");
                        // Counts over the full input list, not the distinct one, which turns
                        // repeats into quantity.
                        var ilosc = symboleAsortymentu.Count(x => x == symbolAsortymentu);

                        dokument.DodajPozycje(asortyment, ilosc);

                        if (Loger.Instance.CzyInformacja) Loger.Instance.ZalogujInformacje($"Dodano pozycje w ilości: {ilosc}");

                    }


                }

                // A failed save throws with the ERP errors in the message and the requested
                // symbols, one per line, as the description. Because that exception is a
                // KomunikatZOpisemException, the catch rethrows it as it is.
                if (dokument.Zapisz())
                {
                    if (Loger.Instance.CzyInformacja) Loger.Instance.ZalogujInformacje("Zapisano dokument");
                }
                else
                {
                    var bledy = dokument.WypiszBledy();
                    if (Loger.Instance.CzyWaznaInformacja) Loger.Instance.ZalogujWaznaInformacje($"Nie zapisano dokumentu {symbolDokumentu} {idDokumentu} - {bledy}");
                    throw new KomunikatZOpisemException($"Przyzapisywaniu opakowań do dokumentu o id {idDokumentu} wystąpiły błędy: {bledy}", Laczenie.ZlaczStringi(symboleAsortymentu, Environment.NewLine), null);
                }

                // An unkept handle is released before the timing is logged, so the measured time
                // covers the whole operation including disposal.
                if (!_trzymajSfere && _sfera != null)
                {
                    _sfera.Dispose();
                    _sfera = null;
                }



                // Logs elapsed time together with the number of requested symbols, duplicates
                // included.
                if(Loger.Instance.CzyWydajnoscMetody) Loger.Instance.ZalogujWydajnoscMetody(benchmark.Stop(), symboleAsortymentu.Count);
            }
            catch (Exception ex)
            {
                Loger.Instance.ZalogujBlad(ex);
                if (!_trzymajSfere && _sfera != null)
                {
                    _sfera.Dispose();
                    _sfera = null;
                }
                PrzechwycBledy(ex);
                throw;
            }

        }




        /// <summary>
        /// Opens its own handle with a using block, independent of _sfera and _trzymajSfere, so it
        /// neither reuses nor disturbs the shared one.
        /// </summary>
        public void PobierzSlowniki()
        {
            using (var sfera = PolaczBezOkna(_konfiguracja, _uzytkownik))
            {

                //pobieranie wybranego słownika
                var slowniki = sfera.PodajObiektTypu<InsERT.Mox.SlownikiWlasne.ISlownikiWlasne>();

                // Reads one custom dictionary by its key from the custom dictionaries of the
                // database.
                var slownik = slowniki["statusobslugidokumentu"];


            }
        }

        /// <summary>
        /// Maps property names of the PolaWlasneAdv extension of the internal issue entity to their
        /// display names. Properties without a display name are left out, and the result is empty
        /// when the extension is absent.
        /// </summary>
        private static Dictionary<string, string> UtworzSlownikNazwPolWlasnych(Uchwyt sfera)
        {
            Dictionary<string, string> slownik = new Dictionary<string, string>();

            var extensions = sfera.PodajObiektTypu<InsERT.Mox.DataExtensions.IDataExtensionMetadataStore>()
                 .GetExtensionsForEntityType(typeof(InsERT.Moria.ModelDanych.DokumentRW));

            var behaviorMetadataStore = sfera.PodajObiektTypu<InsERT.Mox.DataExtensions.IDataExtensionBehaviorMetadataStore>();


            // The extension is found by the name of its navigation property; the first match is
            // taken.
            var polewlasneDefinition = extensions.Where(p => p.NavigationPropertyFromExtendedToExtension == "PolaWlasneAdv").FirstOrDefault();

            if (polewlasneDefinition != null)
            {
                var daneBehavior = behaviorMetadataStore.GetExtensionBehavior(polewlasneDefinition);

                foreach (var pole in polewlasneDefinition.ExtensionEntityEdmOSpaceType.DeclaredMembers)
                {
                    string nazwaWyswietlana = null;
                    // Only names for which the behavior reports a display name are added.
                    if (daneBehavior.TryGetPropertyDisplayName(pole.Name, out nazwaWyswietlana))
                        slownik.Add(pole.Name, nazwaWyswietlana);
                }
            }

            return slownik;
        }

        /// <summary>
        /// Translates an exception into a user-facing one. An exact KomunikatZOpisemException is
        /// thrown again. A licence error or a database not prepared for nexo gets hints that
        /// include the PRO licence, and a message containing assemmbly gets hints about libraries
        /// and the user. Anything else returns, so the caller's own throw rethrows the original.
        /// </summary>
        public static void PrzechwycBledy(Exception exception)
        {
            // Exact type check: subclasses of KomunikatZOpisemException fall through to the
            // message checks below.
            if (exception.GetType() == typeof(KomunikatZOpisemException))
            {
                // throw exception resets the stack trace to this point; the message and hint list
                // are unchanged.
                throw exception;
            }
            else if (exception.Message.Contains("InsERT.Mox.Security.LicenceException") || exception.Message.Contains("Podana baza danych nie jest przystosowana do pracy z Nexo"))
            {
                throw new KomunikatZOpisemException("Wystąpił błąd w użyciu sfery dla Subiekta nexo:" + Environment.NewLine + exception.Message, string.Empty,
                       new List<string>()
                       {
                                            "1. Upewnij się że masz skopiowane potrzebne biblioteki.",
                                            "2. Upewnij się że podałeś prawidłowego użytkownika w ustawieniach sfery.",
                                            "3. Upewnij się że masz wpisaną licecję dla Subiekta nexo PRO"
                       }, exception);


            }
            else if (exception.Message.Contains("assemmbly"))
            {
                throw new KomunikatZOpisemException("Wystąpił błąd w użyciu sfery dla Subiekta nexo:" + Environment.NewLine + exception.Message, string.Empty, new List<string>()
                        {
                            "1. Upewnij się że masz skopiowane potrzebne biblioteki.",
                            "2. Upewnij się że podałeś prawidłowego użytkownika w ustawieniach sfery.",
                        }, exception);
            }
        }

        /// <summary>
        /// Sets a custom flag on a document and returns the ERP's result. A handle that is not kept
        /// is closed afterwards.
        /// </summary>
        public Boolean ZmienFlage(Int64 idDokumentu, FLAGI.FlagaSubiektNexo flaga)
        {
            return ZmienFlage(idDokumentu, flaga, null);
        }

        /// <summary>
        /// As above, with the flag's comment (none when empty).
        /// </summary>
        public Boolean ZmienFlage(Int64 idDokumentu, FLAGI.FlagaSubiektNexo flaga, string komentarz)
        {
            // Same lifecycle as the print operations: connect when needed, set the flag, and
            // release an unkept handle on success or in the catch.
            try
            {
                if (!_trzymajSfere || !CzyJestSfera())
                {
                    _sfera = PolaczBezOkna(_konfiguracja, _uzytkownik);
                }
                var wynik = ZmienFlage(idDokumentu, flaga, komentarz, _sfera);
                if (!_trzymajSfere)
                {
                    _sfera.Dispose();
                    _sfera = null;
                }
                return wynik;


            }
            catch (Exception ex)
            {
                Loger.Instance.ZalogujBlad(ex);
                if (!_trzymajSfere && _sfera != null)
                {
                    _sfera.Dispose();
                    _sfera = null;
                }
                PrzechwycBledy(ex);
                throw;
            }

        }


        private Boolean ZmienFlage(Int64 idDokumentu, FLAGI.FlagaSubiektNexo flaga, string komentarz, Uchwyt sfera)
        {
            // The runtime type of the found document entity, together with its id, tells the flag
            // engine which kind of document the flag applies to.
            var typDokumentu = sfera.PodajObiektTypu<InsERT.Moria.Dokumenty.Logistyka.IDokumenty>().Dane.Wszystkie().FirstOrDefault(x => x.Id == idDokumentu).GetType();

            var flagi = sfera.PodajObiektTypu<InsERT.Moria.Flagi.IFlagiWlasne>();

            // An empty or null comment calls the overload without a comment; the engine's result
            // is returned as a Boolean.
            return string.IsNullOrEmpty(komentarz)
                ? (Boolean)flagi.NadajFlage(flaga.Id, typDokumentu, idDokumentu)
                : (Boolean)flagi.NadajFlage(flaga.Id, typDokumentu, idDokumentu, komentarz);
        }
    }
}
