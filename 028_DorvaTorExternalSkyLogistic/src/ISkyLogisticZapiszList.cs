using DorvaTor.Model.PRZEWOZNIK.SKYLOGISTIC;
using DorvaTor.Model.PRZEWOZNIK.SKYLOGISTIC.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;

namespace DorvaTor.External.SkyLogistic
{
    /// <summary>
    /// Operations for saving a shipment with the courier and fetching its label.
    /// </summary>
    public interface ISkyLogisticZapiszList
    {
        /// <summary>
        /// Zapisuje list w firmie Przewoźnika i pobiera jego nr lub zwraca opis błędu
        /// </summary>
        /// <param name="list">Obiekt listu do zapisania</param>
        /// <returns>obiekt StanPrzygotowaniaListu z nr listu lub opisem błędu</returns>
        StanPrzygotowaniaListu ZapiszList(ListSkyLogistic list);
        /// <summary>
        /// Pobiera wydruk etykiety - wycena darmowa listy, zapis za opłatą
        /// </summary>
        /// <param name="ustWydrukuDomyslnyTypWydruku">Parametr: typ formatu: PDF, JPG, DPL, ZPL, ZPLII, EPL</param>
        /// <param name="NumerListu">nr pobieranego listu</param>
        /// <returns>obiekt StanPrzygotowaniaListu z pobranym plikiem z wydrukiem lub informacją o błędzie</returns>
        StanOdpowiedziPobraniaPliku PobierzEtykiete(TypListuSkyLogistic ustWydrukuDomyslnyTypWydruku, string NumerListu);

    }
}
