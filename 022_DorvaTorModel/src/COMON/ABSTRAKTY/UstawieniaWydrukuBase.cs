/*
 * Serializable print options: whether to print a label on export, whether to send labels and DPP
 * documents to named printers, and the DPP copy count.
 */
using System;

namespace DorvaTor.Model.COMON.ABSTRAKTY
{
	/// <summary>
	/// Bazowa klasa z ustawieniami wydruku.
	/// </summary>
	[Serializable]
	public class UstawieniaWydrukuBase
	{
		public bool DrukujEtykietePrzyEksporcie { get; set; }
		public bool WysylajEtykieteDoDrukarki { get; set; }
		public string NazwaDrukarkiEtykiet { get; set; }
		public bool WysylajDppDoDrukarki { get; set; }
		public string NazwaDrukarkiDpp { get; set; }
		public int LiczbaKopiiDpp { get; set; }

		public UstawieniaWydrukuBase()
		{

		}
	}
}
