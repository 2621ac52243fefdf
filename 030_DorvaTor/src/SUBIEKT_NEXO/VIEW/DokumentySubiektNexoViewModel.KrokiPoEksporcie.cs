/*
 * Runs the follow-up steps after a shipment has been created for an exported document. These steps
 * are a notification, writing the waybill number into the document and its newest realizing
 * document, saving the label, sending the number to Allegro and issuing a return shipment. Each
 * step is gated by a flag in UstawieniaPoEksporcieSubiektNexo, and several also need a feature
 * switch in AdminPrefs.Instance.FunkcjeWWersjach. Most steps catch, log and display their own
 * errors, so a failure in one does not stop the next. Afterwards the source state is marked as
 * processed, and the shown list is refreshed or the single document is reloaded in place. The user
 * may then be offered to clear the scanned carrier.
 */
using DevExpress.Mvvm;
using DevExpress.Xpf.Grid;
using DorvaTor.COMMON;
using DorvaTor.Model.COMON;
using DorvaTor.Model.COMON.ABSTRAKTY;
using DorvaTor.Model.COMON.ENUMS;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.POWIADOMIENIA;
using DorvaTor.Model.SubiektNexo.DOKUMENTY;
using DorvaTor.Model.SubiektNexo.INTERFEJSY;
using DorvaTor.Model.SubiektNexo.POLA;
using DorvaTor.Model.SubiektNexo.POLA.INTERFEJSY;
using DorvaTor.Model.SubiektNexo.Sfera;
using DorvaTor.Model.SubiektNexo.USTAWIENIA;
using DorvaTor.Model.SubiektNexo.ZAPISYWANIE;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.HISTORIA;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.OPAKOWANIA;
using DorvaTor.ModelSTD.POWIADOMIENIA;
using DorvaTor.ModelSTD.POWIADOMIENIA.ENUMS;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.UZYTKOWNICY;
using DorvaTor.ModelSTD.UZYTKOWNICY.INTERFEJSY;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.SUBIEKT_NEXO.MODEL;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.View.COMMON.BLEDY;
using DorvaTor.View.COMMON.KONTROLKI;
using DorvaTor.View.PRZEWOZNIK;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using MessageBoxImage = System.Windows.MessageBoxImage;
using MessageBoxResult = System.Windows.MessageBoxResult;

