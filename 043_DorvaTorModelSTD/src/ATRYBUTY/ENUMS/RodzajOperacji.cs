/*
 * Enumerates eleven operation kinds without explicit values, so Regex is 0 and
 * ZaokraglijRzeczywista is 10; reordering members changes those numbers.
 */
namespace DorvaTor.ModelSTD.ATRYBUTY.ENUMS
{
	public enum RodzajOperacji
	{
		Regex,
		UsunTekst,
		DodajTekst,
		RzutujNaRzeczywistaZTekst,
		RzutujNaCalkowitaZTekst,
		DodajLiczbeCalkowita,
		DodajLiczbeRzeczywista,
		RzutujNaCalkowitaZRzeczywista,
		ZaokraglijRzeczywistaWGore,
		ZaokraglijRzeczywistaWDol,
		ZaokraglijRzeczywista	
	}
}
