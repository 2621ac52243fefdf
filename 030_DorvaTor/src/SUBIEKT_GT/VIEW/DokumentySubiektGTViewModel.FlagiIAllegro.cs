/*
 * Runs the follow-up actions for a Subiekt GT document in this part of the view model: setting a
 * dictionary field state, setting a flag through Sfera or directly in the database, setting a
 * category, printing in a new Subiekt instance, and sending the shipment number or a new order
 * status to Allegro, either directly or through Sello. Each action reads its switches from the
 * shared _set settings, and several also need an AdminPrefs edition feature, so a switched-off
 * action does nothing. Failures mostly end in a message box or a log entry and processing carries
 * on, except for the unconfigured database flag, which throws. Most action methods time themselves
 * with Benchmark, but an early return skips that performance log.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;

using DevExpress.Xpf.Core;
using DevExpress.Xpf.Grid;

using DorvaTor.Model.ALLEGRO.MODEL;
using DorvaTor.Model.COMON;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.MODEL;
using DorvaTor.View.ALLEGRO;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.View.COMMON.BLEDY;

namespace DorvaTor.SUBIEKT_GT.VIEW
{
    public partial class DokumentySubiektGTViewModel : PanelBaseViewModel
    {
		/// <summary>
		/// Sets the configured dictionary field to the state held in NowyStanPolaSlownikowego. The
		/// field is picked by the document's type.
		/// </summary>
		private void SprawdzZmienStanPola(DokumentSubiektGT dokument)
		{
			var benchmark = new Benchmark();
			// The null check comes before Any() so that a missing list counts as "not configured"
			// rather than throwing.
			if (_set.ZmienStatusPolaSlownikowego && _set.PolaSlownikoweDoZmianyStanu != null &&
			    _set.PolaSlownikoweDoZmianyStanu.Any())
			{
				// When several entries share a document type, only the first one is used. A type
				// with no entry is skipped without any message.
				PoleWlasneSubiektGT pole =
					_set.PolaSlownikoweDoZmianyStanu.FirstOrDefault(x => x.TypDokumentu == dokument.TypDokumentu);
				if (pole != null)
				{
					var ok = GetSfera().ZmienStanPolaSlownikowego(dokument.ID, dokument.IdMagazynu,
						_set.NowyStanPolaSlownikowego.ID, pole.Nazwa);
					// A failed change is only shown to the user. Nothing is thrown, so the
					// caller's remaining steps still run.
					if (!ok)
					{
						DXMessageBox.Show(
							"Nie udało się ustawić stanu '" + _set.NowyStanPolaSlownikowego.Wartosc + "' w polu " +
							pole.Nazwa
							+ " dla dokumentu " + dokument.NumerPelny, "Zmiana stanu dokumentu",
							MessageBoxButton.OK,
							MessageBoxImage.Hand);
					}
				}
			}

			Loger.Instance.ZalogujWydajnoscMetody(benchmark.Stop());
		}

		/// <summary>
		/// Sets a flag through the Sfera interface. The flag text is mapped per document type.
		/// </summary>
		private void SprawdzZmienFlageSfera(DokumentSubiektGT dokument)
		{
			var benchmark = new Benchmark();
			if (_set.ZmianFlage && _set.FlagiDlaDokumentow != null && _set.FlagiDlaDokumentow.Any())
			{
				MapowanieDokumentuSubiektGtNaTekst map =
					_set.FlagiDlaDokumentow.FirstOrDefault(x => x.TypDokumentu == dokument.TypDokumentu);
				if (map != null)
				{
					// A mapping with blank text means "no flag for this type", so the call is
					// skipped.
					if (!string.IsNullOrWhiteSpace(map.Tekst))
					{
						var ok = GetSfera().ZmienFlage(dokument.ID, dokument.IdMagazynu, map.Tekst,
							DateTime.Now.ToString(CultureInfo.InvariantCulture));
						if (!ok)
						{
							DXMessageBox.Show(
								"Nie udało się ustawić flagi '" + map.Tekst + "' dla dokumentu " +
								dokument.NumerPelny,
								"Zmiana stanu dokumentu", MessageBoxButton.OK,
								MessageBoxImage.Hand);
						}
					}
				}
			}

			Loger.Instance.ZalogujWydajnoscMetody(benchmark.Stop());
		}
		
		/// <summary>
		/// Checks run in a fixed order. With the switch off, it returns silently. If the edition
		/// lacks the feature, it shows an error and returns. If the switch is on but no flags are
		/// configured, it throws to the caller. The early returns skip the performance log.
		/// </summary>
		private void SprawdzZmienFlageBaza(DokumentSubiektGT dokument)
		{
			var benchmark = new Benchmark();
			if (!_set.ZmienFlageBaza)
			{
				return;
			}
			
			if (!AdminPrefs.Instance.FunkcjeWWersjach.SubiektGtListZmianaFlagiWBazie)
			{
				_messageService.ShowError("Funkcja zmiany flagi dokumentu poprzez mechanizmy bazy nie jest dostępna w tej wersji produktu.");
				return;
			}

			if (_set.ZmienFlageBazaFlagi == null || _set.ZmienFlageBazaFlagi.Any() == false)
			{
				// This is the only failure in these actions that leaves the method as an exception
				// instead of a message.
				throw new Exception("Włączono funkcję zmiany flagi, ale nie skonfigurowano flag dla żadnego dokumentu.");
			}
			
			var map = _set.ZmienFlageBazaFlagi.FirstOrDefault(x => x.TypDokumentu == dokument.TypDokumentu);
			if (map != null)
			{
				// ZapiszFlage returns the number of rows it changed. Exactly 1 counts as success
				// and stays silent. A count of 0 means no existing flag record was updated. A
				// count above 1 means several records were overwritten.
				var wierszy = _subiekt.ZapiszFlage(dokument.ID, map.Flaga, _set.ZmienFlageBazaFlagiUzytkownik, string.Empty);
				if (wierszy == 0)
				{
					_messageService.ShowError("Nie udało się zmienić flagi dla dokumentu " + dokument.NumerPelny + ". Prawdopodobnie dokument nie posiadał wcześniej żadnej flagi.");
				}
				
				if (wierszy > 1)
				{
					_messageService.ShowError("W wyniku operacji zmiany flagi nadpisano dwa rekordy. Sprawdź poprawność zapisów w bazie danych Subiekta.");
				}
			}

			Loger.Instance.ZalogujWydajnoscMetody(benchmark.Stop());
		}

		/// <summary>
		/// Three conditions are required: the edition feature, the switch, and a chosen category.
		/// Id &gt; 0 treats a category with id 0 or below as not chosen.
		/// </summary>
		private void SprawdzZmienKategorie(DokumentSubiektGT dokument)
		{
			var benchmark = new Benchmark();
			if (AdminPrefs.Instance.FunkcjeWWersjach.SubiektGtZmianaKategoriiPoEksporcie &&
			    _set.ZmienKategorie &&
			    _set.KategoriaDlaDokumentu != null && _set.KategoriaDlaDokumentu.Id > 0)
			{
				var ok = GetSfera().ZmienKategorie(dokument.ID, dokument.IdMagazynu, _set.KategoriaDlaDokumentu.Id);
				if (ok == false)
				{
					_messageService.Show(
						"Nie udało się ustawić kategorii '" + _set.KategoriaDlaDokumentu.Nazwa + "' dla dokumentu " +
						dokument.NumerPelny,"Zmiana kategorii", MessageBoxButton.OK, MessageBoxImage.Hand);
				}
			}

			Loger.Instance.ZalogujWydajnoscMetody(benchmark.Stop());
		}
		
		/// <summary>
		/// The three print options are independent and run in this order: visible window, hidden
		/// window, then the final document in a hidden window. With all of them enabled, the same
		/// document is printed twice and its final document once.
		/// </summary>
		private void SprawdzWydrukujDokument(DokumentSubiektGT dokument)
		{
			var benchmark = new Benchmark();
			if (_set.UruchomWydrukDokumentuWNowejInstancji &&
			    AdminPrefs.Instance.FunkcjeWWersjach.SubiektGtWydrukDokWNowejInstancji  )
			{
				DrukujDokumentySubiektaWNowejInstancji(dokument.ID, dokument.NumerPelny, dokument.IdMagazynu,true);
			}
			
			if (_set.DrukujDokumentWNowejInstancjiBezWyswieetlanaOkna && 
			    AdminPrefs.Instance.FunkcjeWWersjach.SubiektGtDrukujDokumentWNowejInstancjiBezWyswieetlanaOkna)
			{
				DrukujDokumentySubiektaWNowejInstancji(dokument.ID, dokument.NumerPelny, dokument.IdMagazynu, false);
			}

			if (_set.DrukujDokumentKoncowyWNowejInstancji && AdminPrefs.Instance.FunkcjeWWersjach.SubiektGtWydrukDokumentuKoncowegoWNowejInstancji)
			{
				// When no final document exists, this is only logged as important information. The
				// user sees nothing.
				var dokumentKoncowy = _subiekt.PobierzDaneDokumentuKoncowego(dokument.ID);
				if (dokumentKoncowy != null)
				{
					DrukujDokumentySubiektaWNowejInstancji(dokumentKoncowy.Id, dokumentKoncowy.NumerPelny,
						dokumentKoncowy.IdMagazynu, false);
				}
				else
				{
					Loger.Instance.ZalogujWaznaInformacje(string.Format(
						"Nie znaleziono dokumentu końcowego do wydruku dla dokumentu {0} - {1}",
						dokument.ID, dokument.NumerPelny));
				}
			}

			Loger.Instance.ZalogujWydajnoscMetody(benchmark.Stop());
		}

		/// <summary>
		/// Launches printing through Sfera in a separate instance, with czyPokazacOkno controlling
		/// the window. Any exception is logged and shown together with the document number, then
		/// swallowed so the calling sequence continues.
		/// </summary>
		private void DrukujDokumentySubiektaWNowejInstancji(long idDokumentu, string numerDokumentu, int idMagazynu,
			bool czyPokazacOkno)
		{
			var benchmark = new Benchmark();
			try
			{
				GetSfera().UruchomWydrukDokumentuWNowejInstancji(idDokumentu, idMagazynu, czyPokazacOkno);
			}
			catch (Exception e)
			{
				Loger.Instance.ZalogujBlad(e);
				DXMessageBox.Show(
					"Nie udało się uruchomić wydruku dokumentu: " + numerDokumentu + Environment.NewLine +
					e.Message,
					"Wydruk po przygotowaniu listu", MessageBoxButton.OK, MessageBoxImage.Hand);
			}

			Loger.Instance.ZalogujWydajnoscMetody(benchmark.Stop());
		}
		
		/// <summary>
		/// Reads the Sello transactions grouped for the document and sends the shipment number to
		/// each distinct Allegro transaction. Only when none are found and szukajTezPoZamowieniu is
		/// set does it repeat the lookup for the source document. Any exception ends in a modal
		/// error window.
		/// </summary>
		private void WstawNumerListuDoAllegroNaPodstawieSello(DokumentSubiektGT dokument, bool szukajTezPoZamowieniu, RekordHistoriiSkrocony nadanie)
		{
			var benchmark = new Benchmark();
			try
			{
				// A new Sello service is built on every call, reading the connection configuration
				// each time.
				var sello = new SELLO.SelloService(SELLO.MODEL.KonfiguracjaPolaczeniaDoSello.Odczytaj());
				
				var transakcje = sello.PobierzZgrupowane(dokument.ID, dokument.NumerPelny);

				Loger.Instance.ZalogujInformacje(string.Format("Znaleziono {0} transakcji dla dokumetnu {1} - {2}", transakcje.Count, dokument.NumerPelny, dokument.ID));
				if (transakcje.Any())
				{

					// Grouped rows can repeat a transaction id. For example, ids A, A, B give two
					// calls, and each uses the Allegro user id from the first row carrying that
					// id.
					var unikalneIdZamowien = transakcje.Select(x => x.IdTransakcji).Distinct().ToList();

					foreach (var unikalneIdZamowienia in unikalneIdZamowien)
					{
						var transakcjaSello = transakcje.FirstOrDefault(x => x.IdTransakcji == unikalneIdZamowienia);

						ObslugaZModulowRest.WstawNumerListuDoTransakcjiAllegro(transakcjaSello.IdTransakcji, transakcjaSello.IdUzytkownikaAllegro, nadanie, _messageService, _historia);
					}
				}
				else if (szukajTezPoZamowieniu)
				{
					// This is a substring test on the source number, so "ZK" or "ZD" anywhere in
					// the number is enough to search the source document.
					if (dokument.NumerZrodlowy.Contains("ZK") || dokument.NumerZrodlowy.Contains("ZD"))
					{
						var transakcjeSelloZamowienie = sello.PobierzZgrupowane(dokument.IdDokumentuZrodlowego, dokument.NumerZrodlowy);
						Loger.Instance.ZalogujInformacje(string.Format("Znaleziono {0} transakcji dla dokumetnu {1} - {2}", transakcjeSelloZamowienie.Count, dokument.NumerZrodlowy, dokument.IdDokumentuZrodlowego));
						if (transakcjeSelloZamowienie.Any())
						{

							var unikalneIdZamowien = transakcjeSelloZamowienie.Select(x => x.IdTransakcji).Distinct().ToList();

							foreach (var unikalneIdZamowienia in unikalneIdZamowien)
							{
								var transakcjaSello = transakcjeSelloZamowienie.FirstOrDefault(x => x.IdTransakcji == unikalneIdZamowienia);

								ObslugaZModulowRest.WstawNumerListuDoTransakcjiAllegro(transakcjaSello.IdTransakcji,
									transakcjaSello.IdUzytkownikaAllegro, nadanie, _messageService, _historia);
							}
						}
					}
				}
			}
			catch (Exception e)
			{
				// The error is logged before the modal window opens, so it is recorded even while
				// the dialog is still up.
				Loger.Instance.ZalogujBlad(e);
				(new BladViev(new BladVievModel(e, "Wystąpiły błedy przy dodawaniu przesyłek do Allegro.pl"))).ShowDialog();
			}

			Loger.Instance.ZalogujWydajnoscMetody(benchmark.Stop());
		}

		/// <summary>
		/// Writes the shipment number into the newest Sello parcel of the transactions whose final
		/// document is this Subiekt GT document (appended to numbers already there).
		/// </summary>
		private void SprawdzWstawNumerDoOstatniejPaczkiSello(DokumentSubiektGT dokument, ModelSTD.HISTORIA.RekordHistorii nadanie)
		{
			var benchmark = new Benchmark();
			try
			{
				var sello = new SELLO.SelloService(SELLO.MODEL.KonfiguracjaPolaczeniaDoSello.Odczytaj());
				// Asks Sello for parcels over the whole date range, limited to a one-element list
				// holding this document's id. The remaining filters are passed empty, false, zero
				// or null.
				var paczki = sello.PobierzPaczki(true, SELLO.ENUMS.RodzajDatyDlaPaczki.Utworzenia, DateTime.MinValue, DateTime.MaxValue,
					string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, false, string.Empty, string.Empty, string.Empty, false, string.Empty, false,
					SELLO.MODEL.PoleDostepneKolejnosciWybieraniaTelefonu.NajpierwTelefonKontaktowyZKartyKlienta, 0, 0, 0, 0, 0, 0, null, null, new System.Collections.Generic.List<int> { dokument.ID });
				// The parcel with the highest ID is taken as the newest one.
				var ostatniaPaczka = paczki.OrderByDescending(x => x.ID).FirstOrDefault();
				if (ostatniaPaczka == null)
				{
					Loger.Instance.ZalogujInformacje(string.Format("Nie znaleziono paczki Sello dla dokumentu {0} - {1}", dokument.NumerPelny, dokument.ID));
					return;
				}
				// A result of 0 means nothing was written. This is logged as important information
				// only and is not shown to the user.
				if (sello.WstawNumerPaczki(ostatniaPaczka.ID, ostatniaPaczka.SymbolPaczki, nadanie.NumerListu, false) == 0)
				{
					Loger.Instance.ZalogujWaznaInformacje(string.Format("Nie zapisano numeru listu {0} w paczce Sello {1}", nadanie.NumerListu, ostatniaPaczka.SymbolPaczki));
				}
			}
			catch (Exception e)
			{
				Loger.Instance.ZalogujBlad(e);
				// Errors are shown through the shared error display service, not a message box.
				WyswietlenieBleduService.Wyswietl(e);
			}

			Loger.Instance.ZalogujWydajnoscMetody(benchmark.Stop());
		}
		
		/// <summary>
		/// Sends the shipment number straight to an Allegro order. It needs both a transaction id
		/// and a seller id. If either is missing, it writes an information log and returns, which
		/// skips the performance log.
		/// </summary>
		private void WstawNumerListuDoAllegroRestNaPodstawieDokumentu(DokumentSubiektGT dokument, RekordHistoriiSkrocony nadanie)
		{
			var benchmark = new Benchmark();
			try
			{
				string idTransakcji = GetIdTransakcjiAllegroRest(dokument);
				if (string.IsNullOrEmpty(idTransakcji))
				{
					Loger.Instance.ZalogujInformacje(string.Format("Zapis numeru do allegro.pl anulowany. Brak wyznaczonego id transakcji dla dokumentu {0}", dokument.Numer));
					return;
				}

				long idSprzedajacego = GetIdSprzedajacegoAllegroRest(dokument);
				if (idSprzedajacego == 0)
				{
					Loger.Instance.ZalogujInformacje("Zapis nr LP do Allegro.pl anulowany. Dokument " + dokument.NumerPelny + " nie nie ustalono id sprzedającego");
					return;
				}

				// The shipment number write is delegated to ObslugaZModulowRest, along with the
				// message service and history for its own reporting.
				ObslugaZModulowRest.WstawNumerListuDoTransakcjiAllegro(idTransakcji, idSprzedajacego, nadanie, _messageService, _historia);
			}
			catch (Exception e)
			{
				Loger.Instance.ZalogujBlad(e);
				WyswietlenieBleduService.Wyswietl(e);
			}

			Loger.Instance.ZalogujWydajnoscMetody(benchmark.Stop());
		}

		/// <summary>
		/// Resolves ids exactly like the shipment-number method, then changes the order status to
		/// _set.ZmienStatusAllegroNa, passing StatusWysylkiEnum.Wszystkie.
		/// </summary>
		private void ZmienStatusZamowieniaAllegro(DokumentSubiektGT dokument)
		{
			var benchmark = new Benchmark();
			try
			{
				string idTransakcji = GetIdTransakcjiAllegroRest(dokument);
				if (string.IsNullOrEmpty(idTransakcji))
				{
					Loger.Instance.ZalogujInformacje(string.Format("Zmiana statusu zamówienia allegro.pl anulowana. Brak wyznaczonego id transakcji dla dokumentu {0}", dokument.Numer));
					return;
				}

				long idSprzedajacego = GetIdSprzedajacegoAllegroRest(dokument);
				if (idSprzedajacego == 0)
				{
					Loger.Instance.ZalogujInformacje("Zmiana statusu zamówienia Allegro.pl anulowana. Dokument " + dokument.NumerPelny + " nie nie ustalono id sprzedającego");
					return;
				}

				ObslugaZModulowRest.ZmienStatusZamowienia(idTransakcji, idSprzedajacego, _set.ZmienStatusAllegroNa,
					StatusWysylkiEnum.Wszystkie, _messageService, _historia);
			}
			catch (Exception e)
			{
				Loger.Instance.ZalogujBlad(e);
				WyswietlenieBleduService.Wyswietl(e);
			}
			Loger.Instance.ZalogujWydajnoscMetody(benchmark.Stop());
		}

		/// <summary>
		/// Resolves the seller id from the first enabled source in this order: document category,
		/// remarks, custom-field login, custom-field numeric id. Only the first enabled source with
		/// input is tried, even if it yields nothing. Returns 0 when no id is found, and callers
		/// treat 0 as "skip".
		/// </summary>
		/// <summary>
		/// The document's Allegro order (transaction) id, from the source the settings name: the
		/// original number, the remarks or the document type's custom field, each read with its regex
		/// when one is set (first match). Empty when no source is on or nothing is found.
		/// </summary>
		private string GetIdTransakcjiAllegroRest(DokumentSubiektGT dokument)
		{
			// The first enabled source wins, and later sources are never consulted. For example,
			// with both the original-number and remarks switches on and an empty original number,
			// the result is empty even if the remarks hold an id.
			if (_set.IdTransakcjiAllegroRestWNrOryginalnym)
			{
				return WartoscWgWyrazenia(dokument.NumerOryginalu, _set.IdTransakcjiAllegroRestWNrOryginalnymRegex);
			}
			if (_set.IdTransakcjiAllegroRestWUwagach)
			{
				return WartoscWgWyrazenia(dokument.Uwaga, _set.IdTransakcjiAllegroRestWUwagachRegex);
			}
			if (_set.IdTransakcjiAllegroRestZPolaWlasnego)
			{
				// The null-conditional means a missing field list behaves like a missing entry for
				// this type: it is logged and returns empty.
				SUBIEKT_GT.INTERFEJSY.PoleWlasneSubiektGT pole = _set.IdTransakcjiAllegroRestZPolaWlasnegoPola?.FirstOrDefault(x => x.TypDokumentu == dokument.TypDokumentu);
				if (pole == null)
				{
					Loger.Instance.ZalogujInformacje("Brak pola własnego z id transakcji Allegro dla typu dokumentu " + dokument.TypDokumentu);
					return string.Empty;
				}
				// The field is read by its column name, and the configured regex is then applied
				// to its content.
				return WartoscWgWyrazenia(dokument.PolaWlasne.PobierzZawartoscPolaPoNazwie(pole.NazwaKolumny), _set.IdTransakcjiAllegroZPolaWlasnegoRestRegex);
			}
			return string.Empty;
		}

		/// <summary>
		/// The whole text without a regex, otherwise its first match (empty when none).
		/// </summary>
		private static string WartoscWgWyrazenia(string tekst, string wyrazenie)
		{
			// Null or whitespace text yields empty, whether or not a regex is set.
			if (string.IsNullOrWhiteSpace(tekst))
			{
				return string.Empty;
			}
			if (string.IsNullOrWhiteSpace(wyrazenie))
			{
				// Without a regex the whole text is returned trimmed, so " 123 " becomes "123". A
				// regex match, by contrast, is returned as matched.
				return tekst.Trim();
			}
			// For example, pattern \d+ on "Order 123-456" returns "123". An invalid pattern throws
			// ArgumentException, which the calling methods catch and display.
			var match = Regex.Match(tekst, wyrazenie);
			return match.Success ? match.Value : string.Empty;
		}

		private long GetIdSprzedajacegoAllegroRest(DokumentSubiektGT dokument)
		{
			// The category branch also requires a non-blank category. If the category is empty,
			// the switch is ignored and the next source is checked.
			if (_set.LoginSprzedajacegoAllegroRestWKategoriiDokumentu && !string.IsNullOrWhiteSpace(dokument.Kategoria))
			{
				return ObslugaZModulowRest.GetIdUzytkownikaPoLoginie(dokument.Kategoria, _messageService, _historia);
			}
			else if (_set.LoginSprzedajacegoRestWUwagach && !string.IsNullOrWhiteSpace(dokument.Uwaga))
			{
				// For remarks a regex is mandatory, because the whole remark is never used as a
				// login. Without a regex, the user is told and 0 is returned. A non-matching regex
				// returns 0 silently.
				if (!string.IsNullOrWhiteSpace(_set.LoginSprzedajacegoRestWUwagachRegex))
				{
					var match = Regex.Match(dokument.Uwaga, _set.LoginSprzedajacegoRestWUwagachRegex);
					if (match.Success)
					{
						return ObslugaZModulowRest.GetIdUzytkownikaPoLoginie(match.Value, _messageService, _historia);
					}
				}
				else
				{
					_messageService.Show("Nie ustawiono wyrażęnia regularnego do wyszukiwania loginu w uwagach dokumentu", "Numer LP do Allegro", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
				}
			}
			else if (_set.LoginSprzedajacegoRestZPolaWlasnego)
			{
				SUBIEKT_GT.INTERFEJSY.PoleWlasneSubiektGT pole = _set.LoginSprzedajacegoRestZPolaWlasnegoPola.FirstOrDefault
					(x => x.TypDokumentu == dokument.TypDokumentu);
				if (pole != null)
				{
					string loginSprzedajacego = dokument.PolaWlasne.PobierzZawartoscPolaPoNazwie(pole.NazwaKolumny);
					// The regex is optional here. When one is set and does not match, the login is
					// cleared and an important log entry records the pattern and the field value.
					if (!string.IsNullOrWhiteSpace(_set.LoginSprzedajacegoZPolaWlasnegoRestRegex))
					{
						var match = Regex.Match(loginSprzedajacego, _set.LoginSprzedajacegoZPolaWlasnegoRestRegex);
						if (match.Success)
						{
							loginSprzedajacego = match.Value;
						}
						else
						{
							Loger.Instance.ZalogujWaznaInformacje("Nie odczytano wartości loginu sprzedającego z pola własnego wyrażeniem "
								+ _set.LoginSprzedajacegoZPolaWlasnegoRestRegex + " na wartości pola '" + loginSprzedajacego
								+ "' dla dokumentu " + dokument.NumerPelny);
							loginSprzedajacego = string.Empty;
						}
					}
					
					// A blank login stops the process with an information log and falls through to
					// return 0.
					if (!string.IsNullOrWhiteSpace(loginSprzedajacego))
					{
						return ObslugaZModulowRest.GetIdUzytkownikaPoLoginie(loginSprzedajacego, _messageService, _historia);
					}
					else
					{
						Loger.Instance.ZalogujInformacje("Brak wartosci loginu sprzedającego odczytanej z pola własnego - zatrzymano wstawianie ner lp do allegro");
					}
				}
			}
			else if (_set.IdSprzedajacegoRestWPoluWlasnym)
			{
				SUBIEKT_GT.INTERFEJSY.PoleWlasneSubiektGT pole = _set.IdSprzedajacegoRestWPoluWlasnymPola.FirstOrDefault(x => x.TypDokumentu == dokument.TypDokumentu);
				if (pole != null)
				{
					// The id is read as text from the field configured for this document type,
					// then optionally narrowed by the regex.
					string idSprzedajacego = dokument.PolaWlasne.PobierzZawartoscPolaPoNazwie(pole.NazwaKolumny);
					if (!string.IsNullOrEmpty(_set.IdSprzedajacegoRestWPoluWlasnymRegex))
					{
						var match = Regex.Match(idSprzedajacego, _set.IdSprzedajacegoRestWPoluWlasnymRegex);
						if (match.Success)
						{
							idSprzedajacego = match.Value;
						}
						else
						{
							// A failed match clears the value, so the blank check below cancels
							// the action.
							idSprzedajacego = string.Empty;
						}
					}

					if (string.IsNullOrWhiteSpace(idSprzedajacego))
					{
						Loger.Instance.ZalogujInformacje("Wstawienie numeru listu do allegro zostało anulowane. Brak odczytanego id użytkownika z pola własnego " + pole.Nazwa + " i nałożeniu regexa: '"+_set.IdSprzedajacegoRestWPoluWlasnymRegex+"'  dało wynik: '"+ idSprzedajacego + "'");
						return 0;
					}

					long result = 0;
					// For example, "12345" returns 12345. A value of "0" is logged and returns 0.
					// Non-integer text such as "12.5" or "abc" is shown in a message box and
					// returns 0.
					if (long.TryParse(idSprzedajacego, out result))
					{
						if (result == 0)
						{
							Loger.Instance.ZalogujInformacje("Wstawienie numeru listu do allegro zostało anulowane. Odczytane id użytkownika z pola własnego " + pole.Nazwa + " i nałożeniu regexa: '" + _set.IdSprzedajacegoRestWPoluWlasnymRegex + "'  dało wynik: '" + idSprzedajacego + "'. Nie jest to liczba całkowita");
							return 0;
						}
						else
						{
							return result;
						}
					}
					else
					{
						_messageService.Show("Dla dokumentu: " + dokument.NumerPelny + " wartość w polu gdzie powinien być identyfikator sprzedającego nie jest liczbą całkowitą: '" + idSprzedajacego + "'.Nie wstawiono numeru listu do serwisu Allegro.pl", "Nr LP do Allegro", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
						return 0;
					}
				}
				else
				{
					Loger.Instance.ZalogujInformacje("Zapis nr LP do Allegro.pl anulowany. Dokument " + dokument.NumerPelny + " nie " +
						$"- brak skonfigurowanego pola własnego dla typu dokumentu: {dokument.TypDokumentu}");
					return 0;
				}
			}
			
			// Reached when no source switch is on, or when the chosen source produced no login.
			return 0;
		}
	}
}
