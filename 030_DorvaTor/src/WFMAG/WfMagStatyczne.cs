/*
 * Runs a WfMag order, warehouse or sales document through an optional completion check, export to
 * a shipping list, and the writes that follow. Eksportuj is the main path. It may first run
 * KompletujDokument, then loads earlier shipments through WfMagPobierzNadania, hands the document
 * to EksportService and, when the list gets a number, calls WykonajKrokiPoEksporcie. That step
 * writes the list number and operator into the document and its linked documents, may send the
 * number to Allegro over REST, adds notifications, runs configured table inserts and marks the
 * source as processed. WyznaczenieMetodyEksportu is a separate entry point that resolves a method
 * from filters, mappings or a dialog.
 */
using DorvaTor.COMMON;
using DorvaTor.External.Allegro;
using DorvaTor.Model.ALLEGRO.INTERFEJSY;
using DorvaTor.Model.ALLEGRO.MODEL;
using DorvaTor.Model.ALLEGRO.OPERACJE;
using DorvaTor.Model.COMON;
using DorvaTor.Model.COMON.ABSTRAKTY;
using DorvaTor.Model.COMON.ENUMS;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.INTERFEJSY;
using DorvaTor.ModelSTD.ATRYBUTY;
using DorvaTor.ModelSTD.ATRYBUTY.INTERFEJSY;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.HISTORIA;
using DorvaTor.ModelSTD.HISTORIA.ZASTEPNIKI;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.POWIADOMIENIA;
using DorvaTor.ModelSTD.POWIADOMIENIA.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.View.COMMON.BLEDY;
using DorvaTor.View.COMMON.OKNA;
using DorvaTor.View.COMMON.OKNA_ZAPYTAN;
using DorvaTor.View.PRZEWOZNIK;
using DorvaTor.View.UPRAWNIENIA.INTERFEJSY;
using DorvaTor.WFMAG.ENUMS;
using DorvaTor.WFMAG.MODEL;
using DorvaTor.WFMAG.MODEL.ATRYBUTY;
using DorvaTor.WFMAG.MODEL.DOKUMENTY;
using DorvaTor.WFMAG.MODEL.KOMPLETACJA;
using DorvaTor.WFMAG.MODEL.POLA;
using DorvaTor.WFMAG.MODEL.USTAWIENIA;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace DorvaTor.WFMAG
{
    /// <summary>
    /// Stateless set of static helpers; every service, setting and history object they use is
    /// passed in by the caller, so nothing is shared between calls except the AdminPrefs singleton
    /// and the logger.
    /// </summary>
    public class WfMagStatyczne
    {
        /// <summary>
        /// Returns the action to take after completion and reports through czyAnulowanoProces
        /// whether the whole export should stop; Eksportuj returns false when that flag is set.
        /// </summary>
        public static AkcjaPoZakonczeniuKompletacji KompletujDokument(DokumentWfMag dokument, IMessageBoxService messageService, 
            IWindowService windowService, WfMagService wfmag, UstawieniaKompletacjiWfMag ustawieniaKompletacji, IHistoriaOgolna historia,
            IKontrolaUprawnieniaUzytkownikaView kontrolaUzytkownika, IHistoriaStanyHistoryczne historiaStany,  out bool czyAnulowanoProces)
        {
            czyAnulowanoProces = false;
            // The question is asked only when the last positive verification exists and is
            // finished; a null verification or a null last result skips straight to a new
            // completion run.
            if (dokument.WeryfikacjaKompletnosci?.OstatniPozytywny?.CzyZakonczona == true)
            {
                // Yes falls through to a fresh completion, No keeps the earlier result and returns
                // the configured default action, Cancel stops everything; Cancel is also the
                // default button.
                var odp = messageService.Show($"Kompletacja dla dokumentu {dokument.Numer} została już przeprowadzona w {dokument.WeryfikacjaKompletnosci.OstatniPozytywny.Data}. Czy chcesz wykonać ją jeszcze raz?",
                    "Kompletacja", MessageBoxButton.YesNoCancel, MessageBoxImage.Question, MessageBoxResult.Cancel);

                if (odp == MessageBoxResult.Cancel)
                {
                    czyAnulowanoProces = true;
                    // NieNieRob together with the cancel flag makes Eksportuj return false without
                    // exporting.
                    return AkcjaPoZakonczeniuKompletacji.NieNieRob;
                }

                if (odp == MessageBoxResult.No)
                {
                    return ustawieniaKompletacji.DomyslnaAkcjaPoKompletacji;
                }
            }

            KompletacjaWfMag kompletacja = new KompletacjaWfMag(messageService, windowService, 
                wfmag, ustawieniaKompletacji, historia, kontrolaUzytkownika, historiaStany);

            AkcjaPoZakonczeniuKompletacji akcja = kompletacja.KompletujDokument(dokument);
            // A completion that was started but not finished counts as a cancel, so the export is
            // abandoned even when a non-stop action was returned.
            czyAnulowanoProces = !kompletacja.DaneWykonanejKompletacji.CzyZakonczona;

            return akcja;
        }
        /// <summary>
        /// Splits the documents by their three WfMag sources and runs the per-source overload once
        /// for each source present; each call gets the database name read from wfMag. An empty list
        /// returns at once.
        /// </summary>
        public static void WfMagPobierzNadania(List<DokumentWfMag> dokumenty, string nazwaBazyDanych, IHistoriaStanyHistoryczne historia, WfMagService wfMag)
        {
            if (!dokumenty.Any())
                return;
            if (dokumenty.Any(x => x.Zrodlo == Zrodlo.WfMagHand) )
                WfMagPobierzNadania(dokumenty, Zrodlo.WfMagHand, wfMag.GetNazwaBazyDanych(), historia);
            if (dokumenty.Any(X => X.Zrodlo == Zrodlo.WfMagMag) )
                WfMagPobierzNadania(dokumenty, Zrodlo.WfMagMag, wfMag.GetNazwaBazyDanych(), historia);
            if (dokumenty.Any(X => X.Zrodlo == Zrodlo.WfMagZam) )
                WfMagPobierzNadania(dokumenty, Zrodlo.WfMagZam, wfMag.GetNazwaBazyDanych(), historia);
        }
        /// <summary>
        /// Picks only the documents from source pms, upcasts them to DokumentBase for the shared
        /// filling routine, and fills them with shipments already recorded in history for that
        /// source and database.
        /// </summary>
        public static void WfMagPobierzNadania(List<DokumentWfMag> dokumenty, Zrodlo pms, string nazwaBazyDanych, IHistoriaStanyHistoryczne historia)
        {
            List<DokumentBase> docs = dokumenty.Where(x => x.Zrodlo == pms).Select(x => (DokumentBase) x).ToList();
            if (!docs.Any()) return;

            UzupelnianieNadan.UzupelnijNadaniamiHistorycznymi(docs, historia, pms, nazwaBazyDanych);
        }

        /// <summary>
        /// Resolves the export method for one document according to the launch mode stored in the
        /// filters. Any mode whose guard fails, and any mapping mode with no match, ends in the
        /// final return of default(MetodaEksportuEnum).
        /// </summary>
        public static MetodaEksportuEnum WyznaczenieMetodyEksportu(string wiadomosc, DokumentWfMag dokument, FiltryAplikacji filtry,
            List<MetodaEksportu> wlaczoneMetodyEksportu, 
            List<MetodaEksportu> metodyDoWyboruRecznego, UstawieniaMapowaniaOperatoraPrzesylkiWfMag ustSterowaniaOperatorem, 
            UstawieniaMapowaniaFormyDostawyWfMag ustSterowaniaFormaDostawy, UstawieniaMapowaniaTekstuNaPrzewoznikaWfMag ustawieniaMapowaniaTekstu)
        {
            switch (filtry.WfMagWybranyRodzajUruchomienia)
            {
                case RodzajUruchomieniaEksportu.WyborZListy:
                    // Fixed method chosen in the filters; with no method selected the enum default
                    // is returned.
                    return filtry.WfMagWybranaMetodaEksportu?.Metoda ?? default;
                case RodzajUruchomieniaEksportu.WyborPrzyEksporcie:
                    return WyborMetodyPrzezUzytkownika(metodyDoWyboruRecznego, wiadomosc);
                // Operator mapping applies only to orders that carry a non-blank carrier operator
                // name; otherwise the case is skipped and the default is returned.
                case RodzajUruchomieniaEksportu.SterowanieOperatoremPrzesylki when dokument.Zrodlo == Zrodlo.WfMagZam && !string.IsNullOrWhiteSpace(dokument.NazwaOperatoraPrzesylki):
                    // Matching is exact string equality on the operator name. Example: one mapping
                    // entry for the name gives its method directly; two entries mapped to methods
                    // A and B open the dialog with only those enabled methods from
                    // wlaczoneMetodyEksportu.
                    List<MetodaEksportuEnum> metodyDlaOperatora = 
                        ustSterowaniaOperatorem.Mapowania.Where(x => x.Wartosc == dokument.NazwaOperatoraPrzesylki).ToList().Select(x => x.Metoda).ToList();
                    if (metodyDlaOperatora.Count == 1) return metodyDlaOperatora[0];
                    if (metodyDlaOperatora.Count > 1) return WyborMetodyPrzezUzytkownika(
                        wlaczoneMetodyEksportu.Where(x => metodyDlaOperatora.Contains(x.Metoda)).ToList(), wiadomosc);
                    break;
                // Delivery-form mapping needs a positive delivery form id; zero or a negative id
                // falls to the default return.
                case RodzajUruchomieniaEksportu.Mapowanie when dokument.IdFormyDostawy > 0:
                    // Same one-or-many rule as for the operator, keyed by delivery form id; no
                    // match breaks out to the default return.
                    List<MetodaEksportuEnum> metodyDlaFormy =
                        ustSterowaniaFormaDostawy.Mapowania.Where(x => x.IdFormyDostawy == dokument.IdFormyDostawy).ToList().Select(x => x.Metoda).ToList();
                    if (metodyDlaFormy.Count == 1) return metodyDlaFormy[0];
                    if (metodyDlaFormy.Count > 1) return WyborMetodyPrzezUzytkownika(
                        wlaczoneMetodyEksportu.Where(x => metodyDlaFormy.Contains(x.Metoda)).ToList(), wiadomosc);
                    break;
                // Unlike the other mapping modes, this one throws instead of returning the
                // default, both for missing configuration and for text with no mapping.
                case RodzajUruchomieniaEksportu.SterowanieUwagami:

                    //walidacja
                    if (!ustawieniaMapowaniaTekstu.SposobDostawy.CzyUzupelnione())
                        throw new KomunikatException("Nie zdefiniowano miejsca z którego pobierany ma być sposób dostawy w ustawieniach mapowania tekstowego na metodę eksportu.");
                    if (ustawieniaMapowaniaTekstu.Mapowania == null || !ustawieniaMapowaniaTekstu.Mapowania.Any())
                        throw new KomunikatException("Nie ustawiono żadnego mapowania sposobu dostawy na metodę eksportu w ustawieniach mapowania tekstowego na przewoźnika.");

                    AtrybutyWfMagService wfMagAtrybuty = new AtrybutyWfMagService();

                    // The delivery text is read from whatever document place the settings point
                    // to, such as a field or the remarks, through the attribute service.
                    string sposobDostawy = wfMagAtrybuty.GetTekst(dokument, ustawieniaMapowaniaTekstu.SposobDostawy);

                    List<MetodaEksportuEnum> metodyDlaTekstu = ustawieniaMapowaniaTekstu.Mapowania.Where(x => x.Wartosc == sposobDostawy)
                        .ToList().Select(x => x.Metoda).ToList();
                    if (metodyDlaTekstu.Count == 1) return metodyDlaTekstu.First();
                    if (metodyDlaTekstu.Count > 1) return WyborMetodyPrzezUzytkownika(
                        wlaczoneMetodyEksportu.Where(x => metodyDlaTekstu.Contains(x.Metoda)).ToList(), wiadomosc);

                    // The exception carries a help step and the current mappings serialized to
                    // JSON, so the error window can show which texts were configured.
                    throw new KomunikatZOpisemException("Nie znaleziono żadnego mapowania odpowiadającego sposobowi dostawy: '" + sposobDostawy + "'")
                        .DodajKrokPomocy("Sprawdź, czy nie brakuje mapowania dla tego tekstu w ustawieniach PP2 - WAPRO MAG - zębatka - STER. MAPOWANIE")
                        .DodajDodatkoweInformacje(SerializacjaJson.DoJson(ustawieniaMapowaniaTekstu.Mapowania), "MAPOWANIA");
            }

            return default;
        }

        /// <summary>
        /// Shows a modal choice window over the given methods; if the user closes it without a
        /// selection the enum default is returned.
        /// </summary>
        public static MetodaEksportuEnum WyborMetodyPrzezUzytkownika(List<MetodaEksportu> metody, string wiadomosc)
        {
            WybierzMetodeEksportuViewModel vm = new WybierzMetodeEksportuViewModel(metody, wiadomosc);
            WybierzMetodeEksportuView win = new WybierzMetodeEksportuView(vm);
            win.ShowDialog();

            return vm.WybranaMetodaEksportu?.Metoda ?? default;
        }

        public static bool Eksportuj(DokumentWfMag dokument, bool czyEdycjaPrzedEksportem,
            WfMagService baza, Historia historia, MetodaEksportuEnum metoda, 
            UstawieniaPoEksporcieWfMag poEksporcie, IMessageBoxService messageService, IWindowService windowService,
            IPowiadomieniaService powiadomienia, EksportService eksportService, UstawieniaMapowaniaOperatoraPrzesylkiWfMag mapowaniaOperatora,
            UstawieniaKompletacjiWfMag ustawieniaKompletacji, bool czyKompletacjaWykonana,
            IKontrolaUprawnieniaUzytkownikaView kontrolaUzytkownika, IBazaUstawienPlikowych bazaUstawienPlikowych)
        {
            // Only the document and database service are checked for null; other arguments are
            // used as given.
            if (dokument == null)
                throw new ArgumentNullException(nameof(dokument));
            if (baza == null)
                throw new ArgumentNullException(nameof(baza));

            // Completion runs before export only when it was not already done by the caller, the
            // completion settings ask for it, and the feature is enabled for this version.
            if (!czyKompletacjaWykonana && ustawieniaKompletacji.UruchamiajPrzedEksportem && AdminPrefs.Instance.FunkcjeWWersjach.WaproMagKompletacja)
            {
                // The history object is passed twice because it serves as both the general history
                // and the historical-state store; a list-form window service is used for the
                // completion windows instead of windowService.
                var akcjaPoKompletacji = KompletujDokument(dokument, messageService, WindowServiceFactory.DlaFormularzaListu(), baza, ustawieniaKompletacji, historia, kontrolaUzytkownika, historia, out bool czyAnulowano);
                if (czyAnulowano) return false;

                switch (akcjaPoKompletacji)
                {
                    case AkcjaPoZakonczeniuKompletacji.NieNieRob:
                        return false;
                    case AkcjaPoZakonczeniuKompletacji.WystawListPrzewozowy:
                        // When the returned action equals the configured default, the caller's
                        // edit flag is kept; when it was chosen explicitly and differs from the
                        // default, editing before export is turned off.
                        if (ustawieniaKompletacji.DomyslnaAkcjaPoKompletacji == AkcjaPoZakonczeniuKompletacji.WystawListPrzewozowy)
                            break;
                        czyEdycjaPrzedEksportem = false;
                        break;
                    case AkcjaPoZakonczeniuKompletacji.WystawListPrzewozowyZEdycja:
                        // An explicit choice of the edit variant forces the editing window
                        // regardless of the caller's flag.
                        czyEdycjaPrzedEksportem = true;
                        break;
                }
            }

            // Loads shipments already recorded for this one document, so the export sees earlier
            // lists for the same source document.
            WfMagPobierzNadania(new List<DokumentWfMag>{dokument}, dokument.Zrodlo, dokument.NazwaBazyDanych, historia);

            WyszukiwarkaKontrahentowWZrodlachFactory.Get(historia);

            // The document is wrapped so the generic export service can handle it. The service's
            // result is cast back to this wrapper type, so the service must return a
            // DokumentWfMagDoEksportu or a null.
            IEksportowalny przesylkaDoEksportu = new DokumentWfMagDoEksportu(dokument, windowService, historia, bazaUstawienPlikowych);
            IEksportowalny doEksportu = eksportService.EksportujPrzesylki(przesylkaDoEksportu, metoda, czyEdycjaPrzedEksportem);

            // Null means the export produced nothing, for example when it was abandoned in the
            // editing window, and no post-export steps run.
            if(doEksportu == null) return false;

            DokumentWfMag dokumen = ((DokumentWfMagDoEksportu) doEksportu).GetDokument();
            var nadanieDok = dokumen.GetNadanie();

            // Post-export steps run only for a list that received a number; for a list without a
            // number the user sees its status symbol and description and nothing is written back.
            // The method still returns true in both cases.
            if (!NieprzetworzoneNadania.CzyListBezNumeru(nadanieDok))
            {
                WykonajKrokiPoEksporcie(dokumen, nadanieDok, poEksporcie, baza, historia, messageService, 
                    powiadomienia, mapowaniaOperatora, windowService);
            }
            else
            {
                messageService.Show($"Przygotowany list otrzymał status {nadanieDok.Status.SymbolStatusu} ({nadanieDok.Status.OpisStatusu}). Nie będą wykonane akcje po eksporcie.", 
                    "Eksport", MessageBoxButton.OK, MessageBoxImage.Warning);
            }

            return true;
        }

        /// <summary>
        /// Runs the configured write-backs in a fixed order. Each helper catches and reports its
        /// own errors, so one failing step does not stop the next; anything else is caught by the
        /// outer try. The final marking of the source always runs after the try, even after errors.
        /// </summary>
        public static void WykonajKrokiPoEksporcie(DokumentWfMag dokument, RekordHistorii nadanie, UstawieniaPoEksporcieWfMag poEksporcie, 
            WfMagService baza, Historia historia, IMessageBoxService messageService,
            IPowiadomieniaService powiadomienia, UstawieniaMapowaniaOperatoraPrzesylkiWfMag mapowaniaOperatora,
            IWindowService windowService)
        {
            // Short form of the shipment record used by both Allegro branches to decide whether
            // the list may be sent there.
            RekordHistoriiSkrocony rekord = new RekordHistoriiSkrocony(nadanie);
            try
            {
                //zapisywanie do zamówienia
                if (poEksporcie.ZapisujNrListuWNrPrzesylkiZamowienia && dokument.Zrodlo == Zrodlo.WfMagZam)
                {
                    // Writes the list number into the order's own shipment number, only when the
                    // exported document itself is an order.
                    ZapiszNumerListuWZamowieniu(baza, dokument.GetReferencja(), nadanie.NumerListu);
                }

                if (poEksporcie.ZamowienieNadpiszOperatora && dokument.Zrodlo == Zrodlo.WfMagZam)
                {
                    NadpiszOperatoraWZamowieniu(baza, dokument.GetReferencja(), nadanie, mapowaniaOperatora, messageService);
                }

                //operacje na powiązanych
                if (poEksporcie.ZapisujNrListuWPolach)
                {
                    // Writes the list number into the configured extra fields of the exported
                    // document itself, before any linked documents are handled.
                    ZapiszNumerListuWPoluDodatkowym(baza, nadanie, poEksporcie.PolaDoZapisuListu, dokument.GetReferencja());
                }

                if (dokument.RodzajDokumentu == RodzajDokumentuWfMag.Zamowienie && poEksporcie.ZamowienieZapisWPowiazanych)
                {
                    // Linked documents are read again from the database for each option below.
                    // RemoveAll drops the kinds that are switched off. Example: an order linked to
                    // an invoice and a warehouse document, with only the sales option on, gets the
                    // number written into the invoice fields alone.
                    List<ReferencjaDokumentuWfMag> powiazane = baza.PobierzDokumentyPowiazaneZ(dokument.RodzajDokumentu, dokument.ID);
                    if (!poEksporcie.ZamowienieZapisWPolachHandlowego)
                        powiazane.RemoveAll(x => x.Rodzaj == RodzajDokumentuWfMag.Handlowy);
                    if (!poEksporcie.ZamowienieZapisWPolachMagazynowego)
                        powiazane.RemoveAll(x => x.Rodzaj == RodzajDokumentuWfMag.Magazynowy);

                    foreach (ReferencjaDokumentuWfMag powiazany in powiazane)
                    {
                        ZapiszNumerListuWPoluDodatkowym(baza, nadanie, poEksporcie.PolaDoZapisuListu, powiazany);
                    }
                }

                if (dokument.RodzajDokumentu == RodzajDokumentuWfMag.Magazynowy && poEksporcie.MagazynowyZapisWPowiazanych)
                {
                    List<ReferencjaDokumentuWfMag> powiazane = baza.PobierzDokumentyPowiazaneZ(dokument.RodzajDokumentu, dokument.ID);
                    if (!poEksporcie.MagazynowyZapisWPolachHandlowego)
                        powiazane.RemoveAll(x => x.Rodzaj == RodzajDokumentuWfMag.Handlowy);
                    if (!poEksporcie.MagazynowyZapisWPolachZamowienia)
                        powiazane.RemoveAll(x => x.Rodzaj == RodzajDokumentuWfMag.Zamowienie);

                    foreach (ReferencjaDokumentuWfMag powiazany in powiazane)
                    {
                        ZapiszNumerListuWPoluDodatkowym(baza, nadanie, poEksporcie.PolaDoZapisuListu, powiazany);
                    }
                }

                if (dokument.RodzajDokumentu == RodzajDokumentuWfMag.Magazynowy && poEksporcie.MagazynowyNadpiszOperatoraWZamowieniu)
                {
                    // From a warehouse document, the operator is overwritten only in linked
                    // orders; other linked kinds are ignored.
                    foreach (ReferencjaDokumentuWfMag powiazane in baza.PobierzDokumentyPowiazaneZ(dokument.RodzajDokumentu, dokument.ID).Where(x =>
                        x.Rodzaj == RodzajDokumentuWfMag.Zamowienie).ToList())
                    {
                        NadpiszOperatoraWZamowieniu(baza, powiazane, nadanie, mapowaniaOperatora, messageService);
                    }
                }

                if (dokument.RodzajDokumentu == RodzajDokumentuWfMag.Magazynowy && poEksporcie.MagazynowyZapisWPrzesylceZamowienia)
                {
                    foreach (ReferencjaDokumentuWfMag powiazane in baza.PobierzDokumentyPowiazaneZ(dokument.RodzajDokumentu, dokument.ID).Where(x =>
                        x.Rodzaj == RodzajDokumentuWfMag.Zamowienie).ToList())
                    {
                        // Each linked order gets the list number in its shipment number field, the
                        // same write as for an exported order.
                        ZapiszNumerListuWZamowieniu(baza, powiazane, nadanie.NumerListu);
                    }
                }

                if (dokument.RodzajDokumentu == RodzajDokumentuWfMag.Handlowy && poEksporcie.HandlowyZapisWPowiazanych)
                {
                    // Sales document variant: the linked warehouse documents and orders can be
                    // switched off separately before the extra fields are written.
                    List<ReferencjaDokumentuWfMag> powiazane = baza.PobierzDokumentyPowiazaneZ(dokument.RodzajDokumentu, dokument.ID);
                    if (!poEksporcie.HandlowyZapisWPolachMagazynowego)
                        powiazane.RemoveAll(x => x.Rodzaj == RodzajDokumentuWfMag.Magazynowy);
                    if (!poEksporcie.HandlowyZapisWPolachZamowienia)
                        powiazane.RemoveAll(x => x.Rodzaj == RodzajDokumentuWfMag.Zamowienie);

                    foreach (ReferencjaDokumentuWfMag powiazany in powiazane)
                    {
                        ZapiszNumerListuWPoluDodatkowym(baza, nadanie, poEksporcie.PolaDoZapisuListu, powiazany);
                    }
                }

                // Overwrites the operator in each order linked to the sales document, using the
                // same reverse mapping as for exported orders.
                if (dokument.RodzajDokumentu == RodzajDokumentuWfMag.Handlowy && poEksporcie.HandlowyNadpiszOperatoraWZamowieniu)
                {
                    foreach (ReferencjaDokumentuWfMag powiazane in baza.PobierzDokumentyPowiazaneZ(dokument.RodzajDokumentu, dokument.ID).Where(x =>
                        x.Rodzaj == RodzajDokumentuWfMag.Zamowienie).ToList())
                    {
                        NadpiszOperatoraWZamowieniu(baza, powiazane, nadanie, mapowaniaOperatora, messageService);
                    }
                }

                if (dokument.RodzajDokumentu == RodzajDokumentuWfMag.Handlowy && poEksporcie.HandlowyZapisWPrzesylceZamowienia)
                {
                    foreach (ReferencjaDokumentuWfMag powiazane in baza.PobierzDokumentyPowiazaneZ(dokument.RodzajDokumentu, dokument.ID).Where(x =>
                        x.Rodzaj == RodzajDokumentuWfMag.Zamowienie).ToList())
                    {
                        ZapiszNumerListuWZamowieniu(baza, powiazane, nadanie.NumerListu);
                    }
                }

                //wstawianie wiadomości na allegro
                if (poEksporcie.WstawiajNrLpDoAllegro && AdminPrefs.Instance.FunkcjeWWersjach.WaproMagWstawianieNrLpDoAllegro)
                {
                    // With the non-REST Allegro option on and a record that may go to Allegro,
                    // nothing is sent; the message from AllegroHelpers is logged and shown to the
                    // user as an error.
                    if (rekord.CzyMoznaWstawiacDoAllegro())
                    {
                        Exception brakWebApi = new Exception(AllegroHelpers.GetKomunikatBrakuWebApiDoWstawianiaListow());
                        Loger.Instance.ZalogujBlad(brakWebApi);
                        WyswietlenieBleduService.Wyswietl(brakWebApi);
                    }
                }

                if (poEksporcie.WstawiajNrLpDoAllegroRest && AdminPrefs.Instance.FunkcjeWWersjach.WaproMagWstawianieNrLpDoAllegro)
                {
                    // The REST variant sends the number only when the shortened record allows it;
                    // the helper itself checks the feature flag again.
                    if(rekord.CzyMoznaWstawiacDoAllegro())
                        ZapiszNumerListuWAllegroRest(dokument, rekord, poEksporcie, historia, messageService);
                }

                // Notification errors are caught here so that a failure does not skip the table
                // inserts that follow.
                try
                {
                    DaneDoPowiadomienWapro daneDoPowiadomien = new DaneDoPowiadomienWapro(dokument, nadanie);
                    // Adds notifications for the list-preparation event, attributed to the
                    // logged-in user.
                    powiadomienia.DodajNoweDlaListu(AkcjaWywolaniaPowiadomienia.PrzygotowanieListu, daneDoPowiadomien,
                        AdminPrefs.Instance.GetIdZalogowanego());
                }
                catch (Exception e)
                {
                    Loger.Instance.ZalogujBlad(e);
                    WyswietlenieBleduService.Wyswietl(e);
                }


                //dodawanie danych do wapra ZĘBATKA
                if(poEksporcie.MagazynowyWstawiajDanePaczekDoTabeli && dokument.RodzajDokumentu == RodzajDokumentuWfMag.Magazynowy && 
                    AdminPrefs.Instance.FunkcjeWWersjach.WaproMagZapisPaczekDoTabeli)
                {
                    ZapiszDaneListuDoTabeli(dokument, nadanie, poEksporcie.MagazynowyWstawiajDanePaczekDoTabeliUstawienia, historia, baza, messageService, windowService);
                }

                // Sales documents are recognised with CzyHandlowy() rather than a comparison of
                // RodzajDokumentu.
                if (poEksporcie.HandlowyWstawiajDanePaczekDoTabeli && dokument.CzyHandlowy() && 
                    AdminPrefs.Instance.FunkcjeWWersjach.WaproMagZapisPaczekDoTabeli)
                {
                    ZapiszDaneListuDoTabeli(dokument, nadanie, poEksporcie.HandlowyWstawiajDanePaczekDoTabeliUstawienia, historia, baza, messageService, windowService);
                }
            }
            catch (Exception e)
            {
                Loger.Instance.ZalogujBlad(e);
                WyswietlenieBleduService.Wyswietl(e);
            }

            // Runs outside the try, so an exception here reaches the caller of Eksportuj. Marks
            // the source state as processed for this shipment and logged-in user, even when
            // earlier steps failed.
            historia.OznaczStanZrodlaJakoPrzetworzony(dokument.GetDaneZrodla(), nadanie.ID, AdminPrefs.Instance.GetIdZalogowanego());
        }
        /// <summary>
        /// Builds insert queries from the list and its sub-packages using the substitution settings
        /// and runs them against the WfMag database; it catches its own errors.
        /// </summary>
        private static void ZapiszDaneListuDoTabeli(DokumentWfMag dokument, RekordHistorii nadanie, ZastepnikiUstawienia ustawienia,
            Historia historia, WfMagService wfmag, IMessageBoxService messageService, IWindowService windowService)
        {
            try
            {
                List<PodpaczkaHistorii> podpaczki = historia.PobierzPodpaczkiDlaListu(nadanie.ID);
                ZastepnikiListuService zast = new ZastepnikiListuService(ustawienia);

                List<string> zapytania = zast.Przygotuj(nadanie, podpaczki);
                // No queries means nothing is configured to insert, and the method returns
                // quietly.
                if (zapytania == null || !zapytania.Any())
                    return;

                int affected = wfmag.UruchomKwerendy(zapytania);
                // Only a total of zero affected rows counts as failure. Two queries that affect
                // one row between them are not reported. On failure all queries, joined by new
                // lines, go to the important-information log and an error box is shown.
                if (affected == 0)
                {
                    string blad = string.Format("Wstawienie danych paczki do tabeli nie powiodło się. Dokument: {0}. Affected: {1}. Insertów: {2}",
                        dokument.Numer, affected, zapytania.Count);
                    string wstawienia = Laczenie.ZlaczStringi(zapytania, Environment.NewLine);
                    Loger.Instance.ZalogujWaznaInformacje(blad, wstawienia);
                    messageService.ShowError(blad);
                }
            }
            catch (Exception e)
            {
                Loger.Instance.ZalogujBlad(e);
                WyswietlenieBleduService.Wyswietl(e);
            }
        }
        /// <summary>
        /// Reverse lookup of the mapping used for choosing methods: it finds the operator text
        /// mapped to the shipment's export method and saves it in the order. Exactly one entry must
        /// match. For method M mapped from operator names A and B, there are two entries and an
        /// error is reported.
        /// </summary>
        private static void NadpiszOperatoraWZamowieniu(WfMagService baza, ReferencjaDokumentuWfMag dokument, RekordHistorii nadanie, 
            UstawieniaMapowaniaOperatoraPrzesylkiWfMag mapowaniaOperatora, IMessageBoxService messageService)
        {
            try
            {
                List<MapowanieTekstuNaMetodeEnum> mapowanieTekstuNaMetodeEnums = mapowaniaOperatora.Mapowania.Where(x => x.Metoda == nadanie.MetodaEksportu).ToList();

                // Both exceptions are caught below and shown wrapped with the method and order
                // number, so nothing escapes to the caller.
                if (mapowanieTekstuNaMetodeEnums == null || !mapowanieTekstuNaMetodeEnums.Any())
                    throw new InvalidOperationException(
                        $"Dla metody {nadanie.MetodaEksportu} nie znaleziono żadnego operatora w mapowaniu. Sprawdź mapowania operatorów przesyłki.");
                if (mapowanieTekstuNaMetodeEnums.Count > 1)
                    throw new InvalidOperationException(
                        $"Dla metody {nadanie.MetodaEksportu} znaleziono kilka ({mapowanieTekstuNaMetodeEnums.Count}) operatorów. Popraw ustawienia mapowania operatorów przesyłkiaby każda metoda miała tylko jedno przypisanie");

                MapowanieTekstuNaMetodeEnum mapowanie = mapowanieTekstuNaMetodeEnums.First();
                // A false result from the database write is reported in an error box, not as an
                // exception.
                if (!baza.ZapiszOperatoraWZamowieniu(dokument.IdDokumentu, mapowanie.Wartosc))
                    messageService.ShowError($"Nie udało się zapisać operatora '" + mapowanie.Wartosc + "' w zamówieniu '" + dokument.Numer + "'", "Zapis operatora");
            }
            catch (Exception e)
            {
                Loger.Instance.ZalogujBlad(e);
                WyswietlenieBleduService.Wyswietl(new KomunikatZOpisemException(
                    $"Podczas zapisywania operatora  dla metody '{nadanie.MetodaEksportu}' w zamówieniu '{dokument.Numer}' wystąpiły błędy", e));
            }
        }

        /// <summary>
        /// Writes the list number into the extra fields set up for the target document's kind. A
        /// field applies when it is marked for all methods or is bound to the shipment's export
        /// method.
        /// </summary>
        private static void ZapiszNumerListuWPoluDodatkowym(WfMagService baza, DaneNadania nadanie, List<PoleDoZapisuListuWfMag> polaDoZapisuDlaDokumentow,
            ReferencjaDokumentuWfMag dokument)
        {
            try
            {
                // Fields are kept per document kind, so a sales document never receives fields set
                // up for orders or warehouse documents.
                List<PoleDoZapisuListuWfMag> polaDoZapisu = polaDoZapisuDlaDokumentow.Where(x => x.Pole.Dokument == dokument.Rodzaj).ToList();

                if (polaDoZapisu == null || !polaDoZapisu.Any())
                    return;

                List<PoleDoZapisuListuWfMag> doZapisu = new List<PoleDoZapisuListuWfMag>();

                List<PoleDoZapisuListuWfMag> dlaWszystkichMetod = polaDoZapisu.Where(x => x.DlaWszystkichMetod).ToList();
                if (dlaWszystkichMetod != null && dlaWszystkichMetod.Any())
                    doZapisu.AddRange(dlaWszystkichMetod);

                List<PoleDoZapisuListuWfMag> dlaMetody = polaDoZapisu.Where(x => x.Metoda == nadanie.MetodaEksportu).ToList();
                if (dlaMetody != null && dlaMetody.Any())
                    doZapisu.AddRange(dlaMetody);

                if (doZapisu == null || !doZapisu.Any())
                    return;

                // Each chosen field is written separately; an exception on one field stops the
                // remaining ones and is reported once with the list and document number.
                foreach (PoleDoZapisuListuWfMag zapisuListuWfMag in doZapisu)
                {
                    baza.ZapiszWartoscPoluDodatkowym(dokument.Rodzaj, dokument.IdDokumentu, zapisuListuWfMag.Pole.Pole, nadanie.NumerListu);
                }

            }
            catch (Exception e)
            {
                Loger.Instance.ZalogujBlad(e);
                WyswietlenieBleduService.Wyswietl(new KomunikatZOpisemException(
                    $"Przy zapisie numeru listu '{nadanie.NumerListu}' do pola własnego dokumentu {dokument.Numer} wystąpiły błędy", e));
            }
        }

        /// <summary>
        /// Wraps the order shipment-number write so that a failure is logged and shown with the
        /// list and order number instead of being thrown.
        /// </summary>
        private static void ZapiszNumerListuWZamowieniu(WfMagService wfmag, ReferencjaDokumentuWfMag dokument, string numerListu)
        {
            try
            {
                wfmag.ZapiszNumerListuWZamowieniu(dokument.IdDokumentu, numerListu);
            }
            catch (Exception e)
            {
                Loger.Instance.ZalogujBlad(e);
                WyswietlenieBleduService.Wyswietl(new KomunikatZOpisemException(
                    $"Nie udało się zapisać numeru listu przewozowego {numerListu} w zamówieniu {dokument.Numer}", e));
            }
        }

        /// <summary>
        /// Sends the list number to an Allegro transaction over REST, once a seller id and a
        /// transaction number are known. All errors are caught and shown, and the run time is
        /// logged at the end.
        /// </summary>
        private static void ZapiszNumerListuWAllegroRest(DokumentWfMag dokument, RekordHistoriiSkrocony nadanie,
            UstawieniaPoEksporcieWfMag poEksporcie, IHistoriaOgolna histoira, IMessageBoxService messageService)
        {
            Benchmark benchmark = new Benchmark();
            // When the feature is off it returns at once, and no timing is logged.
            if (!AdminPrefs.Instance.FunkcjeWWersjach.WaproMagWstawianieNrLpDoAllegro) return;

            try
            {
                long id = 0;
                string numerTransakcji = string.Empty;

                //pobieranie id użytkownika allegro
                if (poEksporcie.UzywajStalegoIdSprzedajacegoRest)
                {
                    // A fixed seller id in the settings takes precedence over reading it from the
                    // remarks.
                    id = poEksporcie.StaleIdSprzedajacegoRest;
                }
                else if (poEksporcie.IdSprzedajacegoRestZUwag)
                {
                    // Only the first regex match is used, and its whole matched text must parse as
                    // a long. Example: an expression matching digits in remarks containing 12345
                    // gives id 12345. If the text does not parse, an error box is shown and id
                    // stays 0, so nothing is sent. Null remarks make Regex.Match throw, which the
                    // catch below handles.
                    var match = System.Text.RegularExpressions.Regex.Match(dokument.Uwagi, poEksporcie.IdSprzedajacegoRestZUwagWyrazenie);

                    if (match.Success)
                    {
                        long r = 0;
                        if (long.TryParse(match.Value, out r))
                        {
                            id = r;
                        }
                        else
                        {
                            messageService.Show("Nie udało się skonwertować wartości z uwag: " + match.Value + " jako id sprzedającego w serwisie Allegro.pl",
                                "Nr lp do Allegro", MessageBoxButton.OK, MessageBoxImage.Error);
                        }
                    }
                }

                //pobieranie numeru transakcji z allegro
                if (poEksporcie.IdTransakcjiRestZNrZamowieniaKlienta && !string.IsNullOrWhiteSpace(dokument.NumerTransakcji))
                {
                    numerTransakcji = dokument.NumerTransakcji;
                }
                else if (poEksporcie.IdTransakcjiRestZUwag)
                {
                    var match = System.Text.RegularExpressions.Regex.Match(dokument.Uwagi, poEksporcie.IdTransakcjiRestZUwagWyrazenie);
                    if (match.Success)
                    {
                        numerTransakcji = match.Value;
                    }
                }

                // If either value is missing, for example id 0 or no match in the remarks, the
                // method ends silently with no message.
                if (id > 0 && !string.IsNullOrEmpty(numerTransakcji))
                {
                    // One HistoriaAllegro instance supplies account management, token storage and
                    // the log of sent lists, each through its own interface.
                    HistoriaAllegro hist = new HistoriaAllegro(histoira);
                    IHIstoriaAllegroZarzadzanieKontami zar = hist;
                    IHisotoriaAllegroZapiszToken zap = hist;
                    IHistoriaAllegroZapiszLogPrzekazanaListu przekazanaListu = hist;
                    IApiDodajPrzesylkiDoTransakcjiRest api = new ApiDodajPrzesylkiDoTransakcjiRest(zap);
                    
                    // An empty Id in the result is treated as failure and reported to the user in
                    // an error box.
                    if (string.IsNullOrEmpty(ModulAllegroRest.DodajNrLpDoTransakcjiAllegroSprzedawcy(numerTransakcji, id.ToString(), new ListDoWstawienia(nadanie), zar, przekazanaListu, api).Id))
                        messageService.Show("Przy dodawaniu numeru listu do transakcji w serwisie Allegro.pl wystąpiły błędy", 
                            "Numer LP do Allegro", MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }
            catch (Exception e)
            {
                Loger.Instance.ZalogujBlad(e);
                WyswietlenieBleduService.Wyswietl(e);
            }

            Loger.Instance.ZalogujWydajnoscMetody(benchmark.Stop());
        }
    }
}