namespace DorvaTor.SUBIEKT_NEXO.VIEW
{
    public partial class DokumentySubiektNexoViewModel : PanelBaseViewModel
    {
        private void WykonajKrokiPoEksporcie(DokumentSubiektNexo dokument,
            RekordHistorii nadanie,
            UstawieniaPoEksporcieSubiektNexo poEksporcie,
            Historia historia,
            SubiektNexoService subiekt,
            IMessageBoxService messageService,
            IWindowService windowService,
            DaneUzytkownika uzytkownik,
            IBazaUstawien bazaUstawien)
        {
            // Short form of the shipment record, used only to decide whether the number may go to
            // Allegro and to send it there.
            var nrlp = new RekordHistoriiSkrocony(nadanie);
            // The outer catch handles anything the inner steps do not catch themselves (for
            // example from the label or Allegro step). Such an exception skips the remaining steps
            // in this block, but the code after the catch still marks the source and refreshes the
            // list.
            try
            {
                //Przygotowanie obiektu do powiadomienia
                PrzygotujPowiadomienie(dokument, nadanie);
                // Writes the waybill number into the exported document itself, according to the
                // same options that are reused for the realizing document below.
                SprawdzZapiszNumerListu(poEksporcie, dokument, nadanie, subiekt, uzytkownik, messageService);

                // Applies the same write options to the newest document that realizes this one,
                // when that option and its feature switch are both on.
                SprawdzZapiszNumerListuWDokumencieRealizujacym(poEksporcie, dokument, nadanie, subiekt, uzytkownik,
                    messageService);


                // The label is saved only when enabled, using the label settings held in
                // poEksporcie.ZapisEtykiety.
                if (poEksporcie.CzyZapisEtykiety)
                {
                    SprawdzZapisEtykiety(nadanie, dokument, poEksporcie.ZapisEtykiety);
                }

                // Both the setting and the shipment's own eligibility must hold before the feature
                // switch is even checked.
                if (poEksporcie.WstawiajNrDoAllegroRest && nrlp.CzyMoznaWstawiacDoAllegro())
                {
                    // Without the feature switch the user gets an explicit message instead of a
                    // silent skip.
                    if (!AdminPrefs.Instance.FunkcjeWWersjach.SubiektNexoWstawianieNrLpdoAllegro)
                    {
                        messageService.Show(
                            "Wstawianie numeru listu do Allegro.pl nie jest dostępne w Twojej wersji programu",
                            "Nr LP do Allegro", MessageBoxButton.OK, MessageBoxImage.Hand);
                    }
                    else
                    {
                        WstawNumerListuDoAlegro(dokument, nrlp, poEksporcie, messageService, historia, windowService);
                    }
                }

                // The return shipment is attempted last, after all writes to the original
                // document, and applies its own setting and feature checks.
                SprawdzWystawListZwrotny(dokument, poEksporcie, messageService, historia, subiekt, bazaUstawien,
                    windowService);
            }
            catch (Exception e)
            {
                Loger.Instance.ZalogujBlad(e);
                WyswietlenieBleduService.Wyswietl(e);
            }


            // Runs outside the try, so the source is marked as processed with this shipment's ID
            // and the logged-in user's ID even when a step above failed.
            _historia.OznaczStanZrodlaJakoPrzetworzony(dokument.GetDaneZrodla(), nadanie.ID,
                AdminPrefs.Instance.GetIdZalogowanego());

            if (poEksporcie.OdswiezListeDokumentow)
            {
                // The full reload runs only if its command is currently allowed; otherwise the
                // list is left untouched.
                if (CanPobierzDokumentyExecute())
                {
                    PobierzDokumentyExecute();
                }
            }
            else
            {
                // Reloads just this document with the same custom-field and address options used
                // for importing, so its row reflects the numbers written above.
                var doc = _subiekt.PobierzDokument(dokument.ID, _parametryImportu.WyswietlajPolaWlasne,
                    _parametryImportu.WyborAdresu);
                // Attaches historical shipments so the reloaded document's state shows the new
                // waybill.
                UzupelnijNadaniamiHistorycznymi(new List<DokumentSubiektNexo> { doc });
                // Replaces the matching row at the same index to keep its position in the list.
                // The loop stops after the first match because the collection was modified. If no
                // row matches, the reloaded document is not added.
                for (int i = 0; i < WyswietloneDokumenty.Count; i++)
                {
                    var d = WyswietloneDokumenty[i];
                    if (d.ID == doc.ID)
                    {
                        WyswietloneDokumenty.Remove(d);
                        WyswietloneDokumenty.Insert(i, doc);
                        break;
                    }
                }
            }

            // Runs on both branches, so the carrier check sees the refreshed states.
            SprawdzCzyWszystkieZNosnikaMajaListy();
        }

        /// <summary>
        /// Offers to clear the scanned carrier once every displayed document has a waybill.
        /// </summary>
        private void SprawdzCzyWszystkieZNosnikaMajaListy()
        {
            // Applies only while documents are being shown for a carrier barcode.
            if (string.IsNullOrWhiteSpace(KodKreskowyNosnika))
            {
                return;
            }

            // The emptiness check matters because All on an empty sequence is true, which would
            // otherwise prompt to clear the carrier with nothing on it.
            if (WyswietloneDokumenty == null || !WyswietloneDokumenty.Any())
            {
                return;
            }

            // Refreshes shipment history on all shown documents so that Stan reflects shipments
            // just created.
            UzupelnijNadaniamiHistorycznymi(WyswietloneDokumenty.ToList());
            // A single document in any state other than WystawionyLP ends the check without
            // asking.
            if (!WyswietloneDokumenty.All(x => x.Stan == DorvaTor.Model.COMON.ENUMS.StanPobranegoDokumentu.WystawionyLP))
            {
                return;
            }

            // Only an explicit Yes clears the carrier; any other answer leaves it as is.
            if (_messageService.ShowQuestion("Wszystkie dokumenty posiadają już listy przewozowe. Czy wyczyścić nośnik?") !=
                MessageBoxResult.Yes)
            {
                return;
            }

            WyczyscNosnikExecute();
        }

