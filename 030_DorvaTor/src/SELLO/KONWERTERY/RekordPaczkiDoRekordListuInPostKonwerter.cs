/*
 * Builds an InPost shipment record from a Sello parcel record, using the processing settings and
 * the sender location the caller passes in. Konwertuj sets the top-level fields and then calls
 * private helpers for the recipient, the content description, the parcel list and the insurance
 * amount. All the helpers are static and share no state, so each call produces a new, independent
 * record. Each one reads only from the parcel record and the settings it is given.
 */
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.INPOST;
using DorvaTor.SELLO.DO_INPOST;
using DorvaTor.SELLO.MODEL;
using System.Collections.Generic;
using System.Text;

namespace DorvaTor.SELLO.KONWERTERY
{
	public class RekordPaczkiDoRekordListuInPostKonwerter
	{
		/// <summary>
		/// Record IDs, export and close dates, the waybill number and the selection flag are always
		/// reset to empty values (0, DateTime.MinValue, empty string, false), so every converted
		/// record starts unsent. Only the settings decide the label format, cost centre, service
		/// and extra services.
		/// </summary>
		public static ListInPost Konwertuj(RekordPaczkiSello rekordPaczki, UstawieniaSelloInPost ustPrzetwarzania, Lokacja daneNadawcy)
		{
			ListInPost rekord = new ListInPost();
			// The access account is passed as an explicit null cast to IKontoDostepowe, so source
			// data is stored with no account attached.
			rekord.ZapiszDaneZrodla(rekordPaczki.GetDaneZrodla(), rekordPaczki.GetDataImportu(), (IKontoDostepowe)null);
			rekord.DataEksportu = System.DateTime.MinValue;
			rekord.DataZamkniecia = System.DateTime.MinValue;
			rekord.FormatEtykiety = ustPrzetwarzania.FormatEtykiety;
			rekord.ID = 0;
			rekord.KwotaUbezpieczenia = GetUbezpieczenie(rekordPaczki, ustPrzetwarzania);
			rekord.Mpk = ustPrzetwarzania.Mpk;
			rekord.Nadawca = daneNadawcy;
			rekord.NumerListu = string.Empty;

			if (ustPrzetwarzania.DodajNumerPaczkiDoNumeruZewnetrznego == true)
			{
				rekord.NumerZewnetrzny = rekordPaczki.SymbolPaczki;
			}
			else
			{
				rekord.NumerZewnetrzny = string.Empty;
			}

			// "PL" is only the fallback country code, used when the Sello address leaves the
			// country blank.
			rekord.Odbiorca = GetOdbiorca(rekordPaczki, "PL");
			rekord.OpisZawartosci = GetOpisZawartosci(rekordPaczki, ustPrzetwarzania);
			rekord.Paczki = GetPaczki(rekordPaczki, ustPrzetwarzania);
			// The bank account setting is turned into its numeric form by
			// NumerRachunkuBankowego.JakoLiczba and paired with the parcel's cash-on-delivery
			// amount.
			rekord.Pobranie = new PobranieInPost(rekordPaczki.KwotaPobrania, NumerRachunkuBankowego.JakoLiczba(ustPrzetwarzania.NumerRachunkuBankowego));
			rekord.SerwisKurierski = ustPrzetwarzania.DomyslnySerwis;
			rekord.ResetujNadania();
			rekord.Uslugi = new UslugiDodatkoweInPost();
			rekord.Uslugi.DoreczenieNaSobote = ustPrzetwarzania.ZaznaczDoreczenieWSobote;
			rekord.Uslugi.SerwisEmail = ustPrzetwarzania.ZaznaczSerwisEmail;
			rekord.Uslugi.SerwisSms = ustPrzetwarzania.ZaznaczSerwisSMS;
			rekord.Uslugi.ZwrotDokumentow = ustPrzetwarzania.ZaznaczZwrotDokumentow;
			rekord.Zaznaczony = false;
			return rekord;
		}

		/// <summary>
		/// Collects the optional parts in a fixed order: parcel symbol, buyer nick, receipt number,
		/// auction number, auction title and the fixed text. Blank parts are skipped. The rest are
		/// joined with " / ", for example symbol "P1", an empty nick and fixed text "X" give "P1 /
		/// X". If nothing is enabled, the result is an empty string.
		/// </summary>
		private static string GetOpisZawartosci(RekordPaczkiSello rekordPaczki, UstawieniaSelloInPost ustPrzetwarzania)
		{
			List<string> listaOpisow = new List<string>();

			if (ustPrzetwarzania.DodajNumerPaczkiDoOpisuZawartosci == true)
			{
				listaOpisow.Add(rekordPaczki.SymbolPaczki);
			}

			if (ustPrzetwarzania.DodajNickDoOpisuZawartosci == true)
			{
				listaOpisow.Add(rekordPaczki.NickKupujacego);
			}

			if (ustPrzetwarzania.DodajNumerParagonuDoOpisuZawartosci == true)
			{
				listaOpisow.Add(rekordPaczki.NumerParagonu);
			}

			if (ustPrzetwarzania.DodajNumerAukcjiDoOpisuZawartosci == true)
			{
				listaOpisow.Add(rekordPaczki.NumerAukcji);
			}

			if (ustPrzetwarzania.DodajTytulAukcjiDoOpisuZawartosc == true)
			{
				listaOpisow.Add(rekordPaczki.TytulAukcji);
			}

			if (string.IsNullOrWhiteSpace(ustPrzetwarzania.StalyOpisZawartosci) == false)
			{
				listaOpisow.Add(ustPrzetwarzania.StalyOpisZawartosci);
			}

			StringBuilder opis = new StringBuilder();

			foreach (string opisElement in listaOpisow)
			{
				if (string.IsNullOrWhiteSpace(opisElement) == false)
				{
					if (opis.Length > 0)
					{
						opis.Append(" / ");
					}

					opis.Append(opisElement);
				}
			}

			return opis.ToString();
		}

