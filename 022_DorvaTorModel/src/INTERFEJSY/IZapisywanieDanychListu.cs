using DorvaTor.Model.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.HISTORIA;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;

namespace DorvaTor.Model.INTERFEJSY
{
    /// <summary>
    /// Persists messages and carrier labels that belong to a shipment list.
    /// </summary>
    public interface IZapisywanieDanychListu
    {
        /// <summary>
        /// Metoda służąca do zapisania komunikatów do tabeli SL_LISTY_KOMUNIKATY
        /// </summary>
        /// <param name="idListu">Identyfikator listu.</param>
        /// <param name="log">Log do zapisania - jeżeli null - nie następuje zapisanie rekordu w bazie danych.</param>
        void ZapiszKomunikaty(int idListu, string log);

        /// <summary>
        /// Metoda służąca do zapisania otrzymanych z serwisu przewoźnika etykiet do bazy danych,
        /// z tym, że w przypadku wieloetykietowych etykiety mogą być zapisane dwuetapowo.
        /// </summary>
        /// <param name="idListu">Identyfikator listu.</param>
        /// <param name="etykiety">Kolekcja z etykietami do zapisania.</param>
        void ZapiszEtykiete(int idListu, System.Collections.Generic.List<DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ZwroconaEtykieta> etykiety);

        /// <summary>
        /// Metoda służąca do zapisania jednej otrzymanej z serwisu przewoźnika etykiety do bazy danych.
        /// </summary>
        /// <param name="idListu">Identyfikator listu.</param>
        /// <param name="etykieta">Etykieta do zapisania.</param>
        void ZapiszEtykiete(int idListu, DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ZwroconaEtykieta etykieta);
    }
}