        /// <summary>
        /// Writes the waybill number into the document that realizes the exported one, when enabled
        /// by setting and feature switch.
        /// </summary>
        private void SprawdzZapiszNumerListuWDokumencieRealizujacym(UstawieniaPoEksporcieSubiektNexo poEksporcie,
            DokumentSubiektNexo dokument,
            RekordHistorii nadanie, SubiektNexoService subiekt, DaneUzytkownika uzytkownik, IMessageBoxService messageService)
        {
            try
            {
                if (poEksporcie.ZapisWDokumencieKoncowym && AdminPrefs.Instance.FunkcjeWWersjach.SubiektNexoZapisNrLpWDokRealizujacym)
                {
                    // Of all realizing documents, only the one with the highest Id is used; if
                    // there are none, nothing is written.
                    var realizujace = _subiekt.PobierzDokumentyRealizujace(dokument.ID).OrderByDescending(x => x.Id).FirstOrDefault();
                    if (realizujace != null)
                    {
                        // Loads the full realizing document, because SprawdzZapiszNumerListu needs
                        // its ID, number, symbol and fields.
                        var real = subiekt.PobierzDokument(
                            realizujace.Id,
                            _parametryImportu.WyswietlajPolaWlasne,
                            _parametryImportu.WyborAdresu);
                        // Reuses the same options, so remarks, number field and advanced field
                        // writes all apply to the realizing document too; each of those writes
                        // catches its own errors.
                        SprawdzZapiszNumerListu(poEksporcie,
                            real, nadanie, subiekt, uzytkownik, messageService);
                    }
                }
            }
            catch (KomunikatZOpisemException e)
            {
                Loger.Instance.ZalogujBlad(e);
                WyswietlenieBleduService.Wyswietl(e);

            }
            catch (Exception e)
            {
                Loger.Instance.ZalogujBlad(e);
                // Any other exception is wrapped with the exported document's full number and ID,
                // so the user can tell which document failed.
                WyswietlenieBleduService.Wyswietl(new KomunikatZOpisemException(
                    $"Podczas zapisywania numeru listu do dokumentu realizującego dla dokumentu: {dokument.NumerWewnetrznyPelny} ({dokument.ID}), wystąpiły błędy: {e.Message}",
                    e));
            }
        }

        /// <summary>
        /// Runs up to four independent writes for one document. Each called method catches its own
        /// errors, so a failed remark write does not prevent the number or field writes.
        /// </summary>
        private void SprawdzZapiszNumerListu(UstawieniaPoEksporcieSubiektNexo poEksporcie,
                   DokumentSubiektNexo dokument, RekordHistorii nadanie, SubiektNexoService subiekt,
                   DaneUzytkownika uzytkownik, IMessageBoxService messageService)
        {
            if (poEksporcie.ZapiszNrLpWUwagach)
            {
                ZapiszNumerListuWUwagach(dokument, nadanie, poEksporcie,
                    subiekt);
            }

            if (poEksporcie.ZapiszNrLpJakoNumerListu)
            {
                ZapiszNumerListuWDokumencie(dokument, nadanie, subiekt);
            }

            // The advanced field settings may be null, and they are checked before Zapisuj is
            // read; both advanced variants share the same feature switch.
            if (poEksporcie.ZaawansowanyzapisWPolach != null
                && poEksporcie.ZaawansowanyzapisWPolach.Zapisuj && AdminPrefs.Instance.FunkcjeWWersjach.SubiektNexoZaawansowanyZapisWPolach)
            {
                ZaawansowanyZapisWPolach(dokument, nadanie, uzytkownik, poEksporcie.ZaawansowanyzapisWPolach, subiekt,
                    messageService);
            }

            if (poEksporcie.ZaawansowanyzapisWPolach2 != null
                && poEksporcie.ZaawansowanyzapisWPolach2.Zapisuj && AdminPrefs.Instance.FunkcjeWWersjach.SubiektNexoZaawansowanyZapisWPolach)
            {
                ZaawansowanyZapisWPolachV2(dokument, nadanie, uzytkownik, poEksporcie.ZaawansowanyzapisWPolach2, subiekt,
                    messageService);
            }
        }

