/*
 * Prepares carrier shipments for Subiekt GT documents, either one shipment per document or one
 * merged shipment for several documents. EksportujPojedynczo walks the documents in order. For
 * each one it refreshes the historical shipments, checks the delivery address, and optionally runs
 * fulfilment and order realisation. It then exports the document and calls
 * WykonajKrokiPoEksporciePojedynczo to push the shipment number and status changes back to the
 * document and related systems. EksportujPolaczone builds a DokumentZbiorczySubiektGt, exports it
 * once and applies the one resulting shipment record to the main and every additional document;
 * SprawdzPodobneIEksportuj reaches it after the user confirms merging with similar documents. All
 * paths share _set, _historia and the export service, and mark each handled document's source as
 * processed in _historia.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using DevExpress.Mvvm;
using DorvaTor.ModelSTD;
using DorvaTor.Model;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.SUBIEKT_GT.MODEL;
using DorvaTor.SUBIEKT_GT.ENUMS;
using DorvaTor.View.PRZEWOZNIK;
using DorvaTor.Model.PRZEWOZNIK.INTERFEJSY;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.COMON;
using DorvaTor.Model.COMON.ENUMS;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.View.COMMON.BLEDY;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.COMMON;
using DorvaTor.SUBIEKT_GT.MODEL.KOMPLETACJA;

namespace DorvaTor.SUBIEKT_GT.VIEW
{
	public partial class DokumentySubiektGTViewModel : PanelBaseViewModel
	{
		/// <summary>
		/// Exports each document on its own. zEdycja is reassigned from the fulfilment result, and
		/// because it is the parameter itself, that value carries over to the documents that follow
		/// in the same batch.
		/// </summary>
		private void EksportujPojedynczo(MetodaEksportuEnum metoda, List<DokumentSubiektGT> dokumenty, bool zEdycja, bool uruchomKmpletacje, bool realizujZamowienie)
		{
			Benchmark timer = new Benchmark();

			// Reads dokumenty[0] for the log, so the list must hold at least one document.
			Loger.Instance.ZalogujInformacje(string.Format("Uruchomiono przygotowanie listu dla dokumentów: {0} {1}", dokumenty.Count, dokumenty[0].NumerPelny));
			List<IEksportowalny> eksportowalne = new List<IEksportowalny>();
			for (int i = 0; i < dokumenty.Count; i++)
			{
				DokumentSubiektGT dokument = dokumenty[i];
				// The document is wrapped in a one-item list because
				// UzupelnijNadaniamiHistorycznymi works on lists.
				var listaDokumentowUzupelniania = new List<DokumentSubiektGT>() { dokument };
				UzupelnijNadaniamiHistorycznymi(listaDokumentowUzupelniania);
				SprawdzAdresDoreczenia(dokument, _set);

				// Fulfilment needs both the feature switch and the caller's request.
				if (AdminPrefs.Instance.FunkcjeWWersjach.SubiektGtKompletacja && uruchomKmpletacje)
				{
					bool kompletujDokument = true;
					// The null-conditional chain means a document with no earlier positive
					// verification goes straight to fulfilment without a question; "== true"
					// treats null as not finished.
					var koniecKompletacji = dokument.WeryfikacjaKompletnosci?.OstatniPozytywny;
					if (koniecKompletacji?.CzyZakonczona == true)
					{
						MessageBoxResult r1 = _messageService.Show(string.Format("Kompletacja dla dokumentu {0} została już przeprowadzona w {1}. Czy chcesz wykonać ją jeszcze raz?", dokument.NumerPelny, koniecKompletacji.Data), "Kompletacja",
						  MessageBoxButton.YesNoCancel, MessageBoxImage.Question, MessageBoxResult.Cancel);
						if (r1 == MessageBoxResult.No)
						{
							// Answering No turns fulfilment off for this document only.
							kompletujDokument = false;
						}
						else if (r1 == MessageBoxResult.Cancel)
						{
							// Cancel stops the whole batch, so documents after this one are not
							// processed and the closing summary log is not written either; No only
							// skips fulfilment for this document.
							return;
						}
					}
					if (kompletujDokument)
					{
						AkcjaPoZakonczeniuKompletacji rDo = GetKompletacja().KompletujDokument(dokument);
						// NieNieRob skips this document entirely: no realisation, no export and no
						// post-export steps.
						if (rDo == AkcjaPoZakonczeniuKompletacji.NieNieRob)
						{
							continue;
						}
						else if (rDo == AkcjaPoZakonczeniuKompletacji.WystawListPrzewozowy)
						{
							// WystawListPrzewozowy and WystawListPrzewozowyZEdycja decide whether
							// the list is edited; any other result leaves zEdycja unchanged.
							zEdycja = false;
						}
						else if (rDo == AkcjaPoZakonczeniuKompletacji.WystawListPrzewozowyZEdycja)
						{
							zEdycja = true;
						}
					}
				}


				// Realisation applies only to ZK documents and only when the feature and the
				// caller's flag are both on.
				if (AdminPrefs.Instance.FunkcjeWWersjach.SubiektGtRealizacjaZamowienia && realizujZamowienie && dokument.TypDokumentu == TypDokumentuSubiektGT.ZK)
				{
					if (dokument.CzyZkNiezrealizowane())
					{
						RealizujDomyslnieZMozliwaWysylka(dokument);
						// The document is re-read after realisation so its final number and status
						// reflect the new state before export.
						OdswierzDokument(dokument);
					}
					else if (dokument.CzyZkZrealizowane() && String.IsNullOrWhiteSpace(dokument.NumerKoncowy) && String.IsNullOrWhiteSpace(dokument.NumerZrodlowy) &&
						_ustawieniaRealizacjiZamowienia.SprawdzTypDocelowyDlaZrealizowanegoBezDokumentu)
					{
						var typWl = RealizacjaZamowieniaSubiektGt.WyznaczTypDokumentuRealizujacego(dokument, _ustawieniaRealizacjiZamowienia);
						// The user is asked only when the computed target type actually produces a
						// document.
						if (typWl != ENUMS.TypDokumentuRealizujacegoSubiektGt.BezDokumentu)
						{
							if (_messageService.Show("Dokument " + dokument.NumerPelny + " jest zrealizowany bez dokumentu" + Environment.NewLine
								+ "Status: " + dokument.StatusDokumentuOpis + Environment.NewLine
								+ "Czy cofnąć realizację dokumentu i zrealizować jako " + typWl.GetOpisAlboWartosc() + "?", "Subiekt GT - realizacja", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
							{
								// Realisation is redone only if the Sfera status change succeeds;
								// on failure the user is told and the document is still exported
								// as it stands.
								if (GetSfera().ZmienStatusDokumentu(dokument.ID, dokument.IdMagazynu, 7))
								{
									RealizujDomyslnieZMozliwaWysylka(dokument);
									OdswierzDokument(dokument);
								}
								else
								{
									_messageService.Show("Nie udało się zmienić stanu zamówienia na niezrealizowany."
										+ Environment.NewLine + "Zamówienie nie zostało zrealizowane", "Subiekt GT - realizacja", MessageBoxButton.OK, MessageBoxImage.Hand);
								}
							}
						}
					}
				}
				WyszukiwarkaKontrahentowWZrodlachFactory.Get(_historia);
				DokumentSubiektGtDoEksportu dokumentDoEksportu = new DokumentSubiektGtDoEksportu(
					dokument,
					_subiekt,
					_definicjePaczek,
					_mapowanieService,
					_historia.WartosciSlownikowe,
					_windowService,
					_historia);
				// Saving links to the realised or realising document requires both the profile
				// setting and the feature switch.
				dokumentDoEksportu.CzyRealizowanyJakoPowiazany = _set.ZapiszPowiazanieZRealizowanym && AdminPrefs.Instance.FunkcjeWWersjach.SubiektGtZapisPowiazanych;
				dokumentDoEksportu.CzyRealizujacyJakoPowiazany = _set.ZapiszPowiazanieZRealizujacym && AdminPrefs.Instance.FunkcjeWWersjach.SubiektGtZapisPowiazanych;
				// A null result means nothing was exported, so the document gets no post-export
				// steps and is not counted.
				IEksportowalny eksportowalny = _eksportService.EksportujPrzesylki(dokumentDoEksportu, metoda, zEdycja, _set.AutomatycznePrzygotowanieEtykietyZwrotnej);
				if (eksportowalny != null)
				{
					var nadanie = eksportowalny.GetNadanie();
					var dokumentZListem = dokument;
					// A shipment without a list number is still counted as exported, but only a
					// warning is shown and no post-export steps run.
					if (!NieprzetworzoneNadania.CzyListBezNumeru(nadanie))
					{
						WykonajKrokiPoEksporciePojedynczo(dokumentZListem, nadanie);
					}
					else
					{
						_messageService.Show("Przygotowany list otrzymał status " + nadanie.Status.SymbolStatusu + " (" + nadanie.Status.OpisStatusu + "). Nie będą wykonane akcje po eksporcie.", "Eksport", MessageBoxButton.OK, MessageBoxImage.Warning);
					}
					eksportowalne.Add(eksportowalny);
				}
			}


			Loger.Instance.ZalogujInformacje(String.Format("Zakonczono przygotowanie listów. Liczba wyeksportowanych: {0}", eksportowalne.Count));
			// The timing entry is written only when method performance logging is enabled.
			if (Loger.Instance.CzyWydajnoscMetody)
			{
				Loger.Instance.ZalogujWydajnoscMetody(timer.Stop());
			}
		}
		/// <summary>
		/// Runs the follow-up steps for one exported document. Any exception in the main block is
		/// logged and stops the remaining steps. Marking the source as processed and the carrier
		/// check still run afterwards.
		/// </summary>
		private void WykonajKrokiPoEksporciePojedynczo(DokumentSubiektGT dokumentZListem, ModelSTD.HISTORIA.RekordHistorii nadanie)
		{
			// The shortened record is built before the try block and is what the Allegro
			// eligibility checks use.
			RekordHistoriiSkrocony nadaniePobrane = new RekordHistoriiSkrocony(nadanie);

			try
			{
				SprawdzWsawNumerNadawczy(dokumentZListem, nadanie);
				SprawdzWsawLinkTrackingu(dokumentZListem, nadanie);
				// The source document is looked up only when an ID greater than zero is present.
				if (AdminPrefs.Instance.FunkcjeWWersjach.SubiektGtWstawianieNumeruLpDoDokumentuZrodlowego && _set.WstawNumerLpDoDokumentuZrodlowego && dokumentZListem.IdDokumentuZrodlowego > 0)
				{
					var dokumentZrodlowy = _subiekt.PobierzDokument(dokumentZListem.IdDokumentuZrodlowego, _kraje);
					if (dokumentZrodlowy != null)
					{
						SprawdzWsawNumerNadawczy(dokumentZrodlowy, nadanie);
					}
					else
					{
						// A missing source document is only logged, so the remaining steps
						// continue.
						Loger.Instance.ZalogujWaznaInformacje(string.Format("Nie udało się pobrać dokumentu źródłowego: {0} - {1} dla dokumentu {2} - {3}", dokumentZListem.IdDokumentuZrodlowego, dokumentZListem.NumerZrodlowy, dokumentZListem.ID, dokumentZListem.NumerPelny));
					}
				}
				if (AdminPrefs.Instance.FunkcjeWWersjach.SubiektGtWstawianieNumeruLpDoDokumentuKoncowego && _set.WstawNumerLpDoDokumentuKoncowego)
				{
					// When no final document exists, or it cannot be loaded, this step is silently
					// skipped.
					var daneDokumentuKoncowego = _subiekt.PobierzDaneDokumentuKoncowego(dokumentZListem.ID);
					if (daneDokumentuKoncowego != null)
					{
						var dokumentKoncowy = _subiekt.PobierzDokument(daneDokumentuKoncowego.Id, _kraje);
						if (dokumentKoncowy != null)
						{
							SprawdzWsawNumerNadawczy(dokumentKoncowy, nadanie);
						}
					}
				}
				// Allegro and Sello steps run only for export methods that return a list number;
				// the field, flag, category and print steps below run either way.
				if (!ModelSTD.COMON.MetodyEksportu.Instance.GetMetoda(nadanie.MetodaEksportu).CzyNieZwracaNumeruListu)
				{
					if (AdminPrefs.Instance.FunkcjeWWersjach.SubiektGtWstawienieNumeruListuDoAllegro && _set.WstawNrLpDoAllegroNaPodstawieSello && nadaniePobrane.CzyMoznaWstawiacDoAllegro())
					{
						WstawNumerListuDoAllegroNaPodstawieSello(dokumentZListem, _set.WstawNrLpDoAllegroNaPodstawieSelloPoZrodlowym, nadaniePobrane);
					}

					if (AdminPrefs.Instance.FunkcjeWWersjach.SubiektGtWstawienieNumeruListuDoAllegro && _set.WstawNrLpDoAllegroNaPodstawieDokumentu && nadaniePobrane.CzyMoznaWstawiacDoAllegro())
					{
						// Only logged, so the later steps still run for this document.
						Loger.Instance.ZalogujBlad(new Exception(ModelSTD.PRZEWOZNIK.WZA.AllegroHelpers.GetKomunikatBrakuWebApiDoWstawianiaListow()));
					}

					// Each Allegro variant has its own setting, so several can run for the same
					// document.
					if (AdminPrefs.Instance.FunkcjeWWersjach.SubiektGtWstawienieNumeruListuDoAllegro && _set.WstawNrLpDoAllegroRestNaPodstawieDokumentu && nadaniePobrane.CzyMoznaWstawiacDoAllegro())
					{
						WstawNumerListuDoAllegroRestNaPodstawieDokumentu(dokumentZListem, nadaniePobrane);
					}
					if (AdminPrefs.Instance.FunkcjeWWersjach.SubiektGtZmianaStatusuZamowieniaAllegro && _set.ZmienStatusAllegro)
					{
						ZmienStatusZamowieniaAllegro(dokumentZListem);
					}
					if (AdminPrefs.Instance.FunkcjeWWersjach.SubiektGtZapisNumeruWPaczceSello && _set.WstawNrLpDoOstatniejPaczkiSello)
					{
						SprawdzWstawNumerDoOstatniejPaczkiSello(dokumentZListem, nadanie);
					}
				}
				SprawdzZmienStanPola(dokumentZListem);
				SprawdzZmienFlageSfera(dokumentZListem);
				SprawdzZmienFlageBaza(dokumentZListem);
				SprawdzZmienKategorie(dokumentZListem);
				SprawdzWydrukujDokument(dokumentZListem);

				// The label file name can include the document number, the final document number
				// and the list number, each switched by its own setting.
				SprawdzZapisEtykiety(nadanie, dokumentZListem, _set.zapisEtykietyNumerDokumentuWNazwie,
					_set.zapisEtykietyNumerDokumentuKoncowegoWNazwie, _set.ZapisEtykietyNumerListuWNazwie, _set.ZapisEtykietySciezkaKatalogu);
				// The notification has its own try so its failure is shown to the user as well as
				// logged, which the other steps do not do.
				try
				{
					WyslijPowiadomienie(dokumentZListem, nadanie);
				}
				catch (Exception ex)
				{
					Loger.Instance.ZalogujBlad(ex);
					WyswietlenieBleduService.Wyswietl(ex);
				}
			}
			catch (Exception ex)
			{
				Loger.Instance.ZalogujBlad(ex);
			}
			// Outside the try block, so the source is marked processed with this shipment's ID
			// even when a step above failed.
			_historia.OznaczStanZrodlaJakoPrzetworzony(dokumentZListem.GetDaneZrodla(), nadanie.ID, AdminPrefs.Instance.GetIdZalogowanego());
			SprawdzCzyWszystkieZNosnikaMajaListy();
		}

		/// <summary>
		/// Offers to clear the scanned carrier once all its documents have lists; it does nothing
		/// when no carrier barcode is set or nothing is displayed.
		/// </summary>
		private void SprawdzCzyWszystkieZNosnikaMajaListy()
		{
			if (String.IsNullOrWhiteSpace(KodKreskowyNosnika))
			{
				return;
			}
			if (WyswietloneDokumenty == null || !WyswietloneDokumenty.Any())
			{
				return;
			}
			UzupelnijNadaniamiHistorycznymi(WyswietloneDokumenty.ToList()); //Jeszcze raz rozpoznanie listów, bo wykonująca się mogą zmienić pojedyncze dokumenty, ale nie całą kolekcję
			// The prompt to clear the carrier appears only when every displayed document is in
			// state WystawionyLP (list issued by the program); if even one lacks a shipment, the
			// carrier is kept.
			if (!WyswietloneDokumenty.All(x => x.Stan == Model.COMON.ENUMS.StanPobranegoDokumentu.WystawionyLP))
			{
				return;
			}
			// Only an explicit Yes clears the carrier.
			if (_messageService.ShowQuestion("Wszystkie dokumenty posiadają już listy przewozowe. Czy wyczyścić nośnik?") != MessageBoxResult.Yes)
			{
				return;
			}
			WyczyscNosnikExecute();
		}

		/// <summary>
		/// Copies only the source and final document links and the status fields from a fresh read;
		/// other in-memory properties are kept. It assumes the document can still be read.
		/// </summary>
		private void OdswierzDokument(DokumentSubiektGT pojedynczyDokument)
		{
			var odswiezony = _subiekt.PobierzDokument(pojedynczyDokument.ID, _kraje);
			pojedynczyDokument.IdDokumentuZrodlowego = odswiezony.IdDokumentuZrodlowego;
			pojedynczyDokument.NumerZrodlowy = odswiezony.NumerZrodlowy;
			pojedynczyDokument.KoncowyWystawil = odswiezony.KoncowyWystawil;
			pojedynczyDokument.NumerKoncowy = odswiezony.NumerKoncowy;
			pojedynczyDokument.StatusDokumentu = odswiezony.StatusDokumentu;
			pojedynczyDokument.StatusDokumentuEx = odswiezony.StatusDokumentuEx;
			pojedynczyDokument.StatusDokumentuExOpis = odswiezony.StatusDokumentuExOpis;
			pojedynczyDokument.StatusDokumentuOpis = odswiezony.StatusDokumentuOpis;
			pojedynczyDokument.StatusDokumentuOpisDodatkowy = odswiezony.StatusDokumentuOpisDodatkowy;
		}

		/// <summary>
		/// Exports several documents as one shipment. The merge settings are loaded from the
		/// current profile on first use and kept in the field for later calls.
		/// </summary>
		private void EksportujPolaczone(List<DokumentSubiektGT> dokumentyDoPolaczenia, MetodaEksportuEnum metoda, bool zEdycja)
		{
			Benchmark timer = new Benchmark();
			if (_ustawieniaLaczeniaDokumentow == null)
			{
				_ustawieniaLaczeniaDokumentow = _historia.PobierzUstawienieAktualnegoProfilu<UstawieniaLaczeniaDokumentowSubiektGt>(ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia.SubiektGtLaczenieDokumentow);
			}
			DokumentZbiorczySubiektGt dokumentZbiorczy = new DokumentZbiorczySubiektGt(_subiekt, _definicjePaczek, _mapowanieService, _windowService);
			foreach (DokumentSubiektGT dokument in dokumentyDoPolaczenia)
			{
				dokumentZbiorczy.DodajDokument(dokument);
			}
			dokumentZbiorczy.CzyRealizowanyJakoPowiazany = _set.ZapiszPowiazanieZRealizowanym && AdminPrefs.Instance.FunkcjeWWersjach.SubiektGtZapisPowiazanych;
			dokumentZbiorczy.CzyRealizujacyJakoPowiazany = _set.ZapiszPowiazanieZRealizujacym && AdminPrefs.Instance.FunkcjeWWersjach.SubiektGtZapisPowiazanych;
			// Positions of the main and every additional document are gathered into one list,
			// which collective fulfilment receives.
			var glownePozycje = _subiekt.PobierzPozycjeDokumentu(dokumentZbiorczy.Glowny.ID, dokumentZbiorczy.Glowny.CzyHandlowy);
			foreach (DokumentSubiektGT dokumentPolaczony in dokumentZbiorczy.Dodatkowe)
			{
				var pozycjeDodatkowe = _subiekt.PobierzPozycjeDokumentu(dokumentPolaczony.ID, dokumentPolaczony.CzyHandlowy);
				glownePozycje.AddRange(pozycjeDodatkowe);
			}
			// KompletujZbiorczo fulfils everything at once and KompletujOsobno fulfils document by
			// document; if neither is set, no fulfilment runs.
			if (_ustawieniaLaczeniaDokumentow.UruchamiajKompletacje)
			{
				if (_ustawieniaLaczeniaDokumentow.KompletujZbiorczo)
				{
					if (GetKompletacja().KompletujDokumenty(dokumentZbiorczy, glownePozycje) == AkcjaPoZakonczeniuKompletacji.NieNieRob)
					{
						// A NieNieRob result aborts the whole merged export with
						// KomunikatException before anything is exported; documents already
						// fulfilled stay fulfilled.
						throw new KomunikatException("Przerwano przygotowanie listu dla wielu dokumentów");
					}
				}
				else if (_ustawieniaLaczeniaDokumentow.KompletujOsobno)
				{
					KompletacjaSubiektGt m = GetKompletacja();
					if (m.KompletujDokument(dokumentZbiorczy.Glowny) == AkcjaPoZakonczeniuKompletacji.NieNieRob)
					{
						throw new KomunikatException("Przerwano przygotowanie listu dla wielu dokumentów");
					}
					foreach (var dokument in dokumentZbiorczy.Dodatkowe)
					{
						if (m.KompletujDokument(dokument) == AkcjaPoZakonczeniuKompletacji.NieNieRob)
						{
							throw new KomunikatException("Przerwano przygotowanie listu dla wielu dokumentów");
						}
					}
				}
			}
			// Realisation here is chosen by the status description text "Niezrealizowane", and no
			// refresh follows, unlike the single-document path.
			if (AdminPrefs.Instance.FunkcjeWWersjach.SubiektGtRealizacjaZamowienia && _ustawieniaRealizacjiZamowienia.UruchamiajPrzedPrzygotowaniemListu &&
					dokumentZbiorczy.Glowny.TypDokumentu == TypDokumentuSubiektGT.ZK && dokumentZbiorczy.Glowny.StatusDokumentuOpisDodatkowy == "Niezrealizowane")
			{
				RealizujDomyslnieZMozliwaWysylka(dokumentZbiorczy.Glowny);
			}
			foreach (var dokument in dokumentZbiorczy.Dodatkowe)
			{
				if (AdminPrefs.Instance.FunkcjeWWersjach.SubiektGtRealizacjaZamowienia && _ustawieniaRealizacjiZamowienia.UruchamiajPrzedPrzygotowaniemListu &&
					dokument.TypDokumentu == TypDokumentuSubiektGT.ZK && dokument.StatusDokumentuOpisDodatkowy == "Niezrealizowane")
				{
					RealizujDomyslnieZMozliwaWysylka(dokument);
				}
			}
			// Brak (no method given, as for "Przygotuj jeden") means the user picks one for the
			// merged shipment.
			if (metoda == MetodaEksportuEnum.Brak)
			{
				metoda = WyznaczenieMetodyEksportu("Wybierz metodę eksportu dokumentów " + dokumentZbiorczy.Zlaczony.NumerPelny,
					dokumentZbiorczy.Zlaczony);
			}
			// The address check runs on the merged document, the one actually exported.
			SprawdzAdresDoreczenia(dokumentZbiorczy.Zlaczony, _set);
			// WymuszajEdycjeListu can only turn editing on; otherwise the caller's choice stands.
			if (_ustawieniaLaczeniaDokumentow.WymuszajEdycjeListu)
			{
				zEdycja = true;
			}
			WyszukiwarkaKontrahentowWZrodlachFactory.Get(_historia);
			_eksportService.EksportujPrzesylki(new List<IEksportowalny>() { dokumentZbiorczy }, metoda, zEdycja, out List<IEksportowalny> eksportowalne);
			if (eksportowalne != null && eksportowalne.Any())
			{
				// The first exported item is cast back to the merged type, and its shipment record
				// is copied to the local merged document.
				DokumentZbiorczySubiektGt dokumentyExportowane = (DokumentZbiorczySubiektGt)eksportowalne.FirstOrDefault();
				ModelSTD.HISTORIA.RekordHistorii nadanie = dokumentyExportowane.GetNadanie();
				dokumentZbiorczy.SetNadanie(dokumentyExportowane.GetNadanie());
				// Every member gets the same shipment number, field, flag, category and print
				// steps and is marked processed with the same shipment ID. These steps are not in
				// a try block, so an exception reaches the caller.
				SprawdzWsawNumerNadawczy(dokumentZbiorczy.Glowny, nadanie);
				SprawdzZmienStanPola(dokumentZbiorczy.Glowny);
				SprawdzZmienFlageSfera(dokumentZbiorczy.Glowny);
				SprawdzZmienFlageBaza(dokumentZbiorczy.Glowny);
				SprawdzZmienKategorie(dokumentZbiorczy.Glowny);
				SprawdzWydrukujDokument(dokumentZbiorczy.Glowny);
				_historia.OznaczStanZrodlaJakoPrzetworzony(dokumentZbiorczy.Glowny.GetDaneZrodla(), nadanie.ID, AdminPrefs.Instance.GetIdZalogowanego());

				foreach (var dokument in dokumentZbiorczy.Dodatkowe)
				{
					SprawdzWsawNumerNadawczy(dokument, nadanie);
					SprawdzZmienStanPola(dokument);
					SprawdzZmienFlageSfera(dokument);
					SprawdzZmienFlageBaza(dokument);
					SprawdzZmienKategorie(dokument);
					SprawdzWydrukujDokument(dokument);
					_historia.OznaczStanZrodlaJakoPrzetworzony(dokument.GetDaneZrodla(), nadanie.ID, AdminPrefs.Instance.GetIdZalogowanego());
				}
				// Either one notification for the merged document or one per member; if neither
				// setting is on, none is sent.
				if (_ustawieniaLaczeniaDokumentow.PowiadomienieZbiorcze)
				{
					WyslijPowiadomienie(dokumentZbiorczy.Zlaczony, nadanie);
				}
				else if (_ustawieniaLaczeniaDokumentow.PowiadomienieOsobne)
				{
					WyslijPowiadomienie(dokumentZbiorczy.Glowny, nadanie);
					foreach (var dokument in dokumentZbiorczy.Dodatkowe)
					{
						WyslijPowiadomienie(dokument, nadanie);
					}
				}
			}
			Loger.Instance.ZalogujWydajnoscMetody(timer.Stop());

		}

		/// <summary>
		/// Returns true only when similar documents were found, the user chose to merge them, and
		/// the merged export ran. Otherwise the caller is left to handle the document.
		/// </summary>
		private bool SprawdzPodobneIEksportuj(DokumentSubiektGT dokumentDoSprawdzenia, MetodaEksportuEnum metoda, bool zEdycja)
		{
			Benchmark timer = new Benchmark();
			bool polaczono = false;
			// The search starts LiczbaDniDoWyszukiwania days before today, for example three days
			// back for a value of 3, and has no upper date bound.
			var dataOd = DateTime.Today.AddDays(-1 * _ustawieniaLaczeniaDokumentow.LiczbaDniDoWyszukiwania);
			var filtr = new ParametryWyszukiwaniaDokumentu();
			List<DokumentSubiektGT> dokumenty = _subiekt.WyszukajDokumenty(filtr, dataOd, DateTime.MaxValue, _set, _kraje);
			UzupelnijNadaniamiHistorycznymi(dokumenty);
			var listaMozliwychDopolaczenia = WyszukiwaniePodobnychDokumentow.Wyszukaj(_ustawieniaLaczeniaDokumentow, dokumenty, dokumentDoSprawdzenia);
			// The dialog opens even for a single candidate.
			if (listaMozliwychDopolaczenia.Count >= 1)
			{
				PodobneDokumentyViewModel v = new PodobneDokumentyViewModel(dokumentDoSprawdzenia, listaMozliwychDopolaczenia);
				new PodobneDokumentyView(v).ShowDialog();
				if (v.CzyPolaczyc)
				{
					// The checked document is placed first, followed by the candidates in the
					// order found.
					var listaPolaczona = new List<DokumentSubiektGT>() { dokumentDoSprawdzenia };
					listaPolaczona.AddRange(listaMozliwychDopolaczenia);
					EksportujPolaczone(listaPolaczona, metoda, zEdycja);
					polaczono = true;
				}
			}
			Loger.Instance.ZalogujWydajnoscMetody(timer.Stop());
			return polaczono;
		}

	}
}
