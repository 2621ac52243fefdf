/*
 * Drives the steps that follow picking a Subiekt nexo document in this view model: completion
 * (kompletacja) with optional operator authorisation, then waybill export, order realisation with
 * optional fiscalisation, printing, PDF export, putting a waybill number on an Allegro
 * transaction, and notifications for one or many documents. Methods that talk to the ERP pick a
 * Sfera service the same way. When CzyWlaczonaSfera is set they use the shared _sfera field;
 * otherwise they build a new SferaNexoService from connection settings for that single call.
 * Errors from these calls are caught and shown through WyswietlenieBleduService, not rethrown.
 */
using DorvaTor.SUBIEKT_NEXO.MODEL;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;

namespace DorvaTor.SUBIEKT_NEXO.VIEW
{
    public partial class DokumentySubiektNexoViewModel : DorvaTor.View.COMMON.BASE.PanelBaseViewModel
    {
		/// <summary>
		/// Runs a full completion for one document. It asks before repeating a finished completion
		/// and picks the operator, which is the logged-in user unless code authorisation replaces
		/// it. It then passes the completion result to WykonajKrokiPoKompletacjI. Cancelling either
		/// dialog returns before Kompletuj runs.
		/// </summary>
		private void UruchomProcesKompletacji(DorvaTor.Model.SubiektNexo.DOKUMENTY.DokumentSubiektNexo dokument)
		{
			// Null-conditional chain: if the document has no completeness check or no last
			// positive step, no repeat question is asked.
			var ostatniPozCzynnoscKompletacji = dokument.WeryfikacjaKompletnosci?.OstatniPozytywny;
			if (ostatniPozCzynnoscKompletacji?.CzyZakonczona == true)
			{
				// MessageBoxResult.No is the default button, and only an explicit Yes lets the
				// repeat go ahead.
				var wynik = _messageService.Show($"Do dokumentu {dokument.NumerWewnetrznyPelny} została już przeprowadzona kompletacja w {ostatniPozCzynnoscKompletacji.Data}. Czy chcesz wykonać ją ponownie?", "Kompletacja", MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No);
				if (wynik != MessageBoxResult.Yes)
				{
					return;
				}
			}
			var operatorKompletujacy = DorvaTor.Model.COMON.AdminPrefs.Instance.GetUzytkownikaZalogowanego();
			DorvaTor.Model.COMON.ENUMS.AkcjaPoZakonczeniuKompletacji wynikKompletacji;
			{
				// Both the completion setting and the licensed feature flag must be true; if
				// either is false the logged-in user completes without a prompt.
				if (_setKompletacja.PytajOUzytkownika && DorvaTor.Model.COMON.AdminPrefs.Instance.FunkcjeWWersjach.SubiektNexoKompletacjaPytanieOUzytkownika)
				{
					var wybrany = new DorvaTor.View.UPRAWNIENIA.UzytkownikAutoryzacjaPoKodzie(_windowService, _historia).Autoryzuj();
					// A null result means no user was authorised, so the process stops before
					// anything is completed.
					if (wybrany == null)
					{
						return;
					}
					else
					{
						operatorKompletujacy = wybrany;
					}
				}
				// Getkompletacja builds a new completion object on every call, so nothing carries
				// over between runs.
				wynikKompletacji = Getkompletacja().Kompletuj(dokument, operatorKompletujacy);
			}
			WykonajKrokiPoKompletacjI(wynikKompletacji, dokument);
		}

		/// <summary>
		/// Builds a fresh KompletacjaSubiektNexo from the view model's shared services and the
		/// current _setKompletacja, so settings changed since the last call are picked up.
		/// </summary>
		private DorvaTor.SUBIEKT_NEXO.MODEL.KompletacjaSubiektNexo Getkompletacja()
		{
			return new DorvaTor.SUBIEKT_NEXO.MODEL.KompletacjaSubiektNexo(_subiekt, _setKompletacja, _messageService, _historia, _kontrolaUzytkownika, _windowService, _historia);
		}

