/*
 * Converts a Sello package record into an InPost ShipX courier shipment, combining the record, the
 * Sello-InPost settings and the account. Konwertuj fills in the sender, recipient, parcels,
 * reference, description, cash on delivery, insurance, extra services and service type. It relies
 * on GetPodpaczki to build the parcels and on GetOpisZawartosci for the content description. Some
 * branches open operator input windows for weight or dimensions, so a conversion can wait on the
 * user.
 */
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX;
using DorvaTor.SELLO.DO_INPOST;
using DorvaTor.SELLO.DO_PACZKOMAT;
using DorvaTor.SELLO.MODEL;
using DorvaTor.View.PRZEWOZNIK.COMON;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX.ENUMS;
using DorvaTor.Model.PRZEWOZNIK.COMMON;
using DorvaTor.Model.COMON;
using DorvaTor.Model.COMON.PODPACZKI;
using System.Collections.Generic;

namespace DorvaTor.SELLO.DO_INPOST_KURIER
{
	public class SelloDoInPostKonwerterShipx
	{
		public static ListInPostKurier Konwertuj(RekordPaczkiSello dokument, UstawieniaSelloInPost ustawienia, Model.PRZEWOZNIK.INPOST_SHIPX.KontoInPostShipX konto)
		{
			ListInPostKurier doaWyslania = new ListInPostKurier();
			doaWyslania.Nadawca = konto.Nadawca;
			doaWyslania.Odbiorca = PaczkaDoListPaczkomatShipx.GetOdbiorca(dokument.GetAdresOdbiorcy());
			doaWyslania.Podpaczki = GetPodpaczki(dokument, ustawienia);
			doaWyslania.NumerListu = string.Empty;
			doaWyslania.Referencja = ustawienia.DodajNumerPaczkiDoNumeruZewnetrznego ? dokument.SymbolPaczki : string.Empty;

			doaWyslania.Uwagi = GetOpisZawartosci(dokument, ustawienia);
			


			doaWyslania.Pobranie = new KwotaInPost();
			doaWyslania.Pobranie.Kwota = (dokument.KwotaPobrania);
			doaWyslania.Pobranie.NumerRachunkuBankowego = ustawienia.NumerRachunkuBankowego;
			// When the record has no currency, the default from settings is used; insurance below
			// falls back the same way.
			doaWyslania.Pobranie.Waluta = dokument.Waluta;
			if (string.IsNullOrEmpty(doaWyslania.Pobranie.Waluta))
			{
				doaWyslania.Pobranie.Waluta = ustawienia.DomyslnaWaluta;
			}


			doaWyslania.Ubezpieczenie = new KwotaInPost();
			// The insurance amount comes from the first enabled source, in this order: the
			// record's insurance amount, the transaction value, then the default amount. If none
			// is enabled, the amount stays as the new KwotaInPost has it.
			if (ustawienia.UbezpieczenieZSello)
			{
				doaWyslania.Ubezpieczenie.Kwota = dokument.KwotaUbezpieczenia;
			}
			else if (ustawienia.UbezpieczenieZWartosciDokumentuSello)
			{
				doaWyslania.Ubezpieczenie.Kwota = dokument.WartoscTransakcji;
			}
			else if (ustawienia.DomyslneUbezpieczenie)
			{
				doaWyslania.Ubezpieczenie.Kwota = ustawienia.DomyslnaKwotaUbezpieczenia;
			}

			doaWyslania.Ubezpieczenie.Waluta = dokument.Waluta;
			if (string.IsNullOrEmpty(doaWyslania.Ubezpieczenie.Waluta))
			{
				doaWyslania.Ubezpieczenie.Waluta = ustawienia.DomyslnaWaluta;
			}


			// Shipments without cash on delivery are insured only from a threshold. For example,
			// with a threshold of 500, insurance of 300 becomes 0, while 600 stays 600.
			if (doaWyslania.Pobranie?.Kwota == 0  && doaWyslania.Ubezpieczenie.Kwota < ustawienia.WartoscOdKtorejUbezpieczaneBedaPrzesylkiNiepobraniowe)
			{
				doaWyslania.Ubezpieczenie.Kwota = 0;
			}

			// With cash on delivery and this setting on, insurance is raised to at least the COD
			// amount: COD 250 with insurance 100 gives 250, and insurance 300 stays 300. The
			// threshold step above only acts when COD is zero, so the two steps never touch the
			// same shipment.
			if(doaWyslania.Pobranie != null && doaWyslania.Pobranie.Kwota > 0 && ustawienia.ZwiekszajUbezpieczenieDoWartosciPobrania && doaWyslania.Ubezpieczenie.Kwota < doaWyslania.Pobranie.Kwota )
			{
				doaWyslania.Ubezpieczenie.Kwota = doaWyslania.Pobranie.Kwota;
			}

			doaWyslania.UslugiDodatkowe = new UslugiDodatkoweShipX();
			doaWyslania.UslugiDodatkowe.DoreczeneiWSobote = ustawienia.ZaznaczDoreczenieWSobote;
			// Email notice is set when the setting forces it, or under the conditional setting
			// only when the recipient has a non-blank email. SMS below follows the same rule with
			// the phone number.
			if(ustawienia.ZaznaczSerwisEmail)
			{
				doaWyslania.UslugiDodatkowe.SerwisEmail = true;
			}
			else if( ustawienia.ZaznaczSerwisEmailValrelioJestEmail && !string.IsNullOrWhiteSpace(doaWyslania.Odbiorca.Email))
			{
				doaWyslania.UslugiDodatkowe.SerwisEmail = true;
			}

			if(ustawienia.ZaznaczSerwisSMS)
			{
				doaWyslania.UslugiDodatkowe.SerwisSms = true;
			}
			else if(ustawienia.ZaznaczSerwisSMSValrelioJestTelefon && !string.IsNullOrWhiteSpace(doaWyslania.Odbiorca.Telefon))
			{
				doaWyslania.UslugiDodatkowe.SerwisSms = true;
			}

			doaWyslania.UslugiDodatkowe.ZwrotDokumentow = ustawienia.ZaznaczZwrotDokumentow;

			doaWyslania.ZapiszDaneZrodla(dokument.GetDaneZrodla(), dokument.GetDataImportu(), konto);
			doaWyslania.MetodaEksportu = Model.SELLO.ENUMS.MetodaEksportuSelloInPost.IMPORT_SHIPX_KURIER;
			// Starts from KURIER48 and is overridden when the default service ID matches one of
			// the listed services; an unmatched ID keeps KURIER48.
			doaWyslania.Usluga = UslugaInPostShipX.KURIER48;
			if (ustawienia.DomyslnySerwis.ID == (int)SerwisInPost.KURIER48)
			{
				doaWyslania.Usluga = UslugaInPostShipX.KURIER48;
			}
			if (ustawienia.DomyslnySerwis.ID == (int)SerwisInPost.KURIERPRIORYTET)
			{
				doaWyslania.Usluga = UslugaInPostShipX.KURIERPRIORYTET;
			}
			if (ustawienia.DomyslnySerwis.ID == (int)SerwisInPost.KURIERGWARANTOWANYODBIORDOCELOWY)
			{
				doaWyslania.Usluga = UslugaInPostShipX.KURIERGWARANTOWANYODBIORDOCELOWY;
			}
			if (ustawienia.DomyslnySerwis.ID == (int)SerwisInPost.KURIERDOZWOLONEGOGABARYTU)
			{
				doaWyslania.Usluga = UslugaInPostShipX.KURIERDOZWOLONEGOGABARYTU;
			}

			return doaWyslania;
		}