        /// <summary>
        /// Decides whether to issue a return shipment for the document, and issues it.
        /// </summary>
        private void SprawdzWystawListZwrotny(DokumentSubiektNexo dokument, UstawieniaPoEksporcieSubiektNexo poEksporcie,
            IMessageBoxService messageService, Historia historia, SubiektNexoService subiekt,
            IBazaUstawien bazaUstawien, IWindowService windowService)
        {
            // Either the setting or the feature switch being off ends the method before any work.
            if (!poEksporcie.WystawListZwrotny || !AdminPrefs.Instance.FunkcjeWWersjach.SubiektNexoAutomatyczneListyZwrotne)
            {
                return;
            }

            try
            {
                // The modes are checked in order and only the first enabled one is used: all
                // documents, then a value of custom field set 1, then of set 2.
                if (poEksporcie.WystawListZwrotnyDlaWszystkichPierwotnych)
                {
                    // subiekt is passed twice: once as the service and once as the source of
                    // custom-field definitions for the exporter.
                    WystawListZwrotny(poEksporcie.WystawListZwrotnyMetoda, dokument, messageService, subiekt,
                        historia,
                        poEksporcie.WystawListZwrotnyZEdycja, bazaUstawien, windowService, subiekt);
                }
                else if (poEksporcie.WystawListZwrotnyTylkoDlaWybranychWartosciZPola)
                {
                    // Reads the configured custom field for this document's symbol; a blank value
                    // never triggers a return shipment.
                    var wartoscPola = dokument.PolaWlasne.GetWartosc(
                        poEksporcie.WystawListZwrotnyTylkoDlaWybranychWartosciZPolaPola, dokument.Symbol);
                    if (!string.IsNullOrWhiteSpace(wartoscPola)
                        && poEksporcie.WystawListZwrotnyTylkoDlaWybranychWartosciZPolaWartosci.Contains(wartoscPola))
                    {
                        WystawListZwrotny(poEksporcie.WystawListZwrotnyMetoda, dokument, messageService, subiekt,
                            historia,
                            poEksporcie.WystawListZwrotnyZEdycja, bazaUstawien, windowService, subiekt);
                    }
                }
                else if (poEksporcie.WystawListZwrotnyTylkoDlaWybranychWartosciZPola2)
                {
                    // Same filter, but read from the second custom-field collection using the
                    // second field setting.
                    var wartoscPola = dokument.PolaWlasne2.GetWartosc(
                        poEksporcie.WystawListZwrotnyTylkoDlaWybranychWartosciZPola2Pola, dokument.Symbol);
                    if (!string.IsNullOrWhiteSpace(wartoscPola)
                        && poEksporcie.WystawListZwrotnyTylkoDlaWybranychWartosciZPolaWartosci.Contains(wartoscPola))
                    {
                        WystawListZwrotny(poEksporcie.WystawListZwrotnyMetoda, dokument, messageService, subiekt,
                            historia,
                            poEksporcie.WystawListZwrotnyZEdycja, bazaUstawien, windowService, subiekt);
                    }
                }
            }
            catch (Exception e)
            {
                Loger.Instance.ZalogujBlad(e);
                WyswietlenieBleduService.Wyswietl(new KomunikatZOpisemException(
                    $"Przy wystawianiu automatycznego listu zwrotnego do dokumentu '{dokument.NumerWewnetrznyPelny}' wystąpiły błędy: {e.Message}",
                    e));
            }

        }

