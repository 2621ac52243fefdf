// Type: DorvaTor.Synch.S2Sgt.MODEL.ZastepnikiDanychTransakcji
using DorvaTor.SELLO.ENUMS;
using DorvaTor.SELLO.MODEL;
using DorvaTor.Synch.S2Sgt.ENUMS;
using System;
using System.Globalization;

namespace DorvaTor.Synch.S2Sgt.MODEL;

/// <summary>
/// Fills a message template with data from one Sello transaction. Each placeholder is the ToString
/// text of a ZastepnikiDanychTransakcjiSello member, and ZmienTresc replaces every occurrence of it
/// in turn with a value read from the transaction, its recipient address or its pickup-point
/// address. The steps run in a fixed sequence over the same string, each working on the output of
/// the ones before, so both the order of steps and the text of substituted values affect the
/// result.
/// </summary>
public static class ZastepnikiDanychTransakcji
{
	/// <summary>
	/// Takes the template and the transaction and returns the filled text; a template with no known
	/// placeholders comes back unchanged. transakcja is read only in steps whose placeholder is
	/// present, so a null transaction throws only when at least one such placeholder occurs.
	/// </summary>
	public static string ZmienTresc(string tresc, TransakcjaSello transakcja)
	{
		// Null, empty or whitespace-only templates all yield an empty string, so a template made
		// only of spaces is not kept.
		if (string.IsNullOrWhiteSpace(tresc))
		{
			return string.Empty;
		}
		if (tresc.Contains(ZastepnikiDanychTransakcjiSello.TransakcjaId.ToString()))
		{
			// Each step checks Contains before Replace, so a transaction field is read only when
			// its placeholder is in the text; Replace then swaps every occurrence, not just the
			// first.
			tresc = tresc.Replace(ZastepnikiDanychTransakcjiSello.TransakcjaId.ToString(), transakcja.Id.ToString());
		}
		if (tresc.Contains(ZastepnikiDanychTransakcjiSello.TransakcjaNazwa.ToString()))
		{
			// String.Replace with a null new value removes the placeholder, so a missing name or
			// login leaves no trace of the token rather than throwing.
			tresc = tresc.Replace(ZastepnikiDanychTransakcjiSello.TransakcjaNazwa.ToString(), transakcja.Nazwa);
		}
		if (tresc.Contains(ZastepnikiDanychTransakcjiSello.TransakcjaFormaPlatnosci.ToString()))
		{
			// Only the two handled payment forms produce text; any other FormaPlatnosci value
			// leaves this placeholder in the result as written.
			if (transakcja.FormaPlatnosci == TypTransakcjiSello.Zwykla)
			{
				tresc = tresc.Replace(ZastepnikiDanychTransakcjiSello.TransakcjaFormaPlatnosci.ToString(), "Z góry");
			}
			else if (transakcja.FormaPlatnosci == TypTransakcjiSello.Za_pobraniem)
			{
				tresc = tresc.Replace(ZastepnikiDanychTransakcjiSello.TransakcjaFormaPlatnosci.ToString(), "Za pobraniem");
			}
		}
		if (tresc.Contains(ZastepnikiDanychTransakcjiSello.TransakcjaNickKupujacego.ToString()))
		{
			tresc = tresc.Replace(ZastepnikiDanychTransakcjiSello.TransakcjaNickKupujacego.ToString(), transakcja.LoginKupujacego);
		}
		if (tresc.Contains(ZastepnikiDanychTransakcjiSello.TransakcjaNickSprzedajacego.ToString()))
		{
			tresc = tresc.Replace(ZastepnikiDanychTransakcjiSello.TransakcjaNickSprzedajacego.ToString(), transakcja.LoginSprzedajacego);
		}
		if (tresc.Contains(ZastepnikiDanychTransakcjiSello.TransakcjaDostawca.ToString()))
		{
			tresc = tresc.Replace(ZastepnikiDanychTransakcjiSello.TransakcjaDostawca.ToString(), transakcja.Dostawca);
		}
		if (tresc.Contains(ZastepnikiDanychTransakcjiSello.TransakcjaSposobDostawy.ToString()))
		{
			tresc = tresc.Replace(ZastepnikiDanychTransakcjiSello.TransakcjaSposobDostawy.ToString(), transakcja.SposobDostawy);
		}
		if (tresc.Contains(ZastepnikiDanychTransakcjiSello.TransakcjaData.ToString()))
		{
			// ToShortDateString follows the current culture, so the same date prints differently
			// on machines with different regional settings.
			tresc = tresc.Replace(ZastepnikiDanychTransakcjiSello.TransakcjaData.ToString(), transakcja.DataTransakcji.ToShortDateString());
		}
		if (tresc.Contains(ZastepnikiDanychTransakcjiSello.TransakcjaTypDokumentuKoncowego.ToString()))
		{
			tresc = tresc.Replace(ZastepnikiDanychTransakcjiSello.TransakcjaTypDokumentuKoncowego.ToString(), transakcja.TypDokumentuKoncowego.ToString());
		}
		// These two steps must stay ahead of the plain TransakcjaWartosc step. Its token text is
		// the start of both longer tokens, so running it first would turn a
		// TransakcjaWartoscProduktow token into the transaction value followed by "Produktow".
		if (tresc.Contains(ZastepnikiDanychTransakcjiSello.TransakcjaWartoscProduktow.ToString()))
		{
			// Amounts use the current culture, e.g. 12.5 becomes "12,5" under a Polish culture.
			tresc = tresc.Replace(ZastepnikiDanychTransakcjiSello.TransakcjaWartoscProduktow.ToString(), transakcja.WartoscProduktow.ToString(CultureInfo.CurrentCulture));
		}
		if (tresc.Contains(ZastepnikiDanychTransakcjiSello.TransakcjaWartoscDostawy.ToString()))
		{
			tresc = tresc.Replace(ZastepnikiDanychTransakcjiSello.TransakcjaWartoscDostawy.ToString(), transakcja.WartoscDostawy.ToString(CultureInfo.CurrentCulture));
		}
		if (tresc.Contains(ZastepnikiDanychTransakcjiSello.TransakcjaWartosc.ToString()))
		{
			tresc = tresc.Replace(ZastepnikiDanychTransakcjiSello.TransakcjaWartosc.ToString(), transakcja.WartoscTransakcji.ToString(CultureInfo.CurrentCulture));
		}
		// The TransakcjaAdrWysylki steps read TransakcjaAdresOdbiorcy without a null check, so a
		// template using them needs a recipient address on the transaction. The Allegro address
		// steps further down fall back to an empty string instead.
		if (tresc.Contains(ZastepnikiDanychTransakcjiSello.TransakcjaAdrWysylkiFirma.ToString()))
		{
			tresc = tresc.Replace(ZastepnikiDanychTransakcjiSello.TransakcjaAdrWysylkiFirma.ToString(), transakcja.TransakcjaAdresOdbiorcy.Firma);
		}
		if (tresc.Contains(ZastepnikiDanychTransakcjiSello.TransakcjaAdrWysylkiNazwisko.ToString()))
		{
			tresc = tresc.Replace(ZastepnikiDanychTransakcjiSello.TransakcjaAdrWysylkiNazwisko.ToString(), transakcja.TransakcjaAdresOdbiorcy.NazwiskoImie);
		}
		if (tresc.Contains(ZastepnikiDanychTransakcjiSello.TransakcjaAdrWysylkiAdres.ToString()))
		{
			// Adres2 is appended after a single space only when it has non-whitespace text: "Main
			// 1" and "Flat 2" give "Main 1 Flat 2", while a blank Adres2 leaves "Main 1".
			string dr = transakcja.TransakcjaAdresOdbiorcy.Adres1;
			if (!string.IsNullOrWhiteSpace(transakcja.TransakcjaAdresOdbiorcy.Adres2))
			{
				dr = dr + " " + transakcja.TransakcjaAdresOdbiorcy.Adres2;
			}
			tresc = tresc.Replace(ZastepnikiDanychTransakcjiSello.TransakcjaAdrWysylkiAdres.ToString(), dr);
		}
		if (tresc.Contains(ZastepnikiDanychTransakcjiSello.TransakcjaAdrWysylkiKodPocztowy.ToString()))
		{
			tresc = tresc.Replace(ZastepnikiDanychTransakcjiSello.TransakcjaAdrWysylkiKodPocztowy.ToString(), transakcja.TransakcjaAdresOdbiorcy.KodPocztowy);
		}
		if (tresc.Contains(ZastepnikiDanychTransakcjiSello.TransakcjaAdrWysylkiPanstwo.ToString()))
		{
			tresc = tresc.Replace(ZastepnikiDanychTransakcjiSello.TransakcjaAdrWysylkiPanstwo.ToString(), transakcja.TransakcjaAdresOdbiorcy.Panstwo);
		}
		if (tresc.Contains(ZastepnikiDanychTransakcjiSello.TransakcjaAdrWysylkiMiasto.ToString()))
		{
			tresc = tresc.Replace(ZastepnikiDanychTransakcjiSello.TransakcjaAdrWysylkiMiasto.ToString(), transakcja.TransakcjaAdresOdbiorcy.Miasto);
		}
		if (tresc.Contains(ZastepnikiDanychTransakcjiSello.TransakcjaAdrWysylkiTelefon.ToString()))
		{
			tresc = tresc.Replace(ZastepnikiDanychTransakcjiSello.TransakcjaAdrWysylkiTelefon.ToString(), transakcja.TransakcjaAdresOdbiorcy.Telefon);
		}
		if (tresc.Contains(ZastepnikiDanychTransakcjiSello.TransakcjaAdrWysylkiEmail.ToString()))
		{
			tresc = tresc.Replace(ZastepnikiDanychTransakcjiSello.TransakcjaAdrWysylkiEmail.ToString(), transakcja.TransakcjaAdresOdbiorcy.Email);
		}
		if (tresc.Contains(ZastepnikiDanychTransakcjiSello.TransakcjaAdrWysylkiNip.ToString()))
		{
			tresc = tresc.Replace(ZastepnikiDanychTransakcjiSello.TransakcjaAdrWysylkiNip.ToString(), transakcja.TransakcjaAdresOdbiorcy.NIP);
		}
		if (tresc.Contains(ZastepnikiDanychTransakcjiSello.AllegroIdSprzedajcego.ToString()))
		{
			tresc = tresc.Replace(ZastepnikiDanychTransakcjiSello.AllegroIdSprzedajcego.ToString(), transakcja.IdSprzedawcyAllegro.ToString());
		}
		if (tresc.Contains(ZastepnikiDanychTransakcjiSello.AllegroIdTransakcji.ToString()))
		{
			tresc = tresc.Replace(ZastepnikiDanychTransakcjiSello.AllegroIdTransakcji.ToString(), transakcja.IdTransakcjiAllegro);
		}
		if (tresc.Contains(ZastepnikiDanychTransakcjiSello.AllegroIdSposobuDostawy.ToString()))
		{
			tresc = tresc.Replace(ZastepnikiDanychTransakcjiSello.AllegroIdSposobuDostawy.ToString(), transakcja.FormaPlatnosciAllegro);
		}
		if (tresc.Contains(ZastepnikiDanychTransakcjiSello.AllegroNazwaSposobuDostawy.ToString()))
		{
			tresc = tresc.Replace(ZastepnikiDanychTransakcjiSello.AllegroNazwaSposobuDostawy.ToString(), transakcja.NazwaSposobuDostawyAllegro);
		}
		if (tresc.Contains(ZastepnikiDanychTransakcjiSello.AllegroFormaPlatnosci.ToString()))
		{
			// This placeholder is always removed, with no transaction data put in its place.
			tresc = tresc.Replace(ZastepnikiDanychTransakcjiSello.AllegroFormaPlatnosci.ToString(), string.Empty);
		}
		if (tresc.Contains(ZastepnikiDanychTransakcjiSello.AllegroIdDeal.ToString()))
		{
			tresc = tresc.Replace(ZastepnikiDanychTransakcjiSello.AllegroIdDeal.ToString(), transakcja.IdDealaAllegro);
		}
		if (tresc.Contains(ZastepnikiDanychTransakcjiSello.AllegroAdresPunktuFirma.ToString()))
		{
			// A transaction with no pickup point turns every AllegroAdresPunktu placeholder into
			// empty text.
			tresc = tresc.Replace(ZastepnikiDanychTransakcjiSello.AllegroAdresPunktuFirma.ToString(), transakcja.TransakcjaAdresPunktuOdbioru?.Firma ?? string.Empty);
		}
		if (tresc.Contains(ZastepnikiDanychTransakcjiSello.AllegroAdresPunktuNazwa.ToString()))
		{
			tresc = tresc.Replace(ZastepnikiDanychTransakcjiSello.AllegroAdresPunktuNazwa.ToString(), transakcja.TransakcjaAdresPunktuOdbioru?.NazwiskoImie ?? string.Empty);
		}
		if (tresc.Contains(ZastepnikiDanychTransakcjiSello.AllegroAdresPunktuAdres1.ToString()))
		{
			tresc = tresc.Replace(ZastepnikiDanychTransakcjiSello.AllegroAdresPunktuAdres1.ToString(), transakcja.TransakcjaAdresPunktuOdbioru?.Adres1 ?? string.Empty);
		}
		if (tresc.Contains(ZastepnikiDanychTransakcjiSello.AllegroAdresPunktuAdres2.ToString()))
		{
			tresc = tresc.Replace(ZastepnikiDanychTransakcjiSello.AllegroAdresPunktuAdres2.ToString(), transakcja.TransakcjaAdresPunktuOdbioru?.Adres2 ?? string.Empty);
		}
		if (tresc.Contains(ZastepnikiDanychTransakcjiSello.AllegroAdresPunktuPanstwo.ToString()))
		{
			tresc = tresc.Replace(ZastepnikiDanychTransakcjiSello.AllegroAdresPunktuPanstwo.ToString(), transakcja.TransakcjaAdresPunktuOdbioru?.Panstwo ?? string.Empty);
		}
		if (tresc.Contains(ZastepnikiDanychTransakcjiSello.AllegroAdresPunktuKodPocztowy.ToString()))
		{
			tresc = tresc.Replace(ZastepnikiDanychTransakcjiSello.AllegroAdresPunktuKodPocztowy.ToString(), transakcja.TransakcjaAdresPunktuOdbioru?.KodPocztowy ?? string.Empty);
		}
		if (tresc.Contains(ZastepnikiDanychTransakcjiSello.AllegroAdresPunktuMiasto.ToString()))
		{
			tresc = tresc.Replace(ZastepnikiDanychTransakcjiSello.AllegroAdresPunktuMiasto.ToString(), transakcja.TransakcjaAdresPunktuOdbioru?.Miasto ?? string.Empty);
		}
		if (tresc.Contains(ZastepnikiDanychTransakcjiSello.AllegroAdresPunktuTelefon.ToString()))
		{
			tresc = tresc.Replace(ZastepnikiDanychTransakcjiSello.AllegroAdresPunktuTelefon.ToString(), transakcja.TransakcjaAdresPunktuOdbioru?.Telefon ?? string.Empty);
		}
		if (tresc.Contains(ZastepnikiDanychTransakcjiSello.AllegroAdresPunktuEmail.ToString()))
		{
			tresc = tresc.Replace(ZastepnikiDanychTransakcjiSello.AllegroAdresPunktuEmail.ToString(), transakcja.TransakcjaAdresPunktuOdbioru?.Email ?? string.Empty);
		}
		if (tresc.Contains(ZastepnikiDanychTransakcjiSello.AllegroAdresWysylkiNazwa.ToString()))
		{
			// Unlike the earlier TransakcjaAdrWysylki steps, these guard against a null recipient
			// address. They run later, though, so an earlier recipient-address placeholder in the
			// same template would already have thrown.
			tresc = tresc.Replace(ZastepnikiDanychTransakcjiSello.AllegroAdresWysylkiNazwa.ToString(), transakcja.TransakcjaAdresOdbiorcy?.NazwiskoImie ?? string.Empty);
		}
		if (tresc.Contains(ZastepnikiDanychTransakcjiSello.AllegroAdresWysylkiEmail.ToString()))
		{
			tresc = tresc.Replace(ZastepnikiDanychTransakcjiSello.AllegroAdresWysylkiEmail.ToString(), transakcja.TransakcjaAdresOdbiorcy?.Email ?? string.Empty);
		}
		if (tresc.Contains(ZastepnikiDanychTransakcjiSello.PaczkaOstatniNumerListu.ToString()))
		{
			tresc = tresc.Replace(ZastepnikiDanychTransakcjiSello.PaczkaOstatniNumerListu.ToString(), transakcja.OstatniNumerListu ?? string.Empty);
		}
		if (tresc.Contains(ZastepnikiDanychTransakcjiSello.TransakcjaSugLiczbaPaczek.ToString()))
		{
			// SugerowanaLiczbaPaczek is formatted with its own ToString, without the explicit
			// culture the amounts use.
			tresc = tresc.Replace(ZastepnikiDanychTransakcjiSello.TransakcjaSugLiczbaPaczek.ToString(), transakcja.SugerowanaLiczbaPaczek.ToString());
		}
		// Placeholders not handled above stay as written. Because the steps run one after another,
		// a substituted value that itself contains a later placeholder's text, such as a login
		// spelled like a token, is replaced again by that later step.
		return tresc;
	}
}