		/// <summary>
		/// Definitions are used only when both the setting and the feature flag are on. Each
		/// configuration then yields Liczba identical parcels, numbered from 1 across all
		/// configurations, so counts 2 and 1 give Ids 1, 2, 3. If no definitions are found, the
		/// list is empty.
		/// </summary>
		private static List<PodpaczkaInPostShipX> GetPodpaczki(RekordPaczkiSello dokument, UstawieniaSelloInPost ustawienia)
		{
			if (ustawienia.DanePodpaczekZDefinicji && AdminPrefs.Instance.FunkcjeWWersjach.SelloPodpaczkiSterowaneJezykiemPodpaczek)
			{
				List<DanePodpaczkiDoPrzetworzenia> konfiguracjePodpaczek = DanePodpaczekWgDefinicji.GetPodpaczki(dokument);

				List<PodpaczkaInPostShipX> podpaczki = new List<PodpaczkaInPostShipX>();
				int lp = 1;
				foreach(DanePodpaczkiDoPrzetworzenia konfiguracja in konfiguracjePodpaczek)
				{
					for(int i = 0; i < konfiguracja.Liczba; i++)
					{
						PodpaczkaInPostShipX paczka = new PodpaczkaInPostShipX();
						paczka.Id = lp++;
						paczka.Waga = konfiguracja.WagaPojedynczej;
						paczka.Dlugosc = konfiguracja.Dlugosc;
						paczka.Szerokosc = konfiguracja.Szerokosc;
						paczka.Wysokosc = konfiguracja.Wysokosc;
						paczka.CzyNiestandard = konfiguracja.CzyNiestandard;

						podpaczki.Add(paczka);
					}
				}

				return podpaczki;
			}
			else
			{
				PodpaczkaInPostShipX podpaczka = new PodpaczkaInPostShipX();
				// Weight is taken from the record first, then from an operator input window if
				// that option and its feature flag are on, and otherwise from the default weight.
				if (ustawienia.PobierajWageZSello)
				{
					podpaczka.Waga = dokument.WagaTowaru;
				}
				else if (ustawienia.WagaWpisywanaPrzezOperatora && AdminPrefs.Instance.FunkcjeWWersjach.SelloWpisywanieWagiPrzesylkiPrzezOperatora)
				{
					WpisanieWagiPrzesylki oknoWpisaniaWagi = WpisanieWagiPrzesylkiFactory.Get();
					podpaczka.Waga = oknoWpisaniaWagi.Wpisz();
				}
				else
				{
					podpaczka.Waga = ustawienia.DomyslnaWagaPaczki;
				}

				podpaczka.CzyNiestandard = ustawienia.DomyslnyNiestandard;

				// Default dimensions take precedence over record values, which take precedence
				// over operator input. With no option on, the dimensions stay as the new parcel
				// has them.
				if (ustawienia.WstawiajDomyslneWymiary)
				{
					podpaczka.Dlugosc = ustawienia.DomyslnaDlugosc;
					podpaczka.Wysokosc = ustawienia.DomyslnaWysokosc;
					podpaczka.Szerokosc = ustawienia.DomyslnaSzerokosc;
				}
				else if (ustawienia.WymiaryPobieranezSello)
				{
					podpaczka.Dlugosc = dokument.Dlugosc;
					podpaczka.Wysokosc = dokument.Wysokosc;
					podpaczka.Szerokosc = dokument.Szerokosc;
				}
				else if (ustawienia.WymiaryWpisywanePrzezOperatora && AdminPrefs.Instance.FunkcjeWWersjach.SelloWpisaniewWymiarowPrzezOperatora)
				{
					WymiaryPaczki wymiary = WpisanieWymiarowPaczkiFactory.Get().Wpisz();
					podpaczka.Dlugosc = wymiary.Dlugosc;
					podpaczka.Wysokosc = wymiary.Wysokosc;
					podpaczka.Szerokosc = wymiary.Szerokosc;
				}

				return new List<PodpaczkaInPostShipX>() { podpaczka }; ;
			}
		}