        /// <summary>
        /// Adds items to the document based on the packages attached to the shipment, when the
        /// setting and feature switch allow it.
        /// </summary>
        private void SprawdzZapiszOpakowaniaDoDokumentu(DokumentSubiektNexo dokument,
            KonfiguracjaPolaczeniaDoSubiektNexo setPolaczenia,
            UstawieniaPoEksporcieSubiektNexo poEksporcie,
            IMessageBoxService messageService, DaneUzytkownika uzytkownik, List<Opakowanie> zalaczoneOpakowania)
        {
            if (!poEksporcie.UzupelnijDokumentAsortymentemNaPodstawieOpakowan || !AdminPrefs.Instance.FunkcjeWWersjach.SubiektNexoZapisOpakowanDoDokumentu)
            {
                return;
            }

            // A null or empty package list ends the method quietly.
            if (zalaczoneOpakowania == null || !zalaczoneOpakowania.Any())
            {
                return;
            }

            // Only packages with a non-blank external id contribute a symbol, and duplicates are
            // kept. For example, packages with ids "A", " " and "A" give the list ["A", "A"].
            var symbole = zalaczoneOpakowania.Where(x => !string.IsNullOrWhiteSpace(x.IdZewnetrzne))
                .Select(x => x.IdZewnetrzne).ToList();
            if (!symbole.Any())
            {
                // When no package has an external id, this is logged as information only and
                // nothing is shown to the user.
                Loger.Instance.ZalogujInformacje("Brak uzupełnionych symboli zewnętrznych w załączonych opakowaniach");
                return;
            }

            UzupelnieniePozycjiOpakowaniami(setPolaczenia, dokument, uzytkownik, symbole, messageService);
        }

        /// <summary>
        /// Exports a copy of the document as a new shipment, to serve as the return shipment.
        /// </summary>
        private void WystawListZwrotny(MetodaEksportuEnum metoda, DokumentSubiektNexo dokument,
            IMessageBoxService messageService, SubiektNexoService subiekt, Historia historia,
            bool czyEdycjaPrzedEksportem, IBazaUstawien bazaUstawien, IWindowService windowService,
            ISubiektNexoDefinicjePolWlasnych polaWlasne)
        {
            // Reloads custom fields from the source first, so the copy carries the values current
            // after the writes above.
            dokument.PolaWlasne = new PolaWlasneSubiektNexo(subiekt.PobierzPola(dokument.ID, dokument.Symbol));
            // A deep clone keeps the next step from altering the original document that is still
            // shown in the list.
            var dokumentKopia = Serializacja.KlonujSerializujac(dokument);
            // Removes existing shipments from the copy, so it is exported as a fresh shipment
            // rather than one already sent.
            dokumentKopia.UsunNadania();

            var wyszukiwarka = WyszukiwarkaKontrahentowWZrodlachFactory.Get(historia);
            var eksporter = new DokumentSubiektNexoEksporter(dokumentKopia, metoda, null, null, bazaUstawien, messageService, windowService, polaWlasne);

            // czyEdycjaPrzedEksportem decides whether the user may edit the return shipment before
            // it is exported.
            _eksportService.EksportujPrzesylki(eksporter, metoda, czyEdycjaPrzedEksportem, false);
        }


