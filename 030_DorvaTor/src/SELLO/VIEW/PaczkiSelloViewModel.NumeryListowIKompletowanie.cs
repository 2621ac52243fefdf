/*
 * Writes shipping label numbers back to Subiekt nexo documents and Allegro transactions, and runs
 * completion (kompletacja) for Sello parcels, then issues a label according to the result.
 * KompletujDokument picks one completion source from the settings in a fixed priority: Sello
 * parcel items first, then the Subiekt GT final document, then the Subiekt nexo final document. It
 * returns an AkcjaPoZakonczeniuKompletacji, which WykonajKrokiPoKompletacjI turns into an export
 * through Eksportuj. The instance methods share the view model's settings (_setKompletacja),
 * history store (_historia) and Sello service. UzupelnijBrakujacePowiazania separately adds
 * missing order and final-document links for a batch of parcels.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using DorvaTor.Model;
using DorvaTor.Model.COMON;
using DorvaTor.Model.COMON.ABSTRAKTY;
using DorvaTor.Model.COMON.ENUMS;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.KOMPLETACJA;
using DorvaTor.Model.SubiektNexo.DOKUMENTY;
using DorvaTor.Model.SubiektNexo.USTAWIENIA;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.SELLO.MODEL;
using DorvaTor.SUBIEKT_GT;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.INTERFEJSY.KOMPLETACJA;
using DorvaTor.SUBIEKT_GT.MODEL;
using DorvaTor.SUBIEKT_GT.MODEL.KOMPLETACJA;
using DorvaTor.SUBIEKT_NEXO;
using DorvaTor.SUBIEKT_NEXO.MODEL;
using DorvaTor.SUBIEKT_NEXO.VIEW;
using DorvaTor.View;
using DorvaTor.View.ALLEGRO;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.View.COMMON.BLEDY;
using DorvaTor.View.HISTORIA;
using DorvaTor.View.KOMPLETACJA;
using DorvaTor.View.UPRAWNIENIA.INTERFEJSY;
using DorvaTor.Model.ALLEGRO.INTERFEJSY;
using DorvaTor.Model.ALLEGRO.MODEL;
using DorvaTor.Model.ALLEGRO.OPERACJE;
using DorvaTor.External.Allegro;
using DorvaTor.ModelSTD.SLOWNIKI;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.USTAWIENIA;
using DorvaTor.External.Apaczka;
using System.Windows.Forms;
using DorvaTor.ModelSTD.SLOWNIKI.ENUMS;
using DevExpress.Xpf.Core;
using Newtonsoft.Json;
using DorvaTor.Model.ALLEGRO;
using DorvaTor.View.USTAWIENIA;
using DorvaTor.SUBIEKT_GT.SFERA;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.Model.SubiektNexo;
using DorvaTor.SELLO.MODEL;
using System.Windows.Forms.VisualStyles;
using DorvaTor.SUBIEKT_NEXO;

namespace DorvaTor.SELLO.VIEW
{
	public partial class PaczkiSelloViewModel : PanelBaseViewModel
	{
		/// <summary>
		/// Reads the nexo connection settings on each call and builds a new service from them. When
		/// ZapiszNrLp returns false, the user sees an information box. Exceptions are logged and
		/// shown here and not rethrown, so the caller keeps going after a failed write.
		/// </summary>
		private static void WstawNumerListuDoSubiektaNexo(long idDokumentu, string numerDokumentu, string numerListu)
		{
			try
			{
				KonfiguracjaPolaczeniaDoSubiektNexo konfiguracja = KonfiguracjaPolaczeniaDoSubiektNexo.Odczytaj();
				bool czyWprowadzoneUstawienia = konfiguracja.CzyWprowadzoneUstawienia;
				// Without saved settings no service is created and nothing is written; the user is
				// only told that the settings are missing.
				if (czyWprowadzoneUstawienia)
				{
					SubiektNexoService subiektNexoService = new SubiektNexoService(konfiguracja);
					if (!subiektNexoService.ZapiszNrLp(idDokumentu, numerDokumentu, numerListu))
					{
						DXMessageBox.Show("Nie udało się zapisać numeru listu (" + numerListu + ") do dokumentu " + numerDokumentu, "Zapisa nr LP do Subiekta nexo", MessageBoxButton.OK, MessageBoxImage.Asterisk);
					}
				}
				else
				{
					DXMessageBox.Show("Brak wprowadzonych ustawień Subiekta Nexo", "Zapis nr LP do Subiekta nexo", MessageBoxButton.OK, MessageBoxImage.Asterisk);
				}
			}
			catch (Exception ex)
			{
				Loger.Instance.ZalogujBlad(string.Format("Błąd przy wstawianiu numeru listu {0} do dokumentu Subiekta nexo: {1} - {2}", numerListu, idDokumentu, numerDokumentu), ex);
				DXMessageBox.Show("Przy próbie wstawienia numeru listu do Subiekta nexo wystąpiły błędy:" + ex.Message, "Zapis nr LP do Subiekta nexo", MessageBoxButton.OK, MessageBoxImage.Hand);
			}
		}

		/// <summary>
		/// Chooses the Allegro transactions that should receive the label number. For a grouped
		/// parcel it loads every grouped transaction under the parcel's IdTransakci and sends the
		/// number to each of them. Otherwise it uses the parcel's own form id and Allegro user id.
		/// The per-transaction overload catches its own exceptions, so one failing transaction does
		/// not stop the remaining ones in the loop.
		/// </summary>
		private static void WstawNumerListuDoTransakcjiAllegroRest(RekordPaczkiSello wyeksportowanaPaczka, RekordHistoriiSkrocony nadanie, IMessageBoxService messageService, Historia historia, SelloService sello, bool ignorujKomunikatONieWstawieniu)
		{
			try
			{
				bool czyGrupa = wyeksportowanaPaczka.CzyGrupa;
				if (czyGrupa)
				{
					List<ZgrupowanieTransakcjiSello> zgrupowania = sello.PobierzZgrupowane(wyeksportowanaPaczka.IdTransakci);
					bool czySaZgrupowania = zgrupowania.Any<ZgrupowanieTransakcjiSello>();
					if (czySaZgrupowania)
					{
						// Group rows can repeat a transaction id, so ids are made distinct. The
						// first row with that id supplies the Allegro user. For example, rows A,
						// A, B give two calls, one for A and one for B. FirstOrDefault cannot
						// return null here, because each id comes from the same list.
						foreach (string idZamowienia in (from x in zgrupowania
						select x.IdTransakcji).Distinct<string>().ToList<string>())
						{
							ZgrupowanieTransakcjiSello zgrupowanieTransakcjiSello = zgrupowania.FirstOrDefault((ZgrupowanieTransakcjiSello x) => x.IdTransakcji == idZamowienia);
							PaczkiSelloViewModel.WstawNumerListuDoTransakcjiAllegroRest(zgrupowanieTransakcjiSello.IdTransakcji, zgrupowanieTransakcjiSello.IdUzytkownikaAllegro, nadanie, messageService, historia, ignorujKomunikatONieWstawieniu);
						}
					}
				}
				else
				{
					// int.Parse throws on an empty or non-numeric user id; that exception is
					// caught below, logged and shown. The int is widened to the long parameter.
					PaczkiSelloViewModel.WstawNumerListuDoTransakcjiAllegroRest(wyeksportowanaPaczka.IdFormularzaAllegro, int.Parse(wyeksportowanaPaczka.IdUzytkownikaAllegro), nadanie, messageService, historia, ignorujKomunikatONieWstawieniu);
				}
			}
			catch (Exception ex)
			{
				Loger.Instance.ZalogujBlad(ex);
				WyswietlenieBleduService.Wyswietl(ex);
			}
		}

		/// <summary>
		/// Builds the Allegro REST pieces for one transaction. A single HistoriaAllegro instance
		/// serves both as the token store used by the REST client and as the log of passed labels,
		/// while the account lookup gets its own instance over the same history. Any errors in the
		/// returned info are reported unless the caller asked to suppress them.
		/// </summary>
		private static void WstawNumerListuDoTransakcjiAllegroRest(string idTransakcji, long idUzytkonwika, RekordHistoriiSkrocony nadanie, IMessageBoxService messageService, Historia histoira, bool ignorujKomunikatONieWstawieniu)
		{
			try
			{
				IHIstoriaAllegroZarzadzanieKontami konta = new HistoriaAllegro(histoira);
				HistoriaAllegro historiaAllegro = new HistoriaAllegro(histoira);
				IHisotoriaAllegroZapiszToken zapiszToken = historiaAllegro;
				IHistoriaAllegroZapiszLogPrzekazanaListu zapiszLogPrzekazanaListu = historiaAllegro;
				IApiDodajPrzesylkiDoTransakcjiRest rest = new ApiDodajPrzesylkiDoTransakcjiRest(zapiszToken);
				InfoODodanejPrzesylceAllegroRest info = ModulAllegroRest.DodajNrLpDoTransakcjiAllegroSprzedawcy(idTransakcji, idUzytkonwika.ToString(), new ListDoWstawienia(nadanie), konta, zapiszLogPrzekazanaListu, rest);
				// The flag suppresses only the report of labels that were not added; exceptions
				// from the call are still logged and displayed in the catch block.
				bool czyPokazacBledy = !ignorujKomunikatONieWstawieniu && info.CzySaBledy();
				if (czyPokazacBledy)
				{
					messageService.Show("Przy dodawaniu numeru listu do transakcji w serwisie Allegro.pl wystąpiły błędy" + Environment.NewLine + string.Format("Nr LP: {0}, metoda: {1}", nadanie.NumerListu, nadanie.MetodaEksportu) + Environment.NewLine + info.GetListaNiedodanych(), "Numer LP do Allegro", MessageBoxButton.OK, MessageBoxImage.Hand);
				}
			}
			catch (Exception ex)
			{
				Loger.Instance.ZalogujBlad(ex);
				WyswietlenieBleduService.Wyswietl(ex);
			}
		}

		/// <summary>
		/// Returns the action to take after completion, or NieNieRob when nothing was completed.
		/// Parcel completion wins when it is enabled. Otherwise the Subiekt GT final document is
		/// used, and the nexo final document is tried only when GT completion is not enabled.
		/// </summary>
		private AkcjaPoZakonczeniuKompletacji KompletujDokument(RekordPaczkiSello paczka)
		{
			bool kompletujPaczke = this._setKompletacja.KompletujPaczke;
			AkcjaPoZakonczeniuKompletacji result;
			if (kompletujPaczke)
			{
				result = this.KompletujPaczke(paczka);
			}
			else
			{
				// GT completion needs both the profile setting and the version feature flag to be
				// on; either one alone is not enough.
				bool czyKompletowacDokumentGt = this._setKompletacja.KompletujDokumentKoncowy && AdminPrefs.Instance.FunkcjeWWersjach.SelloKompletacjaDokumentuKoncowegoSubiektGt;
				if (czyKompletowacDokumentGt)
				{
					// IdParagonu above zero marks a linked final document. Without one the GT
					// branch returns NieNieRob with no message, unlike the nexo branch below.
					bool czyJestDokumentKoncowy = paczka.IdParagonu > 0L;
					if (czyJestDokumentKoncowy)
					{
						KonfiguracjaBazySubiektGT konfiguracja = KonfiguracjaBazySubiektGT.Odczytaj();
						SubiektGTService subiektService = new SubiektGTService(konfiguracja);
						SferaGtService sferaService = new SferaGtService(new BazaSybiektGT(konfiguracja));
						DokumentSubiektGT dokument = subiektService.PobierzDokument(paczka.IdParagonu, new ListaKrajow(this._historia.Kraje));
						bool czyZnalezionoDokument = dokument != null;
						if (czyZnalezionoDokument)
						{
							// The same GT and Sfera service instances are passed for several
							// separate interface parameters, and _historia likewise fills more
							// than one role.
							DorvaTor.SUBIEKT_GT.MODEL.KOMPLETACJA.KompletacjaSubiektGt kompletacja = new DorvaTor.SUBIEKT_GT.MODEL.KOMPLETACJA.KompletacjaSubiektGt(this._bazaUstawien.PobierzUstawienieAktualnegoProfilu<UstawieniaKompletacjiSubiektGt>(RodzajUstawienia.SubiektGtKompletacja), subiektService, subiektService, subiektService, subiektService, sferaService, sferaService, this._historia, subiektService, sferaService, this._messageService, this._windowService, this._kontrolaUzytkownika, sferaService, this._historia);
							AkcjaPoZakonczeniuKompletacji wykonanaAkcja = kompletacja.KompletujDokument(dokument);
							DaneKompletacji dane = kompletacja.DaneWykonanejKompletacji;
							bool czySaDaneKompletacji = dane != null;
							if (czySaDaneKompletacji)
							{
								// Before the result is saved to history, its source is replaced
								// with the parcel's own source and any extra sources are cleared.
								// The parcel's completeness status is then refreshed from the same
								// data.
								dane.Zrodlo = paczka.GetDaneZrodla();
								dane.DodatkoweZrodla = null;
								new HistoriaKompletacji(this._historia, this._historia).DodajKompletacje(dane);
								StanWeryfikacjiKompletnosci statusKompletnosciDokumentu = StanWeryfikacjiKompletnosci.ZDanychKompletacji(dane);
								paczka.AktualizujInfoOKompletacji(statusKompletnosciDokumentu);
							}
							// The action chosen in the completion window is returned even when no
							// completion data was produced.
							result = wykonanaAkcja;
						}
						else
						{
							this._messageService.Show(string.Format("Nie znaleziono dokumentu o id {0} w bazie danych Subiekta GT", paczka.IdParagonu), "Sello - kompletacja", MessageBoxButton.OK, MessageBoxImage.Hand);
							result = AkcjaPoZakonczeniuKompletacji.NieNieRob;
						}
					}
					else
					{
						result = AkcjaPoZakonczeniuKompletacji.NieNieRob;
					}
				}
				else
				{
					// Like GT, nexo completion requires both the setting and the version feature
					// flag.
					bool czyKompletowacDokumentNexo = this._setKompletacja.KompletujDokumentKoncowySubiektaNexo && AdminPrefs.Instance.FunkcjeWWersjach.SelloKompletacjaDokumentuKoncowegoSubiektNexo;
					if (czyKompletowacDokumentNexo)
					{
						bool brakDokumentuKoncowego = paczka.IdParagonu <= 0L;
						if (brakDokumentuKoncowego)
						{
							this._messageService.ShowError("Nie można uruchomić kompletacji paczki " + paczka.SymbolPaczki + " - brak numeru dokumentu kkońcowego", null);
							result = AkcjaPoZakonczeniuKompletacji.NieNieRob;
						}
						else
						{
							KonfiguracjaPolaczeniaDoSubiektNexo konfiguracjaNexo = KonfiguracjaPolaczeniaDoSubiektNexo.Odczytaj();
							SubiektNexoService subiektNexoService = new SubiektNexoService(konfiguracjaNexo);
							DokumentSubiektNexo dokumentNexo = subiektNexoService.PobierzDokument(paczka.IdParagonu, true, new UstawieniaWyboruAdresuSubiektNexo());
							bool brakDokumentu = dokumentNexo == null;
							if (brakDokumentu)
							{
								this._messageService.ShowError(string.Format("Nie znaleziono dokumentu o id {0} w bazie danych Subiekta nexo", paczka.IdParagonu), "Sello - kompletacja");
								result = AkcjaPoZakonczeniuKompletacji.NieNieRob;
							}
							else
							{
								// Reads the nexo completion settings of the current profile; the
								// logged-in user is passed along to the completion.
								UstawieniaKompletacjiSubiektNexo ustawienia = this._bazaUstawien.PobierzUstawienieAktualnegoProfilu<UstawieniaKompletacjiSubiektNexo>(RodzajUstawienia.SubiektNexoKompletacja);
								KompletacjaSubiektNexo kompletacjaNexo = new KompletacjaSubiektNexo(subiektNexoService, ustawienia, this._messageService, this._historia, this._kontrolaUzytkownika, this._windowService, this._historia);
								AkcjaPoZakonczeniuKompletacji wykonanaAkcjaNexo = kompletacjaNexo.Kompletuj(dokumentNexo, AdminPrefs.Instance.GetUzytkownikaZalogowanego());
								DaneKompletacji daneNexo = kompletacjaNexo.DaneWykonanejKompletacji;
								bool czySaDaneKompletacjiNexo = daneNexo != null;
								if (czySaDaneKompletacjiNexo)
								{
									daneNexo.Zrodlo = paczka.GetDaneZrodla();
									daneNexo.DodatkoweZrodla = null;
									new HistoriaKompletacji(this._historia, this._historia).DodajKompletacje(daneNexo);
									StanWeryfikacjiKompletnosci statusKompletnosciDokumentuNexo = StanWeryfikacjiKompletnosci.ZDanychKompletacji(daneNexo);
									paczka.AktualizujInfoOKompletacji(statusKompletnosciDokumentuNexo);
								}
								result = wykonanaAkcjaNexo;
							}
						}
					}
					else
					{
						// Reached when none of the three completion sources is enabled.
						this._messageService.Show("Nie wybrano źródła kompletacji. Sprawdź ustawienia kompletacji.", "Sello - Kompletacja", MessageBoxButton.OK, MessageBoxImage.Hand);
						result = AkcjaPoZakonczeniuKompletacji.NieNieRob;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Runs completion of a Sello parcel's items in a modal window and returns the action the
		/// user chose there. When the parcel has no items, the user is asked instead whether to
		/// issue a label with or without editing.
		/// </summary>
		private AkcjaPoZakonczeniuKompletacji KompletujPaczke(RekordPaczkiSello paczka)
		{
			Loger.Instance.ZalogujInformacje("Uruchomiono kompletację paczki: " + paczka.SymbolDostawcy);
			bool brakUstawienKompletacji = this._setKompletacja == null;
			if (brakUstawienKompletacji)
			{
				// A missing settings object is replaced with defaults before it is used below.
				this._setKompletacja = new UstawieniaKompletacjiSello();
			}
			List<PozycjaPaczkiSelloDoKompletacji> pozycje = this._sello.PobierzPozycjeDoKompletacji(paczka.ID);
			AkcjaPoZakonczeniuKompletacji result;
			if (pozycje != null && pozycje.Any<PozycjaPaczkiSelloDoKompletacji>())
			{
				List<long> idTowarow = (from x in pozycje
				select (long)x.IdTowaru).Distinct<long>().ToList<long>();
				// External field values (the location) are fetched only when both the feature flag
				// and the setting are on. Otherwise the empty list makes danePoza null for every
				// item, and the lambda below, which reads PoleZewnetrzneZLokalizacja, is never
				// called.
				List<PoleZewnetrzneTowaruSello> daneDodatkowe = (AdminPrefs.Instance.FunkcjeWWersjach.SelloLokalizacjaZPolaZewnetrznego && this._setKompletacja.PokazujLokalizacjeZPolaZewnetrznego) ? this._sello.PobierzZawartoscPolTowaru(idTowarow) : new List<PoleZewnetrzneTowaruSello>();
				List<IPozycjaDoKompletacji> poz = new List<IPozycjaDoKompletacji>();
				using (List<PozycjaPaczkiSelloDoKompletacji>.Enumerator enumerator = pozycje.GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						PozycjaPaczkiSelloDoKompletacji pozycja = enumerator.Current;
						// Matches on both the item id and the configured field id; the first match
						// wins if several exist.
						PoleZewnetrzneTowaruSello danePoza = daneDodatkowe.FirstOrDefault((PoleZewnetrzneTowaruSello x) => x.IdTowaru == pozycja.IdTowaru && x.IdPola == this._setKompletacja.PoleZewnetrzneZLokalizacja.Id);
						poz.Add(pozycja.KonwertujNaPozycjeDoKompletacji(this._setKompletacja.PoleZKodem, danePoza));
					}
				}
				IOknoPytaniaOliczbeJednostek okno = IOknoPytaniaOliczbeJednostekFactory.Get(this._setKompletacja.UstawieniaPytaniaOLiczbeJednostek);
				IDrobnica drobnica = IDrobnicaFactory.Get(this._setKompletacja.UstawieniaDrobnicy, paczka.SymbolPaczki, paczka.IdTransakci.ToString());
				List<NotatkaSello> notatki = this._sello.PobierzNotatki(paczka.ID, paczka.IdTransakci);
				IKompletowanyDokument dokument = new PaczkaSelloDoKompletacji(paczka, notatki, this._setKompletacja.UstawieniaWyswietlaniaNotatek);
				// Notes are passed as popup text only when that setting is on; otherwise an empty
				// string is used.
				string uwagi = this._setKompletacja.WyswietlajNotatkiJakoPopup ? dokument.GetDaneKompletowanegoDokumentu().Uwagi : string.Empty;
				bool kompletacjaWszystkiego = AdminPrefs.Instance.FunkcjeWWersjach.SelloKompletacjaWszystkiego;
				KompletacjaViewModel pvm = new KompletacjaViewModel(this._sello, poz, this._historia, this._historia, dokument, this._setKompletacja.GetKodyAkcji(), this._setKompletacja.ZamkniecieOknaPoKompletacji, okno, drobnica, this._setKompletacja.WidocznoscSekcji, AdminPrefs.Instance.GetUzytkownikaZalogowanego(), null, this._messageService, this._setKompletacja.DomyslnaAkcjaPoKompletacji, this._kontrolaUzytkownika, this._windowService, null, AdminPrefs.Instance.FunkcjeWWersjach.SelloKompletacjaZmianaIlosci, kompletacjaWszystkiego, AdminPrefs.Instance.FunkcjeWWersjach.SelloKompletacjaPrzerwanie, false, uwagi, this._setKompletacja.NotatkiJakoPopupUstawieniaOkna);
				// ShowDialog blocks until the window closes, so DalszaAkcja is read only after the
				// user has finished.
				new KompletacjaView(pvm).ShowDialog();
				Loger.Instance.ZalogujInformacje(string.Format("Zakończono kompletację dokumentu: {0} - akcja: {1}", paczka.SymbolPaczki, pvm.DalszaAkcja));
				result = pvm.DalszaAkcja;
			}
			else
			{
				// Yes maps to a label with editing and No to a label without editing. Cancel, or
				// closing the box, maps to NieNieRob.
				MessageBoxResult dr = this._messageService.Show(string.Concat(new string[]
				{
					"Nie znaleziono towarów dla paczki: ",
					paczka.SymbolPaczki,
					". Czy chcesz wystawić list z edycją?",
					Environment.NewLine,
					"Yes - wystawienie listu z edycją",
					Environment.NewLine,
					"No - wystawienie listu",
					Environment.NewLine,
					"Cancel - anulowanie"
				}), "Kompletacja", MessageBoxButton.YesNoCancel, MessageBoxImage.Question);
				bool czyZEdycja = dr == MessageBoxResult.Yes;
				if (czyZEdycja)
				{
					result = AkcjaPoZakonczeniuKompletacji.WystawListPrzewozowyZEdycja;
				}
				else
				{
					bool czyBezEdycji = dr == MessageBoxResult.No;
					if (czyBezEdycji)
					{
						result = AkcjaPoZakonczeniuKompletacji.WystawListPrzewozowy;
					}
					else
					{
						result = AkcjaPoZakonczeniuKompletacji.NieNieRob;
					}
				}
			}
			return result;
		}

		private void WykonajKrokiPoKompletacjI(AkcjaPoZakonczeniuKompletacji akcja, RekordPaczkiSello paczka)
		{
			// NieNieRob is swapped for the configured default action. If that default is NieNieRob
			// too, or any action other than the two label actions, nothing is exported.
			bool brakAkcji = akcja == AkcjaPoZakonczeniuKompletacji.NieNieRob;
			if (brakAkcji)
			{
				akcja = this._setKompletacja.DomyslnaAkcjaPoKompletacji;
			}
			bool czyWystawicList = akcja == AkcjaPoZakonczeniuKompletacji.WystawListPrzewozowy;
			if (czyWystawicList)
			{
				// The user picks an export method based on the parcel's supplier and shipping
				// method. The third Eksportuj argument is false here and true in the editing
				// branch below.
				MetodaEksportuEnum metoda = this.WyznaczenieMetodyEksportu("Wybierz metodę eksportu dokumentu " + paczka.SymbolPaczki, paczka.SymbolDostawcy, paczka.SposobWysylki);
				this.Eksportuj(metoda, paczka, false, false);
			}
			else
			{
				bool czyWystawicListZEdycja = akcja == AkcjaPoZakonczeniuKompletacji.WystawListPrzewozowyZEdycja;
				if (czyWystawicListZEdycja)
				{
					MetodaEksportuEnum metodaZEdycja = this.WyznaczenieMetodyEksportu("Wybierz metodę eksportu dokumentu " + paczka.SymbolPaczki, paczka.SymbolDostawcy, paczka.SposobWysylki);
					this.Eksportuj(metodaZEdycja, paczka, true, false);
				}
			}
		}

		/// <summary>
		/// One links dialog and one list of external systems are shared by all parcels. For each
		/// parcel, its order and final document count as sources only when their Id is neither
		/// empty nor "0". Those sources are passed so that missing links to the parcel's own source
		/// can be added. Parcels with neither source are skipped.
		/// </summary>
		private void UzupelnijBrakujacePowiazania(List<RekordPaczkiSello> paczki)
		{
			DodawaniePowiazan dialogPowiazania = new DodawaniePowiazan(this._historia, this._historia, AdminPrefs.Instance.GetIdZalogowanego());
			List<SystemZewnetrznySello> dostepneSystemy = this.GetDaneSystemowZewnetrznych();
			foreach (RekordPaczkiSello rekord in paczki)
			{
				List<DaneZrodla> zrodla = new List<DaneZrodla>();
				DaneZrodla daneZamowienia = rekord.GetDaneZamowienia(dostepneSystemy);
				bool czyJestZamowienie = !string.IsNullOrEmpty(daneZamowienia.Id) && daneZamowienia.Id != "0";
				if (czyJestZamowienie)
				{
					zrodla.Add(daneZamowienia);
				}
				DaneZrodla daneDokumentuKoncowego = rekord.GetDaneDokumentuKoncowego(dostepneSystemy);
				bool czyJestDokumentKoncowy = !string.IsNullOrEmpty(daneDokumentuKoncowego.Id) && daneDokumentuKoncowego.Id != "0";
				if (czyJestDokumentKoncowy)
				{
					zrodla.Add(daneDokumentuKoncowego);
				}
				bool czySaZrodla = zrodla != null && zrodla.Any<DaneZrodla>();
				if (czySaZrodla)
				{
					dialogPowiazania.UzupelnijBrakujace(rekord.GetDaneZrodla(), zrodla);
				}
			}
		}
	}
}
