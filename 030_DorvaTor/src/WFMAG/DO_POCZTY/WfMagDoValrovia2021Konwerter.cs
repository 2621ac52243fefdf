/*
 * Converts a WFMAG document into a Valrovia2021KurierType courier shipment, reading most fields
 * through settings-driven attribute lookups on the document. Konwertuj fills the address, a new
 * GUID, the shared settings and the numeric fields. It adds a posting point and a pickup point
 * only when the settings or the document call for them. GetPobranie builds the cash-on-delivery
 * part, and the injected point lookup is shared by both point searches.
 */
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using DorvaTor.WFMAG.MODEL.ATRYBUTY;
using DorvaTor.WFMAG.MODEL.DOKUMENTY;
using System;
using DorvaTor.Model.HISTORIA;

namespace DorvaTor.WFMAG.DO_POCZTY
{
	public class WfMagDoValrovia2021Konwerter
	{
		private readonly AtrybutyWfMagService _atrybuty;
		private readonly IPocztaWyszukiwaniePlacowek _placowki;

		public WfMagDoValrovia2021Konwerter(IPocztaWyszukiwaniePlacowek placowki)
		{
			_atrybuty = new AtrybutyWfMagService();
			// A null lookup fails here, at construction, rather than at the first point search.
			_placowki = placowki ?? throw new ArgumentNullException(nameof(placowki));
		}

		public Valrovia2021KurierType Konwertuj(DokumentWfMag dokument, WfMagDoValroviaKurier2021Ustawienia set, KontoPocztyPolskiej konto)
		{
			var przesylka = new Valrovia2021KurierType();

			przesylka.adres = KonwerteryPocztyCommon.GetAdres(dokument);
			przesylka.guid = Guid.NewGuid().ToString();
			przesylka.UzupelnijNaPodstawieUstawien(set.Wspolne);

			przesylka.opis = _atrybuty.GetTekst(dokument, set.Opis);
			przesylka.zawartosc.Ustaw(_atrybuty.GetTekst(dokument, set.Zawartosc));
			przesylka.NumerPrzesylkiKlienta = _atrybuty.GetTekst(dokument, set.NumerReferencyjny);
			// The cast truncates, so a value of 2.5 gives 2500 and 0.0004 gives 0.
			przesylka.Masa = (int)(_atrybuty.GetRzeczywista(dokument, set.Waga) * 1000);
			przesylka.Format = set.Format;
			przesylka.Ubezpieczenie.kwota = _atrybuty.GetRzeczywista(dokument, set.Ubezpieczenie);
			przesylka.Ubezpieczenie.rodzaj = RodzajUbezpieczeniaType.STANDARD;
			// The value is scaled by 100 and truncated, so 12.345 becomes 1234.
			przesylka.Wartosc = (int)(_atrybuty.GetRzeczywista(dokument, set.Wartosc) * 100);
			przesylka.Pobranie = GetPobranie(dokument, set, konto);

			if (set.CzyNadanieWPunkcie)
			{
				// A blank, non-numeric, zero or negative id, such as "abc" or "0", stops the
				// conversion before any point lookup.
				if (!int.TryParse(set.IdPunktuNadania, out int idPunktuNadania) || idPunktuNadania <= 0)
				{
					throw new Exception("W ustawieniach przetwarzania nie ustawiono identyfikatora punktu nadania");
				}

				var service = new WyszukiwaniePunktuNadania(_placowki);
				przesylka.PunktNadania = service.Wyszukaj(idPunktuNadania);
			}

			// The pickup point stays unset unless the document meets the configured condition.
			if (_atrybuty.CzyWarunekSpelniony(dokument, set.PunktOdbioru))
			{
				var info = KonwerteryPocztyCommon.PobierzPlacowkeZDokumentu(dokument, set.PunktOdbioru, _placowki, _atrybuty);

				przesylka.PunktOdbioru = new PunktOdbioruType(info);
			}

			return przesylka;
		}

		private PobranieType GetPobranie(DokumentWfMag dokument, WfMagDoValroviaKurier2021Ustawienia set, KontoPocztyPolskiej konto)
		{
			var pobranieIn = new PobranieType()
			{
				kwotaPobrania = (int)(dokument.KwotaPobrania * 100),
				nrb = !string.IsNullOrWhiteSpace(set.NumerKonta) ? set.NumerKonta : konto.NumerRachunkuBankowego,
				tytulem = _atrybuty.GetTekst(dokument, set.TytulPobrania),
				sposobPobrania = SposobPobraniaType.RACHUNEK_BANKOWY

			};
			return pobranieIn;
		}
	}
}
