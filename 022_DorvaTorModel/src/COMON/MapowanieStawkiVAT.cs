/*
 * Holds a serializable pairing of a source symbol with a target tax rate, with no change
 * notification.
 */
using DorvaTor.Model.SLOWNIKI;

namespace DorvaTor.Model.COMON
{
	[System.Serializable]
	public class MapowanieStawkiVAT
	{
		public MapowanieStawkiVAT()
		{
		    // The target rate starts as a fresh object, never null.
		    StawkaDocelowa = new StawkaPodatku();
		}

		public MapowanieStawkiVAT(string nazwa, StawkaPodatku stawkaDocelowa)
		{
			SymbolZrodlowy = nazwa;
			StawkaDocelowa = stawkaDocelowa;
		}

		public string SymbolZrodlowy { get; set; }
		public StawkaPodatku StawkaDocelowa { get; set; }
	}
}
