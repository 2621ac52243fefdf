/*
 * Extends the WZA conversion settings with the PunktOdbioru field, which GetListZPunktem reads to
 * set the recipient's pickup point. The constructor gives the field a non-null default, and the
 * setter reports a change only when the new value differs.
 */
using DorvaTor.SUBIEKT_NEXO.DO_LISTU.COMMON;
using System;
using System.Xml.Serialization;

namespace DorvaTor.SUBIEKT_NEXO.DO_LISTU.WZA
{
	[Serializable]
	public class SubiektNexoDoWzaPunktyUstawienia : SubiektNexoDoWzaUstawienia
	{
		private OpisNexoUstawienia _punktOdbioru;

		public SubiektNexoDoWzaPunktyUstawienia()
		{
			PunktOdbioru = new OpisNexoUstawienia();
		}

		public OpisNexoUstawienia PunktOdbioru
		{
			get
			{
				return _punktOdbioru;
			}
			set
			{
				if (Equals(_punktOdbioru, value))
				{
					return;
				}
				_punktOdbioru = value;
				ZglosZmiane(ArgumentyZmian.PunktOdbioru);
			}
		}
	}
}
