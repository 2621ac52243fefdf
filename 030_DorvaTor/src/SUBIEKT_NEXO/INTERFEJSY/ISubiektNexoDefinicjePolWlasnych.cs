using DorvaTor.Model.SubiektNexo.POLA;
using System.Collections.Generic;
using System.Security.Policy;

namespace DorvaTor.SUBIEKT_NEXO.INTERFEJSY
{
	/// <summary>
	/// Interfejs do pobrania definicji pól wlasnych
	/// </summary>
	public interface ISubiektNexoDefinicjePolWlasnych
	{
		/// <summary>
		/// Pobranie pól wlasnych
		/// </summary>
		/// <returns></returns>
		List<PoleWlasneSubiektNexo> PobierzPolaWlasne();

		/// <summary>
		/// Pobranie konkretnego słownika wlasnego
		/// </summary>
		/// <param name="slownik"></param>
		/// <returns></returns>
		List<WartoscSlownikaWlasnegoNexo> PobierzWartosciSlownika(SlownikWlasny slownik);

		/// <summary>
		/// Pobranie definicji pól własnych - definicje modułu listy przewozowego
		/// </summary>
		/// <returns></returns>
		List<PoleWlasne2Nexo> PobierzDefinicjePolWlasnychV2();
	}
}
