/*
 * Lists the Olza Logistic fields the labeller offers, all tagged with the OlzaLogistic export
 * method. Every entry is made by DefinicjaPolaPrzewoznikaFactory, which picks GetEnum, GetTekst or
 * GetBool by the kind of value. No entry uses a GetPaczki method or passes a table kind.
 */
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.OLZA;
using DorvaTor.ModelSTD.ROZSZEZENIA;

using System.Collections.Generic;

namespace DorvaTor.Model.Etykietator.POLA
{
    /// <summary>
    ///   Определения полей для перевозчика "Olza Logistic"
    /// </summary>
    public static class DefinicjePolOlzaLogistic
    {
        /// <summary>
        /// Builds twelve definitions afresh on each call, in the order written, and hands the list
        /// to the caller. Only OlzaLogisticTypPrzesylki has a fixed value list, the names of
        /// TypPrzesylkiOlza; the other entries are free text or yes/no.
        /// </summary>
        public static List<DefinicjaPolaPrzewoznika> Get()
        {
            // Kept in one local so that every entry gets the same method; changing it here retags
            // all twelve.
            var metoda = MetodaEksportuEnum.OlzaLogistic;

            // The factory method named on each line is what fixes the field's kind, so turning a
            // text field into a yes/no one means swapping GetTekst for GetBool here.
            List<DefinicjaPolaPrzewoznika> r = new List<DefinicjaPolaPrzewoznika>
                                               {
                                                       DefinicjaPolaPrzewoznikaFactory.GetEnum(IdPolaPrzewoznika.OlzaLogisticTypPrzesylki, metoda, EnumExtension.GetListString<TypPrzesylkiOlza>()),

                                                       DefinicjaPolaPrzewoznikaFactory.GetTekst(IdPolaPrzewoznika.OlzaLogisticKodPunktuOdbioru, metoda),

                                                       DefinicjaPolaPrzewoznikaFactory.GetBool(IdPolaPrzewoznika.OlzaLogisticSaturdaySat, metoda),

                                                       DefinicjaPolaPrzewoznikaFactory.GetTekst(IdPolaPrzewoznika.OlzaLogisticAwizacjaSm2, metoda),

                                                       DefinicjaPolaPrzewoznikaFactory.GetBool(IdPolaPrzewoznika.OlzaLogisticExpressT12, metoda),

                                                       DefinicjaPolaPrzewoznikaFactory.GetBool(IdPolaPrzewoznika.OlzaLogisticExchangeXS, metoda),

                                                       DefinicjaPolaPrzewoznikaFactory.GetBool(IdPolaPrzewoznika.OlzaLogisticDelivery12S12, metoda),

                                                       DefinicjaPolaPrzewoznikaFactory.GetBool(IdPolaPrzewoznika.OlzaLogisticDelivery10S10, metoda),

                                                       DefinicjaPolaPrzewoznikaFactory.GetTekst(IdPolaPrzewoznika.OlzaLogisticReferencjaPobrania, metoda),

                                                       DefinicjaPolaPrzewoznikaFactory.GetBool(IdPolaPrzewoznika.OlzaLogisticPalletDelivery, metoda),

                                                       DefinicjaPolaPrzewoznikaFactory.GetBool(IdPolaPrzewoznika.OlzaLogisticPaczkaGabarytowaCsp, metoda),

                                                       DefinicjaPolaPrzewoznikaFactory.GetTekst(IdPolaPrzewoznika.OlzaLogisticNumerReferencyjny, metoda)
                                               };

            return r;
        }
    }
}
