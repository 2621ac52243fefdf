using DorvaTor.Model.SubiektNexo.ENUMS;
using System.Collections.Generic;

namespace DorvaTor.Model.SubiektNexo.INTERFEJSY
{
    /// <summary>
    /// Interfejs opisujący cechy obiektu który można zapisywać do programu Nexo
    /// </summary>
    public interface IObiektZapisywanyDoNexo
    {
        /// <summary>
        /// Zwraca listę informacji które można zapisywać do nexo
        /// </summary>
        List<ZapisywanaInformacjaEnum> GetObslugiwane();

        /// <summary>
        /// Zwraca typy list w postaci enuma
        /// </summary>
        List<TypPolaNexo> GetObslugiwaneTypy(ZapisywanaInformacjaEnum rodzajInformacji);

        /// <summary>
        /// Zwraca informację czy przekazany typ zapisywanej informacji znajduje się w liście typów obsługiwanych
        /// </summary>
        bool CzyObslugiwana(ZapisywanaInformacjaEnum rodzajInformacji);

        /// <summary>
        /// Zwraca informajce w zależności od podanego typu oraz rodzaju zapisywanej informacji.
        /// </summary>
        object GetInformacja(ZapisywanaInformacjaEnum rodzajInformacji, TypPolaNexo typPola);
    }
}
