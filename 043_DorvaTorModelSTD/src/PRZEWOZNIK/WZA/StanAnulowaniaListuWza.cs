using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA.ENUMS;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.WZA
{
	/// <summary>
	/// Status anulowania - v2
	/// </summary>
	[System.Serializable]
	public class StanAnulowaniaListuWza : StanOdpowiedziBase
	{
		/// <summary>
		/// Status
		/// </summary>
		public StatusAnulowaniaListuWzaEnum Status { get; set; }
		/// <summary>
		/// guid operacji
		/// </summary>
		public string Guid { get; set; }
		/// <summary>
		/// Status and Guid stay at their defaults until assigned.
		/// </summary>
		public StanAnulowaniaListuWza()
		{
		}
		/// <summary>
		/// Reports only Status. Guid is not included in the text.
		/// </summary>
		public override string GetStatus()
		{
			return $"Status: {Status}";
		}

	}
}
