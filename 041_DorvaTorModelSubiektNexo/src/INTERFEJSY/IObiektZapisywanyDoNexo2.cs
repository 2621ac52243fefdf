/*
 * Variant of IObiektZapisywanyDoNexo keyed by TypPola2NexoEnum: a caller lists or checks supported
 * kinds, gets their field types and requests each value.
 */
using DorvaTor.Model.SubiektNexo.ENUMS;
using System.Collections.Generic;

namespace DorvaTor.Model.SubiektNexo.INTERFEJSY
{
    public interface IObiektZapisywanyDoNexo2
    {
        List<ZapisywanaInformacjaEnum> GetObslugiwane();
        List<TypPola2NexoEnum> GetObslugiwaneTypy2(ZapisywanaInformacjaEnum rodzajInformacji);
        bool CzyObslugiwana(ZapisywanaInformacjaEnum rodzajInformacji);
        object GetInformacja(ZapisywanaInformacjaEnum rodzajInformacji, TypPola2NexoEnum typPola);
    }
}
