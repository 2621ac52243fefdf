/*
 * Loads one main record together with its package rows and goods rows, looked up either by object
 * id or by object number, and returns them as a TabeleRekordu. Both lookups follow the same order.
 * Each fills a configured template through Zamien, with MinValue for both dates and an empty
 * string for the key that is not used. Each demands exactly one main row before it fetches
 * packages. Goods are fetched only when a goods query is configured. Every table that is returned
 * gets a name so later code can find it.
 */
using DorvaTor.Model.Etykietator.KWERENDY;
using DorvaTor.Model.Etykietator.PARAMETRY;
using DorvaTor.Model.Etykietator.POBIERANIE;
using DorvaTor.Model.INTERFEJSY;
using System;

namespace DorvaTor.Model.Etykietator
{
	public class PobieranieRekordowService
	{
		readonly IKonfiguracjaZrodla _konfiguracja;
		readonly IZrodloEtykietatora _zrodlo;

		/// <summary>
		/// Null dependencies are rejected here, so the methods below never check the readonly
		/// fields.
		/// </summary>
		public PobieranieRekordowService(IKonfiguracjaZrodla konfiguracja, IZrodloEtykietatora zrodlo)
		{
			if (konfiguracja == null)
				throw new ArgumentNullException(nameof(konfiguracja));
			if (zrodlo == null)
				throw new ArgumentNullException(nameof(zrodlo));

			_konfiguracja = konfiguracja;
			_zrodlo = zrodlo;
		}


		/// <summary>
		/// Pobiera dane na podstawie jedynie identyfikatora
		/// </summary>
		public TabeleRekordu PobierzRekordyPoId(string idObiektu)
		{
			var pobrane = new TabeleRekordu();

			// The same MinValue goes in as both the start and the end date, because this lookup is
			// keyed by id.
			DateTime dummyData = DateTime.MinValue;

			//pobieranie samego rekordu główne
			string select = KodyParametrowZapytaniaEtykietatora.Zamien(_konfiguracja.SelectRekordow, dummyData, dummyData, idObiektu, string.Empty);
			pobrane.PobraneRekordy = _zrodlo.PobierzRekordy(select);
			// The table is named before the null check; a null result skips the naming and then
			// throws at the next step.
			if (pobrane.PobraneRekordy != null)
				pobrane.PobraneRekordy.TableName = "REKORDY";

			if (pobrane.PobraneRekordy == null)
				throw new InvalidOperationException("Brak danych obiektu o o ID: " + idObiektu);

			// Only a single match is accepted. For example, 0 or 2 returned rows throw, and the
			// message includes that count and the id.
			if (pobrane.PobraneRekordy.Rows.Count != 1)
				throw new InvalidOperationException($"Nieprawidłowa ilość znalezionych rekordów: {pobrane.PobraneRekordy.Rows.Count} o ID: {idObiektu}");

			//pobieranie rekordów paczek
			select = KodyParametrowZapytaniaEtykietatora.Zamien(_konfiguracja.SelectRekordowPodpaczki, dummyData, dummyData, idObiektu, string.Empty);
			// A null package table is allowed. It is left unnamed and stays null in the result.
			pobrane.PobraneRekordyPaczek = _zrodlo.PobierzRekordy(select);
			if (pobrane.PobraneRekordyPaczek != null)
				pobrane.PobraneRekordyPaczek.TableName = "PACZKI";

			//pobieranie danych towarów
			if (!string.IsNullOrWhiteSpace(_konfiguracja.SelectRekordowTowarow))
			{
				string selectTowarow = KodyParametrowZapytaniaEtykietatora.Zamien(_konfiguracja.SelectRekordowTowarow, dummyData, dummyData, idObiektu, string.Empty);
				pobrane.PobraneRekordyTowarow = _zrodlo.PobierzRekordy(selectTowarow);
				if (pobrane.PobraneRekordyTowarow != null)
					pobrane.PobraneRekordyTowarow.TableName = "TOWARY";
			}

			return pobrane;
		}

		/// <summary>
		/// Pobiera rekordy na podstawie numeru obiektu
		/// wraz z rekordami paczek i towarów.
		/// </summary>
		public TabeleRekordu PobierzRekordy(string numerObiektu)
		{
			var pobrane = new TabeleRekordu();
			DateTime dummyData = DateTime.MinValue;

			// This is the reverse of PobierzRekordyPoId: the id is empty and the number is filled.
			string select = KodyParametrowZapytaniaEtykietatora.Zamien(_konfiguracja.SelectRekordow, dummyData, dummyData, "", numerObiektu);
			pobrane.PobraneRekordy = _zrodlo.PobierzRekordy(select);

			if (pobrane.PobraneRekordy == null)
				throw new InvalidOperationException("Nie pobrano żadnych rekordów dla numeru obiektu: " + numerObiektu);

			if (pobrane.PobraneRekordy.Rows.Count != 1)
				throw new InvalidOperationException($"Nieprawidłowa ilość znalezionych rekordów: {pobrane.PobraneRekordy.Rows.Count} o numerze: {numerObiektu}");

			// Unlike PobierzRekordyPoId, naming happens only after the null and row-count checks
			// pass, and the names come from NazwyTabelEtykietatora.
			pobrane.PobraneRekordy.TableName = NazwyTabelEtykietatora.Rekordy;

			select = KodyParametrowZapytaniaEtykietatora.Zamien(_konfiguracja.SelectRekordowPodpaczki, dummyData, dummyData, "", numerObiektu);
			pobrane.PobraneRekordyPaczek = _zrodlo.PobierzRekordy(select);

			if (pobrane.PobraneRekordyPaczek != null)
				pobrane.PobraneRekordyPaczek.TableName = NazwyTabelEtykietatora.Paczki;

			//pobieranie danych towarów
			if (!string.IsNullOrWhiteSpace(_konfiguracja.SelectRekordowTowarow))
			{
				string selectTowarow = KodyParametrowZapytaniaEtykietatora.Zamien(_konfiguracja.SelectRekordowTowarow, dummyData, dummyData, "", numerObiektu);
				pobrane.PobraneRekordyTowarow = _zrodlo.PobierzRekordy(selectTowarow);
				if (pobrane.PobraneRekordyTowarow != null)
					pobrane.PobraneRekordyTowarow.TableName = NazwyTabelEtykietatora.Towary;
			}

			return pobrane;
		}
	}
}
