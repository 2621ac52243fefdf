/*
 * Response for one label file; it starts with status Blad, an empty error list, and Plik left
 * null.
 */
using DorvaTor.Model.COMON.ENUMS;
using DorvaTor.ModelSTD.COMMON;
using System.Collections.Generic;

namespace DorvaTor.Model.COMON
{
	public class StanOdpowiedziPobraniaPliku : StanOdpowiedziPobieraniaPlikuBase
	{
		public StanOdpowiedziPobraniaPliku()
		{
			Status = StatusPobraniaEtykiety.Blad;
			Bledy = new List<string>();
		}

		public ZwroconaEtykieta Plik { get; set; }
	}
}
