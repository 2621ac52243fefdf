/*
 * Reads custom field definitions, both v1 and v2, and the values of a custom dictionary.
 */
namespace DorvaTor.Model.SubiektNexo.POLA.INTERFEJSY
{
    using System.Collections.Generic;
    
    public interface ISubiektNexoDefinicjePolWlasnych
    {
        List<PoleWlasneSubiektNexo> PobierzPolaWlasne();

        List<WartoscSlownikaWlasnegoNexo> PobierzWartosciSlownika(SlownikWlasny slownik);

        List<PoleWlasne2Nexo> PobierzDefinicjePolWlasnychV2();
    }
}
