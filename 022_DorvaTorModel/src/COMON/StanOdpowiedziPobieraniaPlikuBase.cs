/*
 * Shared base for file-download responses; GetStatus returns the StatusPobraniaEtykiety value's
 * enum name as text.
 */
using DorvaTor.Model.COMON.ENUMS;
using DorvaTor.ModelSTD.COMMON;

namespace DorvaTor.Model.COMON
{
	public abstract class StanOdpowiedziPobieraniaPlikuBase : StanOdpowiedziBase
	{
		public StatusPobraniaEtykiety Status { get; set; }

		public override string GetStatus() => Status.ToString();
	}
}
