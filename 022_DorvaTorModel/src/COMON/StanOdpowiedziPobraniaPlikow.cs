/*
 * Response for downloading several label files; a new instance has empty file and error lists and
 * status Blad until a caller changes it.
 */
using DorvaTor.Model.COMON.ENUMS;
using DorvaTor.ModelSTD.COMMON;
using System.Collections.Generic;

namespace DorvaTor.Model.COMON
{
	public class StanOdpowiedziPobraniaPlikow : StanOdpowiedziPobieraniaPlikuBase
	{

		public StanOdpowiedziPobraniaPlikow()
		{
			Pliki = new List<ZwroconaEtykieta>();
			Status = StatusPobraniaEtykiety.Blad;
			Bledy = new List<string>();
		}
		public List<ZwroconaEtykieta> Pliki { get; set; }
	}
}
