/*
 * Declares searching access points by id, country, postal code, city and address.
 */
using System.Collections.Generic;

namespace DorvaTor.Model.PRZEWOZNIK.UPS.INTERFEJSY
{
    public interface IWyszukiwaniePlacowekUps
    {
        List<PlacowkaUps> WyszukajPlacowki(string idPunktu, string kodKraju, string kodPocztowy, string miasto, string adres);
    }
}
