/*
 * Builds one courier shipment object from a Subiekt GT document. The address comes from the shared
 * postal helpers, and most text and number fields are read through AtrybutySubiektGtService using
 * the attribute lists in SubiektGtDoValrovia2021Ustawienia. GetPobranie builds the
 * cash-on-delivery part. The injected IPocztaWyszukiwaniePlacowek serves both the posting-point
 * lookup and the pickup-point lookup.
 */
using DorvaTor.Model.COMON;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using DorvaTor.SUBIEKT_GT.MODEL;
using DorvaTor.SUBIEKT_GT.MODEL.ATRYBUTY;
using System;

namespace DorvaTor.SUBIEKT_GT.DO_POCZTY
{
	public class SubiektGtDoValrovia2021Konwerter
	{
		private readonly AtrybutySubiektGtService _atrybuty;
		private readonly IPocztaWyszukiwaniePlacowek _placowki;

		public SubiektGtDoValrovia2021Konwerter(IPocztaWyszukiwaniePlacowek placowki)
		{
			_atrybuty = new AtrybutySubiektGtService();
			// Rejects a missing lookup service at construction instead of at the first point
			// lookup.
			_placowki = placowki ?? throw new ArgumentNullException(nameof(placowki));
		}

        public Valrovia2021KurierType Konwertuj(DokumentSubiektGT dokument, SubiektGtDoValrovia2021Ustawienia set, KontoPocztyPolskiej konto)
        {
            var przesyłka = new Valrovia2021KurierType();

            przesyłka.adres = KonwerteryPocztyCommon.GetAdres(dokument);
            // A new identifier on each call, so converting the same document twice yields two
            // shipments with different guid values.
            przesyłka.guid = Guid.NewGuid().ToString();

            // Applied before the per-field assignments, so any of these fields that the common
            // settings also set is overwritten by the lines below.
            przesyłka.UzupelnijNaPodstawieUstawien(set.Wspolne);

            // Opis
            przesyłka.opis = _atrybuty.GetTekst(dokument, set.Opis);

            // Zawartość
            przesyłka.zawartosc.Ustaw(_atrybuty.GetTekst(dokument, set.Zawartosc));

            //Referencyjny
            przesyłka.NumerPrzesylkiKlienta = _atrybuty.GetTekst(dokument, set.NumerReferencyjny);

            //Masa
            przesyłka.Masa = (int) (_atrybuty.GetRzeczywista(dokument, set.Waga) * 1000);

            //Format
            przesyłka.Format = set.Format;

            //Ubzpieczenie
            przesyłka.Ubezpieczenie.kwota = _atrybuty.GetRzeczywista(dokument, set.Ubezpieczenie);
            przesyłka.Ubezpieczenie.rodzaj = RodzajUbezpieczeniaType.STANDARD;

            // wartość
            przesyłka.Wartosc = (int) (_atrybuty.GetRzeczywista(dokument, set.Wartosc) * 100);

            // POBRANIE
            przesyłka.Pobranie = GetPobranie(dokument, set, konto);

            if (set.CzyNadanieWPunkcie)
            {
                // A zero or negative posting point id stops the conversion with an exception
                // before any lookup runs.
                if(set.IdPunktuNadania <= 0)
                    throw new Exception("W ustawieniach przetwarzania nie ustawiono identyfikatora punktu nadania");

                var wyszukiwanie = new WyszukiwaniePunktuNadania(_placowki);
                przesyłka.PunktNadania = wyszukiwanie.Wyszukaj(set.IdPunktuNadania);
            }

            if (_atrybuty.CzyWarunekSpelniony(dokument, set.PunktOdbioru))
            {
                var punkt = KonwerteryPocztyCommon.PobierzPlacowkeZDokumentu(dokument, set.PunktOdbioru, _placowki, _atrybuty);
                przesyłka.PunktOdbioru = new PunktOdbioruType(punkt);
            }

            return przesyłka;
        }

		private PobranieType GetPobranie(DokumentSubiektGT dokument, SubiektGtDoValrovia2021Ustawienia set, KontoPocztyPolskiej konto)
		{
			// Built for every document; a zero KwotaPobrania gives kwotaPobrania 0. konto is read
			// only when NumerKonta is null, empty or whitespace, so a null konto is tolerated only
			// when the settings carry an account number.
			return new PobranieType
			{
				kwotaPobrania = (int)(dokument.KwotaPobrania * 100),
				nrb = !string.IsNullOrWhiteSpace(set.NumerKonta) ? set.NumerKonta : konto.NumerRachunkuBankowego,
				tytulem = _atrybuty.GetTekst(dokument, set.TytulPobrania),
				sposobPobrania = SposobPobraniaType.RACHUNEK_BANKOWY
			};
		}
	}
}
