/*
 * After a Sello package is exported to a carrier, this code runs the follow-up steps that carry
 * the shipment number outward and then marks the package's source as processed.
 * WykonajKrokiPoEksporcie drives the order: write the number into Sello, optionally into the
 * Allegro transaction, queue notifications, store the dispatch date, write the number into Subiekt
 * GT and Subiekt nexo documents, then open and print the Subiekt documents. Most steps have their
 * own try/catch, so a failing step logs and reports its error without stopping the later ones.
 * Settings from _ustawieniaEksportu, _set and AdminPrefs feature flags decide which steps run.
 * Separately, WyznaczenieMetodyEksportu picks an export method from the launch mode, and
 * WydrukListowPrzewozowych prints Poczta Polska labels for a batch of shipments.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using DevExpress.Xpf.Core;
using DorvaTor.External.Allegro;
using DorvaTor.Model.COMON;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.SELLO.MODEL;
using DorvaTor.ModelSTD.OPAKOWANIA.INTERFEJSY;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.View.COMMON.BLEDY;
using DorvaTor.View.COMMON.OKNA_ZAPYTAN;
using DorvaTor.View.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.Model.COMON.ENUMS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.HISTORIA;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.POWIADOMIENIA;
using DorvaTor.ModelSTD.POWIADOMIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.SELLO.VIEW
{
    public partial class PaczkiSelloViewModel : PanelBaseViewModel
    {
        /// <summary>
        /// Metoda odpowiedzialna za wykonwyanie kroków po eksporcie (ustawienie numeru nadawczego itp)
        /// </summary>
        private void WykonajKrokiPoEksporcie(RekordPaczkiSello paczka, RekordHistorii nadanie)
        {
            // The shortened record is built before the try block, so an exception from its
            // constructor goes to the caller and none of the steps below run, including marking
            // the source as processed.
            var nadanieSkrocone =
                new RekordHistoriiSkrocony(nadanie);
            try
            {
                MetodaEksportuEnum metodaEksportu = nadanie.MetodaEksportu;
                // Looks up the description of the method the shipment was exported with; its flags
                // decide whether there is a shipment number to pass on.
                var metoda = MetodyEksportu.Instance.GetMetoda(metodaEksportu);
                
                // When the export method returns no shipment number, both the Sello number step
                // and the Allegro step are skipped, but notifications, the date and the Subiekt
                // steps below still run.
                if (!metoda.CzyNieZwracaNumeruListu)
                {
                    #region Wstawieni enumeru nadawczego
                    // Writes the number into the Sello package; this call catches its own errors,
                    // so a failure here does not stop the Allegro step.
                    SprawdzWsawNumerNadawczy(paczka, nadanie);
                    #endregion

                    #region Wstawienie numeru listu w transakcji allegro
                    // All five conditions must hold: the version feature flag, the user's setting,
                    // non-blank Allegro form and user ids on the package, and the shortened
                    // record's own check.
                    if (AdminPrefs.Instance.FunkcjeWWersjach.SelloZapisNumeruListuDoAllegro
                        && _ustawieniaEksportu.ZapiszNumerListuWAllegro
                        && !string.IsNullOrWhiteSpace(paczka.IdFormularzaAllegro)
                        && !string.IsNullOrWhiteSpace(paczka.IdUzytkownikaAllegro)
                        && nadanieSkrocone.CzyMoznaWstawiacDoAllegro()
                        )
                    {
                        // The last argument passes on the setting that decides whether Allegro's
                        // messages about a number that was not inserted are ignored.
                        WstawNumerListuDoTransakcjiAllegroRest(paczka, nadanieSkrocone,
                            _messageService, _historia, _sello, _ustawieniaEksportu.IgnorujKomunikatyZAllegroONieWstawieniuNumeruListu);
                    }
                    #endregion
                }
                var paczkaDoPowiadomien = new DaneDoPowiadomienSello(paczka, nadanie);
                #region Wysłanie powiadomienia

                try
                {
                    // A notification failure is logged and shown to the user, then processing
                    // continues with the dispatch date.
                    _powiadomienia.DodajNoweDlaListu(AkcjaWywolaniaPowiadomienia.PrzygotowanieListu, paczkaDoPowiadomien, AdminPrefs.Instance.GetIdZalogowanego());
                }
                catch (Exception e)
                {
                    Loger.Instance.ZalogujBlad(e);
                    WyswietlenieBleduService.Wyswietl(e);
                }
                #endregion


                #region Odczytanie daty nadania
                // Runs regardless of whether a shipment number exists, because it only needs the
                // package ID.
                SprawdzZapisanieDatyNadania(paczka);
                #endregion

                #region Zapis numeru listu do uwag dokumentu Subiekta GT

                // Covers both the Subiekt GT final document and the Subiekt GT order, each in its
                // own try block.
                SprawdzWstawNumerListuDoUwagDokumentuSubiektGt(paczka, nadanie);

                #endregion

                #region zapis numeru listu do Subiekta Nexo

                // Covers both the nexo order and the nexo final document; each is also gated by a
                // version feature flag.
                SprawdzWstawNumerListuDoSubiektaNexo(paczka, nadanie);

                #endregion

                #region Otworzenie dokumentów z Subiekta GT
                // Opening comes before printing, so a user who has both enabled sees the document
                // before the print steps start.
                SprawdzOtwarcieDokumentyZSubiekta(paczka);
                #endregion

                #region Wydruk dokumentow z Subiekta GT
                SprawdzWydrukDokumentyZSubiekta(paczka);
                #endregion


            }
            catch (Exception e)
            {
                // This outer catch only logs and shows nothing to the user; it catches what the
                // inner steps do not, such as a failed method lookup.
                Loger.Instance.ZalogujBlad(e);
            }

            // Sits outside the try block, so the source is marked as processed even when some
            // post-export steps failed, as long as nothing above threw past the catch.
            _historia.OznaczStanZrodlaJakoPrzetworzony(paczka.GetDaneZrodla(), nadanie.ID, AdminPrefs.Instance.GetIdZalogowanego());

        }



        #region Zapisywanie daty nadania

        /// <summary>
        /// Stores the dispatch date on the Sello package when the setting is on; errors are only
        /// logged.
        /// </summary>
        private void SprawdzZapisanieDatyNadania(RekordPaczkiSello paczka)
        {
            try
            {
                if (_ustawieniaEksportu.ZapisujDateNadaniaDoSello)
                {
                    // Only the package ID is passed; the date value itself is determined inside
                    // _sello.
                    _sello.ZapiszDateNadania(paczka.ID);
                }
            }
            catch (Exception e)
            {
                Loger.Instance.ZalogujBlad(e);
                var ex = new KomunikatZOpisemException("Przy wstawianiu daty nadania do paczki " + paczka.SymbolPaczki + " wystąpiły błędy", e);

            }
        }


        #endregion

        #region Wydruk dokumentow z subiekta Gt i Nexo
        /// <summary>
        /// Four independent settings each trigger their own print path, so enabling several prints
        /// the same final document several times. Every path needs a non-blank receipt number and
        /// otherwise shows an information message instead.
        /// </summary>
        private void SprawdzWydrukDokumentyZSubiekta(RekordPaczkiSello paczka)
        {
            try
            {
                // This path and the third one both call DrukujDokumentySubiektaWNowejInstancji;
                // they differ only in the boolean passed (true here, false there).
                if (_ustawieniaEksportu.DrukujDokumentKoncowySubiektaPoEksporcie)
                {
                    if (!string.IsNullOrWhiteSpace(paczka.NumerParagonu))
                    {
                        DrukujDokumentySubiektaWNowejInstancji(paczka.IdParagonu, paczka.NumerParagonu, true);
                    }
                    else
                    {
                        _messageService.Show("Dla paczki o symbolu " + paczka.SymbolPaczki + " nie można wydrukować dokumentu - brak numeru", "Wydruk dokumentów", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    }
                }

                if (_ustawieniaEksportu.DrukujDokumentKoncowySubiektaBezUruchamianiaPoEksporcie)
                {
                    if (!string.IsNullOrWhiteSpace(paczka.NumerParagonu))
                    {
                        // The extra setting passed here is the flag whose name refers to searching
                        // for FSD when printing without launching Subiekt.
                        DrukujDokumentySubiektaBezUruchamiania(paczka.IdParagonu, paczka.NumerParagonu, true, _ustawieniaEksportu.DrukujDokumentKoncowySubiektaBezUruchamianiaPoEksporcieSzukajFsd);
                    }
                    else
                    {
                        _messageService.Show("Dla paczki o symbolu " + paczka.SymbolPaczki + " nie można wydrukować dokumentu - brak numeru", "Wydruk dokumentów", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    }
                }

                // Unlike the other print paths, this one also requires a version feature flag
                // besides the user's setting.
                if (_ustawieniaEksportu.DrukujDokumentWNowejInstancjiBezWyswieetlanaOkna
                    && AdminPrefs.Instance.FunkcjeWWersjach.SelloDrukujDokumentWNowejInstancjiBezWyswieetlanaOkna)
                {
                    if (!string.IsNullOrWhiteSpace(paczka.NumerParagonu))
                    {
                        DrukujDokumentySubiektaWNowejInstancji(paczka.IdParagonu, paczka.NumerParagonu, false);
                    }
                    else
                    {
                        _messageService.Show("Dla paczki o symbolu " + paczka.SymbolPaczki + " nie można wydrukować dokumentu - brak numeru", "Wydruk dokumentów",
                            MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    }
                }

                if (_ustawieniaEksportu.DrukujDokumentKoncowySubiektaNaDrukarcePoEksporcie)
                {
                    if (!string.IsNullOrWhiteSpace(paczka.NumerParagonu))
                    {
                        // Prints to the printer named in the export settings.
                        DrukujDokumentySubiektaDoPliku(paczka.IdParagonu, paczka.NumerParagonu, _ustawieniaEksportu.NazwaDrukarkiDokumentuKoncowego);
                    }
                    else
                    {
                        _messageService.Show("Dla paczki o symbolu " + paczka.SymbolPaczki + " nie można wydrukować dokumentu - brak numeru", "Wydruk dokumentów", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    }
                }
            }
            catch (Exception e)
            {
                Loger.Instance.ZalogujBlad(e);
                var ex = new KomunikatZOpisemException("Podczas wydruku dokumentu końcowego z Subiekta GT '" + paczka.NumerParagonu + "' do paczki " + paczka.SymbolPaczki + " wystąpiły błędy", e);
                WyswietlenieBleduService.Wyswietl(e);
            }
        }
        /// <summary>
        /// The missing-number check sits outside the try block: with a blank receipt number the
        /// user gets a message and the method returns before any open attempt.
        /// </summary>
        private void SprawdzOtwarcieDokumentyZSubiekta(RekordPaczkiSello paczka)
        {
            if (_ustawieniaEksportu.OtworzDokumentKoncowySubiektaPoEksporcie)
            {
                if (string.IsNullOrWhiteSpace(paczka.NumerParagonu))
                {
                    _messageService.Show("Nie można otworzyć dokumentu końcowego (brak numeru dokumentu( dla paczki o symbolu: " + paczka.SymbolPaczki, "Otwieranie", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }

                try
                {
                    OtworzDokumentySubiekta(paczka.IdParagonu, paczka.NumerParagonu);
                }
                catch (Exception e)
                {
                    Loger.Instance.ZalogujBlad(e);
                    WyswietlenieBleduService.Wyswietl(new KomunikatZOpisemException("Przy otwieraniu dokumentu Subiekta GT '" + paczka.NumerParagonu + "' do paczki " + paczka.SymbolPaczki + " wystąpiły błędy", e));
                }
            }
        }

        #endregion

        #region Wyznaczanie spośobu eksportu

        /// <summary>
        /// Metoda wyznaczająca metodę eksportu
        /// </summary>
        private MetodaEksportuEnum WyznaczenieMetodyEksportu(string wiadomosc,
            string dostawca, string sposobDostawy)
        {
            // The launch mode chosen in the application filters decides how the method is picked.
            // It may be preselected, chosen in a dialog, mapped from the delivery method, or
            // unsupported. Any mode not handled here falls through to Brak.
            if (FiltryAplikacji.SelloWybranyRodzajUruchomienia ==
                 RodzajUruchomieniaEksportu.WyborZListy)
            {
                // With no method preselected in the list, Brak is returned rather than an
                // exception.
                return FiltryAplikacji.SelloWybranaMetodaEksportu?.Metoda ?? MetodaEksportuEnum.Brak;
            }
            else if (FiltryAplikacji.SelloWybranyRodzajUruchomienia ==
                 RodzajUruchomieniaEksportu.WyborPrzyEksporcie)
            {
                // The dialog offers every available method and shows the caller's message. Closing
                // it without a choice leaves WybranaMetodaEksportu null, which becomes Brak.
                var viewModel = new WybierzMetodeEksportuViewModel(DostepneMetodyEksportu.ToList(), wiadomosc);
                var okno = new WybierzMetodeEksportuView(viewModel);
                okno.ShowDialog();
                if (viewModel.WybranaMetodaEksportu == null)
                {
                    return MetodaEksportuEnum.Brak;
                }
                else
                {
                    return viewModel.WybranaMetodaEksportu.Metoda;
                }
            }
            else if (FiltryAplikacji.SelloWybranyRodzajUruchomienia ==
                 RodzajUruchomieniaEksportu.Mapowanie)
            {
                // Having no mappings configured at all is treated as an error and throws; having
                // mappings that just do not match this package returns Brak instead.
                if (_set.MapowaniaSpDostawy != null &&
                    _set.MapowaniaSpDostawy.Any())
                {
                    // Matching needs both the supplier and the delivery method to be equal, and
                    // the comparison is exact and case-sensitive. For example, supplier "A" with
                    // delivery "Kurier" matches only mappings stored with exactly those two
                    // strings.
                    var mapowaniaSposobowDostawy = _set.MapowaniaSpDostawy
                        .Where(x =>
                            x.Dostawca == dostawca &&
                            x.SposobDostawy == sposobDostawy
                        ).ToList();

                    // One matching mapping is used directly, with no dialog. For example, a single
                    // mapping of this supplier and delivery method to a courier method returns
                    // that method immediately.
                    if (mapowaniaSposobowDostawy.Count == 1)
                    {
                        return mapowaniaSposobowDostawy[0].Metoda;
                    }
                    else if (mapowaniaSposobowDostawy.Count > 1)
                    {
                        var metody = mapowaniaSposobowDostawy
                            .Select(x => x.Metoda).ToList();
                        // Several matching mappings open the same dialog, but the list is narrowed
                        // to only the mapped methods. For example, two mappings give a choice of
                        // two methods, and cancelling still yields Brak.
                        var viewModel = new WybierzMetodeEksportuViewModel(MetodyEksportu.Instance.Metody.Where(x => metody.Contains(x.Metoda)).ToList(), wiadomosc);
                        var okno = new WybierzMetodeEksportuView(viewModel);
                        okno.ShowDialog();
                        if (viewModel.WybranaMetodaEksportu == null)
                        {
                            return MetodaEksportuEnum.Brak;
                        }
                        else
                        {
                            return viewModel.WybranaMetodaEksportu.Metoda;
                        }
                    }
                    else
                    {
                        return MetodaEksportuEnum.Brak;
                    }
                }
                else
                {
                    throw new InvalidOperationException("Uzupełnij mapownia sposobów wysyłki na metody eksportu");
                }
            }
            else if (FiltryAplikacji.SelloWybranyRodzajUruchomienia ==
                     RodzajUruchomieniaEksportu.SterowaniePolamiWlasnymi)
            {
                // This launch mode throws, so callers in this module must not offer it.
                throw new InvalidOperationException("Brak obłsugi sterowania eksportem w tym module");
            }
            return MetodaEksportuEnum.Brak;
        }
        #endregion

        #region Wydruk listów przewozowych Poczty Polskiej
        
        /// <summary>
        /// Metoda wydruku - obsługa dla wielu wydruków
        /// </summary>
        private void WydrukListowPrzewozowych(List<RekordHistorii> nadania)
        {
            if (nadania == null && nadania.Count == 0)
            {
                throw new KomunikatException();
            }

            // Only shipments exported through Poczta Polska's Elektroniczny Nadawca are printed. All
            // others are passed over silently.
            foreach (var nadanie in nadania)
            {
                //Wydruk listów z poczty Polskiej
                if (MetodyEksportu.Instance.GetMetoda(nadanie.MetodaEksportu)?.Interfejs == DorvaTor.ModelSTD.COMON.ENUMS.InterfejsPrzewoznika.ElektronicznyNadawca)
                {
                    // The Poczta Polska shipment record is fetched by the history entry's ID, and
                    // its GuidKonta selects the account below.
                    RekordListuPoczty paczkaPoczty = _historia.GetPrzesylkePoczty(nadanie.ID);
                    // For each such shipment, the account is looked up by GUID among the Poczta
                    // Polska accounts of the current profile. A fresh export service is built just
                    // for reprinting from the buffer, with null for the dependencies that printing
                    // does not use.
                    new ElektronicznyNadawcaEksportService(
                        _historia.PobierzUstawienieAktualnegoProfilu<KontaPocztyPolskiej>(RodzajUstawienia.PocztaPolskaKonta)
                        .GetKonto(paczkaPoczty.GuidKonta), 
                        null, _windowService, _messageService, _wyszukiwarkaKontrahentow,
                        _historia, null).DrukujListZBufora(paczkaPoczty);
                }
            }
        }

        #endregion


        #region Wstawienie numeru nadawczego
        /// <summary>
        /// Writes the shipment number into the Sello package. A result of 0 from either _sello
        /// insert call means nothing was written, and the user is warned. Every failure is logged
        /// and shown, and never rethrown.
        /// </summary>
        private void SprawdzWsawNumerNadawczy(RekordPaczkiSello paczka, RekordHistorii nadanie)
        {
             try
            {
                // Both a history record and a non-blank shipment number are needed; otherwise the
                // reason is built, logged and shown in the else branch.
                if (nadanie != null &&
                    !string.IsNullOrWhiteSpace(nadanie.NumerListu))
                {
                    // The plain setting takes precedence: when it is on, the status-changing
                    // variant is never used, even if its setting is also on.
                    if (_set.ZapisujNumerNadawczy)
                    {
                        if (_sello.WstawNumerPaczki(paczka.ID, paczka.SymbolPaczki, nadanie.NumerListu, _set.NadpisujNumerNadawczy) == 0)
                        {
                            this._messageService.Show("Nie wprowadzono numeru nadawczego " + nadanie.NumerListu + " do paczki " + paczka.GetNumerPms(), "Zapisywanie numeru nadawczego",
                                MessageBoxButton.OK, MessageBoxImage.Warning);
                        }
                    }
                    else if (_set.ZapisujNumerNadawczyZeZmianaStatusu)
                    {
                        // Even with the status-changing setting on, the status variant is used
                        // only for packages with an Allegro form ID; other packages get the plain
                        // insert.
                        int czyCosByloWstawione = 0;
                        if (!string.IsNullOrWhiteSpace(paczka.IdFormularzaAllegro))
                        {
                            czyCosByloWstawione =
                                _sello.WstawNumerPaczkiZeStatusem(paczka.ID, paczka.SymbolPaczki, nadanie.NumerListu,
                                    _set.NadpisujNumerNadawczy);
                        }
                        else
                        {
                            czyCosByloWstawione = _sello.WstawNumerPaczki(paczka.ID, paczka.SymbolPaczki, nadanie.NumerListu, _set.NadpisujNumerNadawczy);
                        }

                        if (czyCosByloWstawione == 0)
                        {
                            this._messageService.Show("Nie wprowadzono numeru nadawczego " + nadanie.NumerListu +
                                                      " do paczki " + paczka.GetNumerPms(),
                                "Zapisywanie numeru nadawczego",
                                MessageBoxButton.OK, MessageBoxImage.Warning);
                        }
                    }

                }
                else
                {
                    // The reason text is used in three places: it is logged, logged again together
                    // with the serialised history record, and shown in a warning.
                    StringBuilder powod = new StringBuilder();
                    powod.AppendLine("Dla paczki o symbolu " + paczka.GetNumerPms() + " (id: " + paczka.GetIdPms() + ")");
                    powod.AppendLine("Nie zostanie wstawiony numer nadania z przczyny:");
                    if (nadanie == null)
                    {
                        powod.AppendLine("Braku zdefiniowanego nadania");
                    }
                    else if (nadanie != null && string.IsNullOrWhiteSpace(nadanie.NumerListu))
                    {
                        powod.AppendLine("Braku przypisanegon numeru przesyłki");

                    }
                    else
                    {
                        powod.AppendLine("Nieznana przyczyna.");
                    }
                    Loger.Instance.ZalogujWaznaInformacje(powod.ToString());
                    Loger.Instance.ZalogujWaznaInformacje(Serializacja.SerializeObjectToString(nadanie));

                    this._messageService.Show(powod.ToString(), "Zapisywanie numeru nadawczego",
                        MessageBoxButton.OK, MessageBoxImage.Warning);
                }
            }
            catch (Exception e)
            {
                Loger.Instance.ZalogujBlad(e);

                WyswietlenieBleduService.Wyswietl(new KomunikatZOpisemException("Przy zapisywaniu numeru listu do paczki: " + paczka.SymbolPaczki + " wystąpiły błędy", e));
            }
        }

        #endregion

        #region Wstawienie lub dodanie numeru listu do dokumentu Subiekta GT
        /// <summary>
        /// Handles the Subiekt GT final document and the Subiekt GT order in two separate try
        /// blocks, so a failure on one does not prevent the other. Each needs its own setting and a
        /// non-blank document number.
        /// </summary>
        private void SprawdzWstawNumerListuDoUwagDokumentuSubiektGt(RekordPaczkiSello paczka, RekordHistorii nadanie)
        {
            try
            {
                // When the receipt number is blank this block silently does nothing; the warning
                // below appears only when the document exists but there is no shipment number.
                if (_ustawieniaEksportu.ZapisujNumerNadawczyWSubiekcieGt && !string.IsNullOrWhiteSpace(paczka.NumerParagonu))
                {
                    if (nadanie != null &&
                        !string.IsNullOrWhiteSpace(nadanie.NumerListu))
                    {
                        WstawNumerListuDoUwagDokumentuSubiektGt(paczka.IdParagonu, paczka.NumerParagonu, nadanie.NumerListu);
                    }
                    else
                    {
                        this._messageService.Show(
                            "Nie udało się zapisać numeru listu dla dokumentu " + paczka.NumerParagonu,
                            "Zapisywanie numeru nadawczego",
                            MessageBoxButton.OK, MessageBoxImage.Warning);
                    }
                }
            }
            catch (Exception e)
            {
                Loger.Instance.ZalogujBlad(e);
                var ex = new KomunikatZOpisemException("Przy wstawianiu numeru listu '" + nadanie.NumerListu + "' do dokumentu końcowego Subiekta GT '" + paczka.NumerParagonu + "' do paczki " + paczka.SymbolPaczki + " wystąpiły błędy.", e);

                WyswietlenieBleduService.Wyswietl((ex));
            }
            // The order step runs even if the final-document step above threw.
            try
            {
                if (_ustawieniaEksportu.ZapisujNumerNadawczyWZamowieniuSubiekcieGt && !string.IsNullOrWhiteSpace(paczka.NumerZamowienia))
                {
                    if (nadanie != null &&
                        !string.IsNullOrWhiteSpace(nadanie.NumerListu))
                    {
                        WstawNumerListuDoUwagDokumentuSubiektGt(paczka.IdZamowienia, paczka.NumerZamowienia, nadanie.NumerListu);
                    }
                    else
                    {
                        this._messageService.Show(
                            "Nie udało się zapisać numeru listu dla dokumentu " + paczka.NumerZamowienia,
                            "Zapisywanie numeru nadawczego",
                            MessageBoxButton.OK, MessageBoxImage.Warning);
                    }
                }
            }
            catch (Exception e)
            {
                Loger.Instance.ZalogujBlad(e);
                var ex = new KomunikatZOpisemException("Przy wstawianiu numeru listu '" + nadanie.NumerListu + "' do dokumentu wstępnego Subiekta GT '" + paczka.NumerZamowienia + "' do paczki " + paczka.SymbolPaczki + " wystąpiły błędy.", e);

                WyswietlenieBleduService.Wyswietl((ex));
            }
        }

        /// <summary>
        /// Opens a Sphere session for Subiekt GT from the stored database configuration and writes
        /// the shipment number into the given document's remarks.
        /// </summary>
        private static void WstawNumerListuDoUwagDokumentuSubiektGt(long idDokumentu, string numerDokumentu,
            string numerListu)
        {
            var konfiguracja = DorvaTor.SUBIEKT_GT.INTERFEJSY.KonfiguracjaBazySubiektGT.Odczytaj();
            // With an incomplete database configuration, nothing is written and a dialog asks the
            // user to configure the connection. No exception is thrown, so the caller's catch does
            // not fire.
            if (konfiguracja.WeryfikujWypelnienei())
            {
                var baza = new DorvaTor.SUBIEKT_GT.BazaSybiektGT(konfiguracja);
                // When no Subiekt GT settings or no Sphere section are stored, a default
                // UstawieniaSfery is used for the user and password.
                var ustawieniaSfery = DorvaTor.SUBIEKT_GT.INTERFEJSY.UstawieniaSubiektGT.Odczytaj()?.Sfera ?? new DorvaTor.SUBIEKT_GT.INTERFEJSY.UstawieniaSfery();
                var sfera = new DorvaTor.SUBIEKT_GT.SFERA.SferaGtService(baza, ustawieniaSfery.Uzytkownik, ustawieniaSfery.Haslo2);
                // The number is passed with a leading space, which keeps it apart from any text
                // already in the remarks when it is added to them.
                sfera.ZapisTekstWUwagach(idDokumentu, numerDokumentu, " " + numerListu);

            }
            else
            {
                DXMessageBox.Show( "Przed uruchomieniem funkcji skonfiguruj połączenie do Subiekt GT w zakłądce SUBIEKT GT", "Wydruk",
                   MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }

        #endregion


        #region Wstawienie numeru listu do zamówienia Subiekta Nexo

        /// <summary>
        /// Mirrors the Subiekt GT step for nexo: the order and the final document are handled in
        /// separate try blocks. Each needs the user's setting, a version feature flag and a
        /// non-blank document number.
        /// </summary>
        private void SprawdzWstawNumerListuDoSubiektaNexo(RekordPaczkiSello paczka, RekordHistorii nadanie)
        {
            try
            {
                if (_ustawieniaEksportu.ZapisNumeruListuWZamowieniuSubiektaNexo
                    && AdminPrefs.Instance.FunkcjeWWersjach.SelloZapisNumeruListuWZamowieniuSubiektaNexo
                    && !string.IsNullOrWhiteSpace(paczka.NumerZamowienia))
                {
                    if (nadanie != null &&
                        !string.IsNullOrWhiteSpace(nadanie.NumerListu))
                    {
                        WstawNumerListuDoSubiektaNexo(paczka.IdZamowienia, paczka.NumerZamowienia, nadanie.NumerListu);
                    }
                    else
                    {
                        this._messageService.Show(
                            "Nie udało się zapisać numeru listu dla dokumentu " + paczka.NumerZamowienia,
                            "Zapisywanie numeru nadawczego",
                            MessageBoxButton.OK, MessageBoxImage.Warning);
                    }
                }
            }
            catch (Exception e)
            {
                Loger.Instance.ZalogujBlad(e);
                var ex = new KomunikatZOpisemException("Przy wstawianiu numeru listu '" + nadanie.NumerListu + "' do dokumentu wstępnego Subiekta nexo '" + paczka.NumerZamowienia + "' do paczki " + paczka.SymbolPaczki + " wystąpiły błędy", e);

                WyswietlenieBleduService.Wyswietl((ex));
            }
            // The final-document step runs even if the order step above threw.
            try
            {
                if (_ustawieniaEksportu.ZapisNumeruListuWDokumencieKoncowymSubiektaNexo
                    && AdminPrefs.Instance.FunkcjeWWersjach.SelloZapisNumeruListuWDokumencieKoncowymSubiektaNexo
                    && !string.IsNullOrWhiteSpace(paczka.NumerParagonu))
                {
                    if (nadanie != null &&
                        !string.IsNullOrWhiteSpace(nadanie.NumerListu))
                    {
                        WstawNumerListuDoSubiektaNexo(paczka.IdParagonu, paczka.NumerParagonu, nadanie.NumerListu);
                    }
                    else
                    {
                        this._messageService.Show(
                            "Nie udało się zapisać numeru listu dla dokumentu " + paczka.NumerParagonu,
                            "Zapisywanie numeru nadawczego",
                            MessageBoxButton.OK, MessageBoxImage.Warning);
                    }
                }
            }
            catch (Exception e)
            {
                Loger.Instance.ZalogujBlad(e);
                var ex = new KomunikatZOpisemException("Przy wstawianiu numeru listu '" + nadanie.NumerListu + "' do dokumentu końcowego Subiekta nexo '" + paczka.NumerParagonu + "' do paczki " + paczka.SymbolPaczki + " wystąpiły błędy", e);
                
                WyswietlenieBleduService.Wyswietl((ex));
            }
        }

        #endregion


    }
}
