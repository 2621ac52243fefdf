/*
 * Print settings for this carrier, extending UstawieniaWydrukuBase with a Format and persisting to
 * a fixed XML file name in the settings location through Serializacja. Odczytaj loads the
 * settings, and Zapisz writes the current instance back to the same file.
 */
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.DELTA_KURIER.ENUMS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMMON.ABSTRAKTY;

namespace DorvaTor.Model.PRZEWOZNIK.DELTA_KURIER
{
	public class UstawieniaWydrukuDelta : UstawieniaWydrukuBase
	{
		private const string NAZWA_PLIKU = "delta_wydruki.xml";

		#region Public Properties

		public FormatWydrukuDelta Format
		{
			get { return _format; }
			set
			{
				if (_format == value) return;
				_format = value;
				OnPropertyChanged(jq.Format);
			}
		}

		#endregion Public Properties

		public static UstawieniaWydrukuDelta Odczytaj()
		{
			// When deserialization yields null, a default-constructed instance is returned
			// instead, so Odczytaj never returns null.
			return Serializacja.DeSerializeObject<UstawieniaWydrukuDelta>(NAZWA_PLIKU, MiejsceZapisu.Ustawienia) ??
			       new UstawieniaWydrukuDelta();
		}

		public void Zapisz()
		{
			Serializacja.SerializeObject(this, NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
		}

		public UstawieniaWydrukuDelta()
		{
			// The defaults are printing the label on export and one copy.
			DrukujEtykietePrzyEksporcie = true;
			LiczbaKopiiDpp = 1;
		}

		#region Private Fields

		private FormatWydrukuDelta _format;

		#endregion Private Fields
	}
}
