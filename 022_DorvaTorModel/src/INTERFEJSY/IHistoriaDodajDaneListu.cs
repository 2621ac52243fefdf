using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;

namespace DorvaTor.Model.INTERFEJSY
{
    /// <summary>
    /// Adds a label or a sending message to an existing waybill record. Both calls also take the
    /// logged-in user's id.
    /// </summary>
    public interface IHistoriaDodajDaneListu
    {
        /// <summary>
        /// Metoda do zapisu etykiety w historii
        /// </summary>
        /// <param name="idListu">Id listu</param>
        /// <param name="etykieta">Etykieta listu</param>
        /// <returns></returns>
        bool DodajEtykieteListu(int idListu, ZwroconaEtykieta etykieta, int idZalogowanego);
        /// <summary>
        /// Metoda dodaj komunikat wyslania listu do tabeli list komunikaty. 
        /// </summary>
        /// <param name="idListu"></param>
        /// <param name="komunikat"></param>
        /// <returns></returns>
        bool DodajKomunikatListu(int idListu, string komunikat, int idZalogowanego);
    }
}