        /// <summary>
        /// Builds the remark text from the shipment's method, number and export date. Flags in the
        /// settings include or omit the date, time and method. The text is then written to the
        /// document's remarks through the source.
        /// </summary>
        private static void ZapiszNumerListuWUwagach(DokumentSubiektNexo dokument,
            RekordHistorii nadanie, UstawieniaPoEksporcieSubiektNexo ustawienia, IZapisNrLpWUwagach zrodlo)
        {
            try
            {
                var nrDoWstawienia = PrzygotujWpisDoUwag.Przygotuj(nadanie.MetodaEksportu,
                    nadanie.NumerListu, nadanie.DataEksportu, ustawienia.ZapisNrDoUwagPokazDate, ustawienia.ZapisNrDoUwagPokazGodzine,
                    ustawienia.ZapisNrDoUwagPokazMetode);
                zrodlo.ZapiszNrLpWUwagach(dokument.ID,
                    dokument.NumerWewnetrznyPelny, nrDoWstawienia);
            }
            catch (Exception e)
            {
                Loger.Instance.ZalogujBlad(e);
                WyswietlenieBleduService.Wyswietl(new KomunikatZOpisemException(
                    $"Przy wstawianiu danych nadania '{nadanie.NumerListu}' do uwag dokumentu '{dokument.NumerWewnetrznyPelny}' wystąpiły błędy: {e.Message}",
                    e));
            }
        }

        /// <summary>
        /// Queues a notification for the list-preparation action, built from the exported document
        /// and its shipment. A failure here is shown but does not stop the later steps.
        /// </summary>
        private void PrzygotujPowiadomienie(DokumentSubiektNexo wyeksportowanyDokument, RekordHistorii nadanie)
        {
            try
            {
                var daneDoPowiadomien = new DaneDoPowiadomienSubiektNexo(wyeksportowanyDokument, nadanie);
                _powiadomienia.DodajNoweDlaListu(AkcjaWywolaniaPowiadomienia.PrzygotowanieListu,
                    daneDoPowiadomien, AdminPrefs.Instance.GetIdZalogowanego());
            }
            catch (Exception e)
            {
                Loger.Instance.ZalogujBlad(e);
                WyswietlenieBleduService.Wyswietl(new KomunikatZOpisemException(
                    $"Przy dodawaniu powiadomienia do listu '{nadanie.NumerListu}' dla dokumentu '{wyeksportowanyDokument.NumerWewnetrznyPelny}' wystąpiły błędy: {e.Message}",
                    e));
            }
        }


        /// <summary>
        /// Stores the waybill number in the document's own waybill number field through the source.
        /// </summary>
        private static void ZapiszNumerListuWDokumencie(DokumentSubiektNexo dokument,
            RekordHistorii nadanie, IZapisNrLp zrodlo)
        {
            try
            {
                zrodlo.ZapiszNrLp(dokument.ID, dokument.NumerWewnetrznyPelny, nadanie.NumerListu);
            }
            catch (Exception e)
            {
                Loger.Instance.ZalogujBlad(e);
                WyswietlenieBleduService.Wyswietl(new KomunikatZOpisemException(
                    $"Przy wstawianiu numeru listu '{nadanie.NumerListu}' do dokumentu '{dokument.NumerWewnetrznyPelny}' wystąpiły błędy: {e.Message}",
                    e));
            }
        }