		/// <summary>
		/// Turns the completion result into a follow-up action. A default-action result is swapped
		/// for the configured default, and only the two waybill actions lead to an export; every
		/// other value just records timing.
		/// </summary>
		private void WykonajKrokiPoKompletacjI(DorvaTor.Model.COMON.ENUMS.AkcjaPoZakonczeniuKompletacji akcja, DorvaTor.Model.SubiektNexo.DOKUMENTY.DokumentSubiektNexo dokument)
		{
			var ben = new DorvaTor.ModelSTD.COMON.Benchmark();
			// The export method is worked out before the action is checked, so this runs for every
			// action, including ones that export nothing.
			var metodaEksportu = WyznaczenieMetodyEksportu("Wybierz metodę eksportu dokumentu " + dokument.NumerWewnetrznyPelny, dokument);
			// The swap happens once only: if the configured default is itself WykonajAkcjeDomyslna
			// or any non-waybill value, no export follows.
			if (akcja == DorvaTor.Model.COMON.ENUMS.AkcjaPoZakonczeniuKompletacji.WykonajAkcjeDomyslna)
			{
				akcja = _setKompletacja.DomyslnaAkcjaPoKompletacji;
			}
			if (akcja == DorvaTor.Model.COMON.ENUMS.AkcjaPoZakonczeniuKompletacji.WystawListPrzewozowy)
			{
				// Waybill without editing: the second argument is false, and list preparation is
				// built for MetodaEksportuEnum.Brak.
				Eksportuj(dokument, false, _historia, metodaEksportu, _subiekt, _ustawieniaPoEksporcie, _messageService, _przedEksportem, false, _przedEksportem.WstepnePrzygotowanieListu, GetPrzygotowanielistu(DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.Brak));
			}
			else if (akcja == DorvaTor.Model.COMON.ENUMS.AkcjaPoZakonczeniuKompletacji.WystawListPrzewozowyZEdycja)
			{
				// Same call as above except the second argument is true, which is the only
				// difference between the two waybill actions.
				Eksportuj(dokument, true, _historia, metodaEksportu, _subiekt, _ustawieniaPoEksporcie, _messageService, _przedEksportem, false, _przedEksportem.WstepnePrzygotowanieListu, GetPrzygotowanielistu(DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.Brak));
			}
			// Timing is logged whichever branch ran.
			DorvaTor.ModelSTD.LOGER.Loger.Instance.ZalogujWydajnoscMetody(ben.Stop());
		}