		/// <summary>
		/// Uses the description generator when both the setting and the feature flag are on.
		/// Otherwise it joins the enabled parts with "; " in a fixed order: fixed text, package
		/// symbol, receipt number, nick, auction number, auction title, product symbols. Blank
		/// fixed text is skipped, and the product symbols are themselves joined with ";".
		/// </summary>
		private static string GetOpisZawartosci(RekordPaczkiSello dokument, UstawieniaSelloInPost set)
		{
			if (set.OpisZawartosciZOpisuDlaModulu && AdminPrefs.Instance.FunkcjeWWersjach.SelloGenerowanieOpisuZawartosci)
			{
				return GenerowanieOpisuZawartosciFactory.Get().Konwertuj(dokument);
			}
			else
			{
				List<string> skladoweOpisu = new List<string>();
				if (!string.IsNullOrWhiteSpace(set.StalyOpisZawartosci))
					skladoweOpisu.Add(set.StalyOpisZawartosci);
				if (set.DodajNumerPaczkiDoOpisuZawartosci)
					skladoweOpisu.Add(dokument.SymbolPaczki);
				if (set.DodajNumerParagonuDoOpisuZawartosci)
					skladoweOpisu.Add(dokument.NumerParagonu);
				if (set.DodajNickDoOpisuZawartosci)
					skladoweOpisu.Add(dokument.NickKupujacego);
				if (set.DodajNumerAukcjiDoOpisuZawartosci)
					skladoweOpisu.Add(dokument.NumerAukcji);
				if (set.DodajTytulAukcjiDoOpisuZawartosc)
					skladoweOpisu.Add(dokument.TytulAukcji);
				if (set.DodajSymboleTowarowDoOpisuZawartosci)
					skladoweOpisu.Add(SymboleTowarowSello.ListaSymboli(dokument.Towary, ";"));

				return UtilsSTD.Laczenie.ZlaczStringi(skladoweOpisu, "; ");
			}
		}

	}
}
