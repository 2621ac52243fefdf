/*
 * Loads PaczkaDoZagranicznaPoleconaUstawienia when constructed and exposes it for binding with
 * change notification. PrzedZapisem saves it and always reports success.
 */
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.SELLO.DO_POCZTY
{
	internal class PaczkaDoZagranicznaPoleconaUstawieniaViewModel : UstawieniaViewModelBase
	{
		private PaczkaDoZagranicznaPoleconaUstawienia ustawienia;

		public PaczkaDoZagranicznaPoleconaUstawieniaViewModel()
		{
			Ustawienia = PaczkaDoZagranicznaPoleconaUstawienia.Odczytaj();
		}

		public PaczkaDoZagranicznaPoleconaUstawienia Ustawienia
		{
			get => ustawienia;
			set
			{
				if (Equals(ustawienia, value)) return;
				ustawienia = value;
				OnPropertyChanged(nameof(Ustawienia));
			}
		}

		public override bool PrzedZapisem()
		{
			Ustawienia.Zapisz();
			return true;
		}

	}
}