		/// <summary>
		/// Realises an order document in Subiekt nexo and may fiscalise the document that
		/// realisation returns. It does nothing unless CzyZkNiezrealizowane is true. Fiscalisation
		/// happens only when FiskalizujNiektoreTypy is on and the returned document's symbol text
		/// is in FiskalizujNiektoreTypyWybrane. Every exception, including a missing printer, is
		/// shown to the user.
		/// </summary>
		private void RealizujZamowienie(DorvaTor.Model.SubiektNexo.DOKUMENTY.DokumentSubiektNexo dokument, DorvaTor.Model.SubiektNexo.USTAWIENIA.KonfiguracjaPolaczeniaDoSubiektNexo setPolaczenia, DorvaTor.SUBIEKT_NEXO.MODEL.UstawieniaRealizacjiDokumentuSubiektNexo setRealizacji)
        {
            if (!dokument.CzyZkNiezrealizowane())
            {
                return;
            }
            try
            {
                // Uses the connection settings passed in, not the _setPolaczenia field that
                // DrukujDokument uses.
                var sfera = CzyWlaczonaSfera ? _sfera : new DorvaTor.Model.SubiektNexo.Sfera.SferaNexoService(setPolaczenia, setPolaczenia.UzytkownikSfery);
                var doRealizacji = sfera.RealizujZamowienie(dokument.ID, setRealizacji.WydrukDokumentuWgUstawienDomyslnych, setRealizacji.WymusPrzepisywaniePlatnosci);
                // A null result from RealizujZamowienie skips fiscalisation without showing any
                // message.
                if (doRealizacji != null)
                {
                    if (setRealizacji.FiskalizujNiektoreTypy)
                    {
						// Exact string match between the symbol's ToString() text and the entries
						// of the configured list.
						if (setRealizacji.FiskalizujNiektoreTypyWybrane.Contains(doRealizacji.Symbol.ToString()))
						{
							if (setRealizacji.DrukarkaFiskalna == null)
							{
								// Thrown after realisation has already happened; the catch below
								// shows the message, and the realised document stays unfiscalised.
								throw new DorvaTor.ModelSTD.WYJATKI.KomunikatException("Aby zafiskalizować dokumentu trzeba wybrać drukarkę w ustawieniach realizacji");
							}

							if (setRealizacji.DrukarkaFiskalna != null)
							{
								// Fiscalises the document returned by realisation
								// (doRealizacji.Id), not the source order, on the printer chosen
								// in the realisation settings.
								sfera.FiskalizujDokument(doRealizacji.Id, setRealizacji.DrukarkaFiskalna.Id);
							}
							else
							{
								throw new DorvaTor.ModelSTD.WYJATKI.KomunikatException("Aby zafiskalizować dokumentu trzeba wybrać drukarkę w ustawieniach realizacji");
							}

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                DorvaTor.View.COMMON.BLEDY.WyswietlenieBleduService.Wyswietl(ex);
            }
        }


        /// <summary>
        /// Prints a document by its id using the same Sfera choice as realisation, but with the
        /// _setPolaczenia field.
        /// </summary>
        private void DrukujDokument(int idDokumentu)
        {
            DorvaTor.Model.SubiektNexo.Sfera.SferaNexoService sfera = null;
            if (CzyWlaczonaSfera)
            {
                sfera = _sfera;
            }
            else
            {
                // The service is built outside the try block, so a failure while creating it is
                // not caught here.
                sfera = new DorvaTor.Model.SubiektNexo.Sfera.SferaNexoService(_setPolaczenia, _setPolaczenia.UzytkownikSfery);
            }
            try
            {
                sfera.DrukujDokument(idDokumentu);
            }
            catch (Exception ex)
            {
                DorvaTor.View.COMMON.BLEDY.WyswietlenieBleduService.Wyswietl(ex);
            }
        }


        /// <summary>
        /// Saves a document as PDF by splitting the target path into folder and file name. For
        /// example, C:\out\a.pdf becomes folder C:\out and name a.pdf.
        /// </summary>
        private void EksportujDokumentDoPliku(DorvaTor.Model.SubiektNexo.DOKUMENTY.DokumentSubiektNexo dokument, string sciezkaPliku)
        {
            // GetSfera is called before the try, so only errors from the path split and the export
            // itself are shown by the catch.
            var sfera = GetSfera();
			try
            {
                var folder = Path.GetDirectoryName(sciezkaPliku);
                var nazwaPliku = Path.GetFileName(sciezkaPliku);
                sfera.EksportujDoPdf(dokument.ID, folder, nazwaPliku);
            }
            catch (Exception ex)
            {
                DorvaTor.View.COMMON.BLEDY.WyswietlenieBleduService.Wyswietl(ex);
            }
        }

        /// <summary>
        /// Puts a waybill number on an Allegro transaction. It reads the transaction id and then
        /// the seller id from the first enabled source in each chain, parses the seller id as a
        /// long, and calls the REST module only when WstawiajNrDoAllegroRest is set. Errors are
        /// logged and shown, never rethrown.
        /// </summary>
        private static void WstawNumerListuDoAlegro(DorvaTor.Model.SubiektNexo.DOKUMENTY.DokumentSubiektNexo dokument, DorvaTor.Model.COMON.RekordHistoriiSkrocony nadanie, DorvaTor.SUBIEKT_NEXO.MODEL.UstawieniaPoEksporcieSubiektNexo ustawieniaPoEksporcie, DorvaTor.Model.INTERFEJSY.IMessageBoxService messageService, DorvaTor.Model.INTERFEJSY.IHistoriaOgolna historia, DorvaTor.Model.INTERFEJSY.IWindowService windowService)
        {
            var ben = new DorvaTor.ModelSTD.COMON.Benchmark();
            try
            {
                //ID Transakcji
                var idTransakcji = string.Empty;
                // Sources are tried in priority order: custom field set 1, then set 2, then a
                // regex on the notes. Only the first enabled source is read, even if its value is
                // empty.
                if (ustawieniaPoEksporcie.AllegroIdTransakcjiZPolaWlasnego)
                {
                    idTransakcji = dokument.PolaWlasne.GetWartosc(ustawieniaPoEksporcie.AllegroIdTransakcjiZPolaWlasnegoPola, dokument.Symbol);
                }
                else if (ustawieniaPoEksporcie.AllegroIdTransakcjiZPolaWlasnego2)
                {
                    idTransakcji = dokument.PolaWlasne2.GetWartosc(ustawieniaPoEksporcie.AllegroIdTransakcjiZPolaWlasnego2Pola, dokument.Symbol);
                }
                else if (ustawieniaPoEksporcie.AllegroIdTransakcjiZUwag && !string.IsNullOrWhiteSpace(dokument.Uwagi) && !string.IsNullOrWhiteSpace(ustawieniaPoEksporcie.AllegroIdTransakcjiZUwagRegex))
                {
                    // Match.Value is the whole match, not a capture group. For example, pattern
                    // \d+ on "zam 123 x" gives "123".
                    var match = Regex.Match(dokument.Uwagi, ustawieniaPoEksporcie.AllegroIdTransakcjiZUwagRegex);
                    if (match.Success)
                    {
                        idTransakcji = match.Value;
                    }
                }
                // A missing transaction id is only logged, with no dialog. Returning here also
                // skips the timing log at the end of the method.
                if (string.IsNullOrWhiteSpace(idTransakcji))
                {
                    DorvaTor.ModelSTD.LOGER.Loger.Instance.ZalogujInformacje("Brak id transakcji dla dokumentu: " + dokument.NumerWewnetrznyPelny);
                    return;
                }
                var idSprzedajacego = string.Empty;
                // In this first seller-id branch an empty value only logs, while text that does
                // not parse shows a dialog; neither leaves the try early.
                if (ustawieniaPoEksporcie.AllegroIdSprzedajacegoZPolaWlasnego)
                {
                    idSprzedajacego = dokument.PolaWlasne.GetWartosc(ustawieniaPoEksporcie.AllegroIdSprzedajacegoZPolaWlasnegoPola, dokument.Symbol);
                    if (!string.IsNullOrWhiteSpace(idSprzedajacego))
                    {
                        long idSprzedajacegoLong = 0;
                        // TryParse accepts plain digits such as "12345"; values like "12 345" or
                        // "ID12345" fail and lead to the message box.
                        if (long.TryParse(idSprzedajacego, out idSprzedajacegoLong))
                        {
                            if (ustawieniaPoEksporcie.WstawiajNrDoAllegroRest)
                            {
                                DorvaTor.View.ALLEGRO.ObslugaZModulowRest.WstawNumerListuDoTransakcjiAllegro(idTransakcji, idSprzedajacegoLong, nadanie, messageService, historia);
                            }
                        }
                        else
                        {
                            messageService.Show("Nie można skonwertować id sprzedawcy '" + idSprzedajacego + "' na liczbę w dokumencie: " + dokument.NumerWewnetrznyPelny, "Nr LP do Allegro", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        }
                    }
                    else
                    {
                        DorvaTor.ModelSTD.LOGER.Loger.Instance.ZalogujInformacje("Brak id sprzedającego dla dokumentu: " + dokument.NumerWewnetrznyPelny);
                    }
                }
                else if (ustawieniaPoEksporcie.AllegroIdSprzedajacegoZPolaWlasnego2)
                {
                    idSprzedajacego = dokument.PolaWlasne2.GetWartosc(ustawieniaPoEksporcie.AllegroIdSprzedajacegoZPolaWlasnego2Pola, dokument.Symbol);
                    if (string.IsNullOrWhiteSpace(idSprzedajacego))
                    {
                        DorvaTor.ModelSTD.LOGER.Loger.Instance.ZalogujInformacje("Brak id sprzedającego dla dokumentu: " + dokument.NumerWewnetrznyPelny);
                        return;
                    }
                    long idSprzedajacegoLong = 0;
                    if (!long.TryParse(idSprzedajacego, out idSprzedajacegoLong))
                    {
                        messageService.Show("Nie można skonwertować id sprzedawcy '" + idSprzedajacego + "' na liczbę w dokumencie: " + dokument.NumerWewnetrznyPelny, "Nr LP do Allegro", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        return;
                    }
                    if (ustawieniaPoEksporcie.WstawiajNrDoAllegroRest)
                    {
                        DorvaTor.View.ALLEGRO.ObslugaZModulowRest.WstawNumerListuDoTransakcjiAllegro(idTransakcji, idSprzedajacegoLong, nadanie, messageService, historia);
                    }
                }
                else if (ustawieniaPoEksporcie.AllegroIdSprzedajacegoZUwag && !string.IsNullOrWhiteSpace(dokument.Uwagi))
                {
                    if (!string.IsNullOrWhiteSpace(ustawieniaPoEksporcie.AllegroIdSprzedajacegoZUwagRegex))
                    {
                        var match = Regex.Match(dokument.Uwagi, ustawieniaPoEksporcie.AllegroIdSprzedajacegoZUwagRegex);
                        // A failed match or a missing pattern is only logged and ends the method,
                        // so the user sees no dialog in these cases.
                        if (match.Success == true)
                        {
                            idSprzedajacego = match.Value;
                        }
                        else
                        {
                            DorvaTor.ModelSTD.LOGER.Loger.Instance.ZalogujInformacje("Brak id sprzedającego dla dokumentu: " + dokument.NumerWewnetrznyPelny + ". Błąd podczas matchowania regexa!");
                            return;
                        }
                    }
                    else
                    {
                        DorvaTor.ModelSTD.LOGER.Loger.Instance.ZalogujInformacje("Brak id sprzedającego dla dokumentu: " + dokument.NumerWewnetrznyPelny + ". Brak regexa w ustawieniach przetwarzania nexo!");
                        return;
                    }
                    long idSprzedajacegoLong = 0;
                    // The regex must produce digits only; a match that includes a prefix or
                    // separators fails here and shows the conversion message.
                    if (!long.TryParse(idSprzedajacego, out idSprzedajacegoLong))
                    {
                        messageService.Show("Nie można skonwertować id sprzedawcy '" + idSprzedajacego + "' na liczbę w dokumencie: " + dokument.NumerWewnetrznyPelny, "Nr LP do Allegro", MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        return;
                    }
                    if (ustawieniaPoEksporcie.WstawiajNrDoAllegroRest)
                    {
                        DorvaTor.View.ALLEGRO.ObslugaZModulowRest.WstawNumerListuDoTransakcjiAllegro(idTransakcji, idSprzedajacegoLong, nadanie, messageService, historia);
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is both logged and shown, and the timing log below still runs after a
                // caught exception.
                DorvaTor.ModelSTD.LOGER.Loger.Instance.ZalogujBlad(ex);
                DorvaTor.View.COMMON.BLEDY.WyswietlenieBleduService.Wyswietl(ex);
            }
            DorvaTor.ModelSTD.LOGER.Loger.Instance.ZalogujWydajnoscMetody(ben.Stop());
        }

        /// <summary>
        /// Documents ticked with their checkbox (Zaznaczony) in the displayed list take precedence.
        /// The grid's row selection is used only when none are ticked. Both branches return a new
        /// list, so callers can remove items from it without touching the view.
        /// </summary>
        private List<DorvaTor.Model.SubiektNexo.DOKUMENTY.DokumentSubiektNexo> GetZaznaczoneDokumenty()
        {
            var dokumenty = WyswietloneDokumenty.Where(x => x.Zaznaczony).ToList();
            var zaznaczoneWGridzie = ZaznaczoneDokumenty.ToList();
            if (!dokumenty.Any())
            {
                return zaznaczoneWGridzie;
            }
            else
            {
                return dokumenty;
            }
        }

        /// <summary>
        /// Sends notifications to the selected documents. It first runs the licence and permission
        /// checks. It then narrows the selection, confirms repeats, lets the user pick one template
        /// for all documents, sends them one by one, and finally fills in historical shipments.
        /// Each cancel point returns before anything is sent.
        /// </summary>
        private void WyslijPowiadomienieDoDokumentow(bool zalaczDokument, bool zalaczDokumentKoncowy)
        {
            DorvaTor.Model.LICENCJA.FunkcjeWWersjachProduktu.Kontroluj(DorvaTor.Model.COMON.AdminPrefs.Instance.FunkcjeWWersjach.SubiektNexoPowiadomieniaZDokumentem, nameof(DorvaTor.Model.LICENCJA.FunkcjeWWersjachProduktu.SubiektNexoPowiadomieniaZDokumentem));
            DorvaTor.Model.UZYTKOWNICY.KontrolaUprawnieniaUzytkownika.Kontroluj(DorvaTor.ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.SubiektNexoPowiadomienieDoDokumentuZbiorcze);

            var dokumenty = GetZaznaczoneDokumenty();
            if (dokumenty == null || dokumenty.Any() == false)
            {
                _messageService.Show("Aby wysłać powiadomienia musisz najpierw zaznaczyć dokumenty na zestawieniu.", "Wysyłka powiadomienia", MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            if (zalaczDokumentKoncowy)
            {
                // When the final document is attached, documents with no
                // NumerDokumentuRealizujacego are dropped after an OK. For example, with 5
                // selected and 2 lacking one, the dialog reports 2 and 3 go on.
                var bezDokumentuKoncowego = dokumenty.Where(x => string.IsNullOrWhiteSpace(x.NumerDokumentuRealizujacego)).ToList();
                if (bezDokumentuKoncowego.Any())
                {
                    if (_messageService.Show($"Zaznaczone zostały dokumenty  ({bezDokumentuKoncowego.Count}) bez dokumentu końcowego. Zostaną one zignorowane.", "Wysyłanie powiadomień", MessageBoxButton.OKCancel, MessageBoxImage.Question, MessageBoxResult.Cancel) != MessageBoxResult.OK)
                    {
                        return;
                    }

                    foreach (var item in bezDokumentuKoncowego)
                    {
                        dokumenty.Remove(item);
                    }
                }
            }

            // Any state other than Brak counts as already notified; one OK confirms regeneration
            // for all of them together.
            var powtarzajace = dokumenty.Where(x => x.StanWyslaniaPowiadomien != DorvaTor.Model.POWIADOMIENIA.ENUMS.StanWyslaniaPowiadomienDokumentu.Brak).ToList();
            if (powtarzajace.Any() && _messageService.Show($"Zaznaczone zostały dokumenty ({powtarzajace.Count}), które mają już wygenerowane powiadomienia. Czy pomimo tego chcesz wygenerować nowe?", "Wysłanie powiadomień", MessageBoxButton.OKCancel, MessageBoxImage.Question, MessageBoxResult.Cancel) != MessageBoxResult.OK)
            {
                return;
            }

            // Templates are limited to source documents from Subiekt nexo with trigger action
            // Brak; the same query is used by the single-document version below.
            var szablony = new DorvaTor.Model.POWIADOMIENIA.PobieranieInfoOKonfiguracjach(_historia).Pobierz(DorvaTor.ModelSTD.COMMON.ENUMS.RodzajObiektu.DokumentZrodlowy, DorvaTor.ModelSTD.POWIADOMIENIA.ENUMS.AkcjaWywolaniaPowiadomienia.Brak, DorvaTor.ModelSTD.COMMON.ENUMS.Zrodlo.SubiektNexo);
            if (szablony == null || szablony.Any() == false)
            {
                _messageService.Show("Brak szablonów powiadomienia, które można wysłać", "Wysyłanie", MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            // The header only informs the template dialog: it shows the document count and which
            // attachments were requested.
            var naglowek = $"Powiadomienie do dokumentów: {dokumenty.Count}";
            if (zalaczDokument)
            {
                naglowek += Environment.NewLine + "Dołączenie dokumentu: TAK";
            }

            if (zalaczDokumentKoncowy)
            {
                naglowek += Environment.NewLine + "Dołączenie dokumentu końcowego: TAK";
            }

            var wyborSzablonu = new DorvaTor.View.POWIADOMIENIA.VIEWMODEL.WyborSzablonuViewModel(szablony, naglowek);
            _windowService.ShowWindow(wyborSzablonu, "Wybór szablonu");
            // CzyZapisany false means the template window was closed without confirming, so
            // nothing is sent.
            if (wyborSzablonu.CzyZapisany == false)
            {
                return;
            }

            // Each document is sent separately. After a failure the user is asked whether to go
            // on. For example, with 4 documents and a failure at i = 1, pozostalo is 4 - 2 = 2.
            for (int i = 0; i < dokumenty.Count; i++)
            {
                var item = dokumenty[i];
                try
                {
                    // Calls the four-argument overload with the already chosen template, not the
                    // three-argument method below, which would prompt again for each document.
                    WyslijPowiadomienieDoDokumentu(item, wyborSzablonu.WybranySzablon, zalaczDokument, zalaczDokumentKoncowy);
                }
                catch (Exception ex)
                {
                    DorvaTor.ModelSTD.LOGER.Loger.Instance.ZalogujBlad(ex);
                    DorvaTor.View.COMMON.BLEDY.WyswietlenieBleduService.Wyswietl(ex);

                    int pozostalo = dokumenty.Count - (i + 1);
                    // A failure on the last document returns without asking. Any return from this
                    // loop skips UzupelnijNadaniamiHistorycznymi and the completion message, even
                    // for documents already sent.
                    if (pozostalo == 0 || _messageService.Show($"Pozostało {pozostalo} dokumentów. Czy kontynuować?", "Wysyłanie powiadomień", MessageBoxButton.YesNo, MessageBoxImage.Question) != MessageBoxResult.Yes)
                    {
                        return;
                    }
                }
            }
            UzupelnijNadaniamiHistorycznymi(dokumenty);
            _messageService.Show("Generowanie powiadomień dla dokumentów zostało zakończone.", "Wysłanie powiadomień", MessageBoxButton.OK, MessageBoxImage.Asterisk);
        }

        /// <summary>
        /// Single-document version of the notification flow. It checks a different permission
        /// function than the bulk version and asks Yes/No before renotifying. It sends through the
        /// same four-argument overload and then updates only this document's historical shipments.
        /// </summary>
        private void WyslijPowiadomienieDoDokumentu(DorvaTor.Model.SubiektNexo.DOKUMENTY.DokumentSubiektNexo dokument, bool zalaczDokument, bool zalaczDokumentKoncowy)
        {
            DorvaTor.Model.LICENCJA.FunkcjeWWersjachProduktu.Kontroluj(DorvaTor.Model.COMON.AdminPrefs.Instance.FunkcjeWWersjach.SubiektNexoPowiadomieniaZDokumentem, nameof(DorvaTor.Model.LICENCJA.FunkcjeWWersjachProduktu.SubiektNexoPowiadomieniaZDokumentem));
            DorvaTor.Model.UZYTKOWNICY.KontrolaUprawnieniaUzytkownika.Kontroluj(DorvaTor.ModelSTD.COMMON.ENUMS.FunkcjaAplikacji.SubiektNexoPowiadomienieDoDokumentu);

            // Only an explicit Yes lets a document that already has notifications get a new one.
            if (dokument.StanWyslaniaPowiadomien != DorvaTor.Model.POWIADOMIENIA.ENUMS.StanWyslaniaPowiadomienDokumentu.Brak && _messageService.Show("Do dokumentu " + dokument.NumerWewnetrznyPelny + ", było już generowane powiadomienie. Czy chcesz t zrobić  jeszcze raz?", "Powiadomienia", MessageBoxButton.YesNo, MessageBoxImage.Question) != MessageBoxResult.Yes)
            {
                return;
            }

            var szablony = new DorvaTor.Model.POWIADOMIENIA.PobieranieInfoOKonfiguracjach(_historia).Pobierz(DorvaTor.ModelSTD.COMMON.ENUMS.RodzajObiektu.DokumentZrodlowy, DorvaTor.ModelSTD.POWIADOMIENIA.ENUMS.AkcjaWywolaniaPowiadomienia.Brak, DorvaTor.ModelSTD.COMMON.ENUMS.Zrodlo.SubiektNexo);
            if (szablony == null || szablony.Any() == false)
            {
                _messageService.Show("Brak szablonów powiadomienia, które można wysłać", "Wysyłanie", MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            var naglowek = "Powiadomienie do dokumentu: " + dokument.NumerWewnetrznyPelny;
            if (zalaczDokument)
            {
                naglowek += Environment.NewLine + "Dołączenie dokumentu: TAK";
            }

            if (zalaczDokumentKoncowy)
            {
                naglowek += Environment.NewLine + "Dołączenie dokumentu końcowego: TAK";
            }

            var wyborSzablonu = new DorvaTor.View.POWIADOMIENIA.VIEWMODEL.WyborSzablonuViewModel(szablony, naglowek);
            _windowService.ShowWindow(wyborSzablonu, "Wybór szablonu");
            // Sending and the history update both happen only after the template choice is
            // confirmed.
            if (wyborSzablonu.CzyZapisany)
            {
                WyslijPowiadomienieDoDokumentu(dokument, wyborSzablonu.WybranySzablon, zalaczDokument, zalaczDokumentKoncowy);
                UzupelnijNadaniamiHistorycznymi(dokument);
            }
        }
    }
}
