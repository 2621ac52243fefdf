/*
 * Picks the concrete record source for the server kind named in the configuration, handing it only
 * that server's own configuration block.
 */
using DorvaTor.Model.COMON.ENUMS;
using DorvaTor.Model.Etykietator.KWERENDY;
using DorvaTor.Model.Etykietator.ZRODLA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using System;

namespace DorvaTor.Model.Etykietator.ZRODLA
{
	public class IZrodloEtykietatoraFactory
	{
		public static IZrodloEtykietatora GetZrodlo(KonfiguracjaZrodla konfiguracjaZrodla)
		{
			// A null configuration fails here with a NullReferenceException when Rodzaj is read.
			switch (konfiguracjaZrodla.Rodzaj)
			{
				case RodzajSerwera.Firebird:
					return new ZrodloFirebirdEtykietatora(konfiguracjaZrodla.KonfiguracjaFirebird);
				case RodzajSerwera.MsSql:
					return new ZrodloMsSqlEtykietatora(konfiguracjaZrodla.KonfiguracjaMsSql);
				case RodzajSerwera.MySql:
					return new ZrodloMySqlEtykietatora(konfiguracjaZrodla.KonfiguracjaMySql);
				case RodzajSerwera.Oracle:
					return new ZrodloOracleEtykietatora(konfiguracjaZrodla.KonfiguracjaOracle);
				// Any server kind without a case, including a new enum value, throws and names
				// that kind.
				default:
					throw new NotImplementedException($"Brak obsługi serwera typu: {konfiguracjaZrodla.Rodzaj}");
			}
		}
	}
}
