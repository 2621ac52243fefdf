/*
 * Builds a comma-separated text of the service options chosen in a UslugiSchenker. GetLista checks
 * each boolean flag in a fixed order. For every flag that is true, it adds the Description
 * attribute text of that property, which GetDescription reads through reflection.
 * Laczenie.ZlaczStringi then joins the texts with ", ".
 */
namespace DorvaTor.View.PRZEWOZNIK.SCHENKER.KONWERTERY
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Reflection;
    using DorvaTor.ModelSTD.PRZEWOZNIK.SCHENKER;
    using DorvaTor.ModelSTD.UTILS;

    public class WybraneUslugiHelper
    {
        /// <summary>
        /// Output order follows the order of the if-blocks below. Example: if only CzyWyladunek and
        /// CzyDostawaDo13 are true, the result is the description of CzyWyladunek, then ", ", then
        /// that of CzyDostawaDo13. If no flag is true, the list passed to ZlaczStringi is empty.
        /// uslugi must not be null.
        /// </summary>
        public static string GetLista(UslugiSchenker uslugi)
        {
            List<string> wybraneUslugi = new List<string>();
            // nameof ties the lookup key to the flag being tested, so a renamed property keeps
            // working as long as it keeps its Description attribute.
            if (uslugi.CzyWniesienie)
            {
                wybraneUslugi.Add(GetDescription(nameof(uslugi.CzyWniesienie)));
            }

            if (uslugi.CzyWyladunek)
            {
                wybraneUslugi.Add(GetDescription(nameof(uslugi.CzyWyladunek)));
            }

            if (uslugi.CzyObrotPaletami)
            {
                wybraneUslugi.Add(GetDescription(nameof(uslugi.CzyObrotPaletami)));
            }

            if (uslugi.CzyAwizacjaDoSieci)
            {
                wybraneUslugi.Add(GetDescription(nameof(uslugi.CzyAwizacjaDoSieci)));
            }

            if (uslugi.CzyScedowanieKosztu)
            {
                wybraneUslugi.Add(GetDescription(nameof(uslugi.CzyScedowanieKosztu)));
            }

            if (uslugi.CzyDokumentyZwrotne)
            {
                wybraneUslugi.Add(GetDescription(nameof(uslugi.CzyDokumentyZwrotne)));
            }

            if (uslugi.CzyDostawaDo10)
            {
                wybraneUslugi.Add(GetDescription(nameof(uslugi.CzyDostawaDo10)));
            }

            if (uslugi.CzyDostawaNadzien)
            {
                wybraneUslugi.Add(GetDescription(nameof(uslugi.CzyDostawaNadzien)));
            }

            if (uslugi.CzyDostawaDo13)
            {
                wybraneUslugi.Add(GetDescription(nameof(uslugi.CzyDostawaDo13)));
            }

            if (uslugi.CzyDostawaUzgadniana)
            {
                wybraneUslugi.Add(GetDescription(nameof(uslugi.CzyDostawaUzgadniana)));
            }

            if (uslugi.CzyDostawaPo16)
            {
                wybraneUslugi.Add(GetDescription(nameof(uslugi.CzyDostawaPo16)));
            }

            if (uslugi.CzyDostawaDo10Premium)
            {
                wybraneUslugi.Add(GetDescription(nameof(uslugi.CzyDostawaDo10Premium)));
            }

            if (uslugi.CzyDostawaDo13Premium)
            {
                wybraneUslugi.Add(GetDescription(nameof(uslugi.CzyDostawaDo13Premium)));
            }

            if (uslugi.CzySystemPaletowy11)
            {
                wybraneUslugi.Add(GetDescription(nameof(uslugi.CzySystemPaletowy11)));
            }

            if (uslugi.CzyPolecenieOdbioru)
            {
                wybraneUslugi.Add(GetDescription(nameof(uslugi.CzyPolecenieOdbioru)));
            }

            if (uslugi.CzyAwizacjaEmailOdbiorcy)
            {
                wybraneUslugi.Add(GetDescription(nameof(uslugi.CzyAwizacjaEmailOdbiorcy)));
            }

            if (uslugi.CzyAwizacjaSmsOdbiorcy)
            {
                wybraneUslugi.Add(GetDescription(nameof(uslugi.CzyAwizacjaSmsOdbiorcy)));
            }

            if (uslugi.CzyAwizacjaTelefonicznaOdbiorcy)
            {
                wybraneUslugi.Add(GetDescription(nameof(uslugi.CzyAwizacjaTelefonicznaOdbiorcy)));
            }

            if (uslugi.CzyOdbiorWDniuZlecenia)
            {
                wybraneUslugi.Add(GetDescription(nameof(uslugi.CzyOdbiorWDniuZlecenia)));
            }

            if (uslugi.CzyAwizacjaEmailNadawcy)
            {
                wybraneUslugi.Add(GetDescription(nameof(uslugi.CzyAwizacjaEmailNadawcy)));
            }

            if (uslugi.CzyAwizacjaSmsNadawcy)
            {
                wybraneUslugi.Add(GetDescription(nameof(uslugi.CzyAwizacjaSmsNadawcy)));
            }

            if (uslugi.CzyAwizacjaTelefonicznaNadawcy)
            {
                wybraneUslugi.Add(GetDescription(nameof(uslugi.CzyAwizacjaTelefonicznaNadawcy)));
            }

            if (uslugi.CzyOdbiorNaDzien)
            {
                wybraneUslugi.Add(GetDescription(nameof(uslugi.CzyOdbiorNaDzien)));
            }

            if (uslugi.CzyOdbiorPoranek)
            {
                wybraneUslugi.Add(GetDescription(nameof(uslugi.CzyOdbiorPoranek)));
            }

            if (uslugi.CzyOdbiorPopoludnie)
            {
                wybraneUslugi.Add(GetDescription(nameof(uslugi.CzyOdbiorPopoludnie)));
            }

            if (uslugi.CzyDostawaPoranek)
            {
                wybraneUslugi.Add(GetDescription(nameof(uslugi.CzyDostawaPoranek)));
            }

            if (uslugi.CzyDostawaPopoludnie)
            {
                wybraneUslugi.Add(GetDescription(nameof(uslugi.CzyDostawaPopoludnie)));
            }

            if (uslugi.CzyWindaPrzyOdbiorze)
            {
                wybraneUslugi.Add(GetDescription(nameof(uslugi.CzyWindaPrzyOdbiorze)));
            }

            if (uslugi.CzyWindaPrzyDostawie)
            {
                wybraneUslugi.Add(GetDescription(nameof(uslugi.CzyWindaPrzyDostawie)));
            }

            if (uslugi.CzyBrak24TOdbior)
            {
                wybraneUslugi.Add(GetDescription(nameof(uslugi.CzyBrak24TOdbior)));
            }

            if (uslugi.CzyBrak24TDostawa)
            {
                wybraneUslugi.Add(GetDescription(nameof(uslugi.CzyBrak24TDostawa)));
            }

            return Laczenie.ZlaczStringi(wybraneUslugi, ", ");
        }

        /// <summary>
        /// Looks up a public property of UslugiSchenker by exact, case-sensitive name and returns
        /// its Description text. Every name passed in must match a property that carries a
        /// DescriptionAttribute, because the result is used without null checks. The reflection
        /// runs on every call, once per selected flag.
        /// </summary>
        private static string GetDescription(string nazwaWlasciwosci)
        {
            return typeof(UslugiSchenker).GetProperties().FirstOrDefault(x => x.Name == nazwaWlasciwosci).GetCustomAttribute<DescriptionAttribute>().Description;
        }
    }
}