        /// <summary>
        /// Writes shipment details into custom fields as described by the version-1 settings.
        /// </summary>
        private static void ZaawansowanyZapisWPolach(DokumentSubiektNexo dokument,
            RekordHistorii nadanie, DaneUzytkownika uzytkownik, ZapisywaneInformacjeUstawienia ustawienia,
            IZapisywanieInformacjiDoPolanexo subiekt, IMessageBoxService messageService)
        {
            try
            {
                // Collects the user, export date, method and waybill number into the state that
                // the write service reads from.
                var listDobyData = new StanPrzygotowaniaListuDoZapisu(uzytkownik, nadanie.DataEksportu,
                    nadanie.MetodaEksportu, nadanie.NumerListu);
                var zapisujaceInformacje = new ZapisywaneInformacjeService(ustawienia, subiekt);
                zapisujaceInformacje.Zapisz(dokument.ID, dokument.NumerWewnetrznyPelny, dokument.Symbol,
                    listDobyData);
                // Field-level errors are collected rather than thrown. They are shown together,
                // one per line; two failed fields give a message with two lines after the header.
                if (zapisujaceInformacje.CzyBylyBledy)
                {
                    var komunikat = Laczenie.ZlaczStringi(zapisujaceInformacje.Bledy, Environment.NewLine);
                    messageService.Show(
                        $"Podczas zapisywania do pól własnych wystąpiły błędy:{Environment.NewLine}{komunikat}",
                        "Błędy",
                        MessageBoxButton.OK, MessageBoxImage.Asterisk);
                }
            }
            catch (Exception e)
            {
                Loger.Instance.ZalogujBlad(e);
                WyswietlenieBleduService.Wyswietl(new KomunikatZOpisemException(
                    $"Przy zapisywaniu do pól własnych dokumentu '{dokument.NumerWewnetrznyPelny}' wystąpiły błędy: {e.Message}",
                    e));
            }
        }

        /// <summary>
        /// Same flow as the version-1 write, but driven by ZapisywaneInformacjeService2 and its own
        /// settings type.
        /// </summary>
        private static void ZaawansowanyZapisWPolachV2(DokumentSubiektNexo dokument,
           RekordHistorii nadanie, DaneUzytkownika uzytkownik, ZapisywaneInformacjeUstawienia2 ustawienia,
           IZapisywanieInformacjiDoPolanexo subiekt, IMessageBoxService messageService)
        {
            try
            {
                var listDobyData = new StanPrzygotowaniaListuDoZapisu(uzytkownik, nadanie.DataEksportu,
                    nadanie.MetodaEksportu, nadanie.NumerListu);
                var zapisujaceInformacje = new ZapisywaneInformacjeService2(ustawienia, subiekt);
                zapisujaceInformacje.Zapisz(dokument.ID, dokument.NumerWewnetrznyPelny, dokument.Symbol,
                    listDobyData);
                if (zapisujaceInformacje.CzyBylyBledy)
                {
                    var komunikat = Laczenie.ZlaczStringi(zapisujaceInformacje.Bledy, Environment.NewLine);
                    messageService.Show(
                        $"Podczas zapisywania do pól własnych wystąpiły błędy:{Environment.NewLine}{komunikat}",
                        "Błędy",
                        MessageBoxButton.OK, MessageBoxImage.Asterisk);
                }
            }
            catch (Exception e)
            {
                Loger.Instance.ZalogujBlad(e);
                WyswietlenieBleduService.Wyswietl(new KomunikatZOpisemException(
                    $"Podczas zapisywania danych do pól włąsnych V2 dokumentu '{dokument.NumerWewnetrznyPelny}' wystąpiły błędy: {e.Message}",
                    e));
            }
        }

        /// <summary>
        /// Adds items for the given symbols to the document through a Sfera session. It returns
        /// true on success and false after logging and showing the error.
        /// </summary>
        private static bool UzupelnieniePozycjiOpakowaniami(KonfiguracjaPolaczeniaDoSubiektNexo setPolaczenia,
            DokumentSubiektNexo dokument, DaneUzytkownika uzytkownik, List<string> symbolePozycji,
            IMessageBoxService messageService)
        {
            try
            {
                // The session is opened with the connection settings and the Sfera user stored in
                // them.
                var sfera = new SferaNexoService(setPolaczenia, setPolaczenia.UzytkownikSfery);
                sfera.DodajPozycje(dokument.ID, symbolePozycji, dokument.Symbol);
                return true;
            }
            catch (Exception e)
            {
                Loger.Instance.ZalogujBlad(e);
                WyswietlenieBleduService.Wyswietl(
                    new KomunikatZOpisemException("Przy uzupełnianiu pozycji dokumentu opakowaniami wystąpiły błędy",
                        e));
                return false;
            }
        }
    }
}
