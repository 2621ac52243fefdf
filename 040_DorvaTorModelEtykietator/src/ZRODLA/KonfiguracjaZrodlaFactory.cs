/*
 * Reads and writes the source connection settings for the current profile, stored under the
 * EtykietatorPolaczenie setting kind.
 */
using DorvaTor.Model.Etykietator.KWERENDY;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using System;

namespace DorvaTor.Model.Etykietator.ZRODLA
{
	public static class KonfiguracjaZrodlaFactory
	{
		public static KonfiguracjaZrodla Odczytaj(IBazaUstawien baza)
		{
			if (baza == null)
				throw new ArgumentNullException(nameof(baza));

			// The store returns the setting already typed as KonfiguracjaZrodla.
			return baza.PobierzUstawienieAktualnegoProfilu<KonfiguracjaZrodla>(RodzajUstawienia.EtykietatorPolaczenie);
		}

		public static bool Zapisz(IBazaUstawien baza, KonfiguracjaZrodla ustawienia)
		{
			if (baza == null)
				throw new ArgumentNullException(nameof(baza));

			// Settings are stored as an XML string. Zapisz returns whatever the store reports for
			// the update.
			var serializedOpcje = SerializacjaXml.SerializeObjectToString(ustawienia);

			return baza.AktualizujUstawieniaAktualnegoProfilu(RodzajUstawienia.EtykietatorPolaczenie, serializedOpcje);
		}
	}
}
