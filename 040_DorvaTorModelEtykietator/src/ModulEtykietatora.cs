/*
 * Builds query text from configured templates and runs it against the record source, returning one
 * DataTable of records for a date range, for an id and number pair, or for a reference number.
 * Each method fills a template through KodyParametrowZapytaniaEtykietatora and passes the
 * resulting text to the source.
 */
using DorvaTor.Model.Etykietator.KWERENDY;
using DorvaTor.Model.Etykietator.PARAMETRY;
using DorvaTor.Model.INTERFEJSY;
using System;
using System.Data;

namespace DorvaTor.Model.Etykietator
{
	public class ModulEtykietatora : IEtykietatorView
	{
		IKonfiguracjaZrodla _konfiguracja;
		IZrodloEtykietatora _zrodlo;

		public ModulEtykietatora(IKonfiguracjaZrodla konfiguracja, IZrodloEtykietatora zrodlo)
		{
			_konfiguracja = konfiguracja;
			_zrodlo = zrodlo;
		}

		public DataTable PobierzRekordy(DateTime dataOd, DateTime dataDo, string idObiektu, string numerObiketu)
		{
			string select = KodyParametrowZapytaniaEtykietatora.Zamien(_konfiguracja.SelectRekordowNaZestawienie, dataOd, dataDo, idObiektu, numerObiketu);
			return _zrodlo.PobierzRekordy(select);
		}

		public DataTable PobierzRekordyPoIdentyfikatorze(string idObiektu, string numerObiketu)
		{
			// MinValue and MaxValue are passed as the start and end dates, so this lookup uses the
			// widest possible date range.
			string select = KodyParametrowZapytaniaEtykietatora.Zamien(_konfiguracja.SelectRekordow, DateTime.MinValue, DateTime.MaxValue, idObiektu, numerObiketu);
			return _zrodlo.PobierzRekordy(select);
		}

		public DataTable PobierzRekordyPoReferencji(string numerReferencyjny)
		{
			// A blank reference number is rejected before the configuration is read.
			if (string.IsNullOrWhiteSpace(numerReferencyjny))
				throw new ArgumentException("Brak podanego numeru referencyjnego", nameof(numerReferencyjny));

			// A blank configured query raises an error here, so an empty query text is never sent
			// to the source.
			if (string.IsNullOrWhiteSpace(_konfiguracja.SelectRekordowPoReferencji))
				throw new InvalidOperationException("Brak podanego zapytania do wyszukiwania po numerze referencyjnym w konfiguracji");

			string select = KodyParametrowZapytaniaEtykietatora.ZamienReferencje(_konfiguracja.SelectRekordowPoReferencji, numerReferencyjny);
			return _zrodlo.PobierzRekordy(select);
		}
	}
}
