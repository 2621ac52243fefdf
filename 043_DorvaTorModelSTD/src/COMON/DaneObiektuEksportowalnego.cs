/*
 * Serializable holder that pairs a source record with its import time and a list of email
 * recipients; both constructors create that list, so it starts empty rather than null.
 */
using System;
using System.Collections.Generic;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.POWIADOMIENIA;

namespace DorvaTor.ModelSTD.COMON
{
	[Serializable]
	public class DaneObiektuEksportowalnego
	{
		public DaneObiektuEksportowalnego()
		{
			this.PowiadomieniaEmail = new List<AdresatEmail>();
		}
		public DaneObiektuEksportowalnego(DaneZrodla zrodlo, DateTime dataImportu)
		{
			this.Zrodlo = zrodlo;
			this.DataImportu = dataImportu;
			this.PowiadomieniaEmail = new List<AdresatEmail>();
		}
		public DaneZrodla Zrodlo { get; set; }
		public DateTime DataImportu { get; set; }
		public List<AdresatEmail> PowiadomieniaEmail { get; set; }

	}
}