		/// <summary>
		/// The base amount comes either from Sello or from the default setting. When the
		/// raise-to-COD flag is on, a larger cash-on-delivery amount replaces it. For example, a
		/// default of 100 with COD 250 gives 250, and with COD 80 it stays 100.
		/// </summary>
		private static decimal GetUbezpieczenie(RekordPaczkiSello rekordPaczki, UstawieniaSelloInPost ustPrzetwarzania)
		{
			decimal ubezpieczenie = decimal.Zero;

			if (ustPrzetwarzania.UbezpieczenieZSello == true)
			{
				ubezpieczenie = rekordPaczki.KwotaUbezpieczenia;
			}
			else
			{
				ubezpieczenie = ustPrzetwarzania.DomyslnaKwotaUbezpieczenia;
			}

			if (ustPrzetwarzania.ZwiekszajUbezpieczenieDoWartosciPobrania == true && rekordPaczki.KwotaPobrania > ubezpieczenie)
			{
				ubezpieczenie = rekordPaczki.KwotaPobrania;
			}

			return ubezpieczenie;
		}

		/// <summary>
		/// Always returns a list with exactly one subparcel. Its dimensions, type and non-standard
		/// flag come from the defaults. Its weight is either the Sello goods weight or the default
		/// weight.
		/// </summary>
		private static List<PodpaczkaInPost> GetPaczki(RekordPaczkiSello rekordPaczki, UstawieniaSelloInPost ustPrzetwarzania)
		{
			List<PodpaczkaInPost> dostawczeList = new List<PodpaczkaInPost>();
			PodpaczkaInPost podpaczka = new PodpaczkaInPost();
			podpaczka.Dlugosc = ustPrzetwarzania.DomyslnaDlugosc;
			podpaczka.Wysokosc = ustPrzetwarzania.DomyslnaWysokosc;
			podpaczka.Szerokosc = ustPrzetwarzania.DomyslnaSzerokosc;

			if (ustPrzetwarzania.PobierajWageZSello == true)
			{
				podpaczka.Waga = rekordPaczki.WagaTowaru;
			}
			else
			{
				podpaczka.Waga = ustPrzetwarzania.DomyslnaWagaPaczki;
			}

			podpaczka.Rodzaj = ustPrzetwarzania.DomyslnyRodzajPaczki;
			podpaczka.CzyNiestandardowa = ustPrzetwarzania.DomyslnyNiestandard;
			dostawczeList.Add(podpaczka);
			return dostawczeList;
		}

		/// <summary>
		/// A non-blank company name makes the recipient a company, with the person's name kept as
		/// the surname. Otherwise the person's name fills both the name and surname fields.
		/// </summary>
		private static Lokacja GetOdbiorca(RekordPaczkiSello rekordPaczki, string kodKraju)
		{
			AdresSello adres = rekordPaczki.GetAdresOdbiorcy();
			Lokacja odbiorca = new Lokacja();

			if (string.IsNullOrWhiteSpace(adres.Firma) == false)
			{
				odbiorca.CzyFirma = true;
				odbiorca.Nazwa = adres.Firma;
				odbiorca.Nazwisko = adres.NazwiskoImie;
			}
			else
			{
				odbiorca.CzyFirma = false;
				odbiorca.Nazwa = adres.NazwiskoImie;
				odbiorca.Nazwisko = adres.NazwiskoImie;
			}

			odbiorca.Email = adres.Email;

			// "Polska" and "PL" both map to "PL", and a blank country falls back to kodKraju. Any
			// other value is copied through unchanged.
			if (adres.Panstwo == "Polska")
			{
				odbiorca.KodKraju = "PL";
			}
			else if (adres.Panstwo == "PL")
			{
				odbiorca.KodKraju = "PL";
			}
			else if (string.IsNullOrWhiteSpace(adres.Panstwo) == true)
			{
				odbiorca.KodKraju = kodKraju;
			}
			else
			{
				odbiorca.KodKraju = adres.Panstwo;
			}

			odbiorca.KodPocztowy = adres.KodPocztowy;
			odbiorca.Miasto = adres.Miasto;
			// The whole combined street address goes into NazwaUlicy. House and flat numbers are
			// left empty rather than split out.
			odbiorca.NazwaUlicy = adres.GetPolaczoneAdresy();
			odbiorca.NumerDomu = string.Empty;
			odbiorca.NumerLokalu = string.Empty;
			odbiorca.Telefon = adres.Telefon;
			return odbiorca;
		}
	}
}
