/*
 * Replaces the whole carrier-mapping table with the given mappings in one transaction. Each
 * mapping's export method is looked up for its full name and turned into an INSERT with quotes
 * escaped. The INSERTs run after a DELETE that clears all existing rows.
 */
using DorvaTor.Model.COMON;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.COMON;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.Model.Etykietator.ZRODLA
{
	public class WstawianieMapowanDoZrodla : IWstawianieMapowanDoZrodla
	{
		const string NAZWA_TABELI = "SLO_MAPOWANIA_PRZEWOZNIKOW";
		const string KOLUMNA_SPOSOB_DOSTAWY = "SPOSOB_DOSTAWY";
		const string KOLUMNA_METODA_EKSPORTU = "METODA_EKSPORTU";
		const string KOLUMNA_NAZWA_METODY = "NAZWA_METODY";
		const string KOLUMNA_DATA = "DATA";

		IZrodloEtykietatora _zrodlo;
		readonly MetodyEksportu _wszystkieMetody;

		public WstawianieMapowanDoZrodla(IZrodloEtykietatora zrodlo, MetodyEksportu wszystkieMetody)
		{
			_zrodlo = zrodlo ?? throw new ArgumentNullException(nameof(zrodlo));
			_wszystkieMetody = wszystkieMetody ?? throw new ArgumentNullException(nameof(wszystkieMetody));
		}

		public void Wstaw(List<MapowanieTekstuNaMetodeEnum> mapowania)
		{
			var insertsy = ZmienNaInsert(mapowania, _wszystkieMetody);

			// The DELETE comes first so the table ends up holding only the new set. With an empty
			// mapping list, only the DELETE runs, which empties the table.
			var clear = "DELETE FROM SLO_MAPOWANIA_PRZEWOZNIKOW;";
			
			// The source must also implement IZrodloEtykietatoraWykonajTransakcje. If it does not,
			// the cast below throws InvalidCastException.
			var lista = new List<string>();
			lista.Add(clear);

			if (insertsy.Any())
				lista.AddRange(insertsy);

			((IZrodloEtykietatoraWykonajTransakcje)_zrodlo).WykonajTransakcje(lista);
		}

		List<string> ZmienNaInsert(List<MapowanieTekstuNaMetodeEnum> mapowania, MetodyEksportu wszystkieMetody)
		{
			var lista = new List<string>();

			// A null list throws here, before any SQL runs.
			foreach(var mapowanie in mapowania)
			{
				MetodaEksportu pelnyOpis = wszystkieMetody.GetMetoda(mapowanie.Metoda);

				// One unknown method stops the whole conversion before anything executes, so the
				// table is left untouched.
				if (pelnyOpis == null)
					throw new Exception($"Nie znaleziono pełnego opisu metody eksportu {mapowanie.Metoda.ToString()} w mapowaniu dla {mapowanie.Wartosc}. Sprawdź czy w mapowaniu użyta została aktualna metoda eksportu.");

				var zapytanie = ZmienNaKwerende(mapowanie, pelnyOpis);
				lista.Add(zapytanie);
			}

			return lista;
		}

		string ZmienNaKwerende(MapowanieTekstuNaMetodeEnum mapowanie, MetodaEksportu pelnaMetoda)
		{
			if (mapowanie == null)
				throw new ArgumentNullException(nameof(mapowanie));

			if (pelnaMetoda == null)
				throw new ArgumentNullException(nameof(pelnaMetoda));

			// DATA is filled by the database expression cast('Now' as timestamp), not by a value
			// from the client.
			return $"INSERT INTO SLO_MAPOWANIA_PRZEWOZNIKOW (DATA, SPOSOB_DOSTAWY, METODA_EKSPORTU, NAZWA_METODY)\r\n VALUES (\r\ncast('Now' as timestamp), -- *DATA,  \r\n'{Literal(mapowanie.Wartosc)}', -- SPOSOB_DOSTAWY \r\n'{Literal(mapowanie.Metoda.ToString())}', -- METODA_EKSPORTU, \r\n'{Literal(pelnaMetoda.Nazwa)}' -- NAZWA_METODY\r\n)";
		}

		static string Literal(string wartosc)
		{
			// Single quotes are doubled, so O'Neil becomes O''Neil inside the literal. Null
			// returns null, which interpolates as an empty literal ''.
			return wartosc?.Replace("'", "''");
		}
	}
}
