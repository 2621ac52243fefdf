/*
 * Holds the parameters of one labelling call and validates them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMMON.INTERFEJSY;

namespace DorvaTor.Model.Etykietator.PARAMETRY
{
    [Serializable]
    public class ParametryWywolania: IWeryfikowalny
    {
        public ParametryWywolania()
        {
            DodatkoweObiektyId = new List<string>();
        }

        public string IdObiektu { get; set; }
        public List<string> DodatkoweObiektyId { get; set; }
        public string NumerObiektu { get; set; }
        public MetodaEksportuEnum MetodaEksportu { get; set; }
        public string SciezkaDrukarki { get; set; }
        public string GuidKontaPrzewoznika { get; set; }

        public string IdMapowania { get; set; }
        public bool CzyEdycja { get; set; }
        /// <summary>
        /// Collects every rule violation into bledy and returns true when at least one exists.
        /// bledy is never null afterwards.
        /// </summary>
        public bool CzyBledy(out List<string> bledy)
        {
            bledy = new List<string>();
            // An IdObiektu or NumerObiektu made only of spaces counts as given, because only null
            // or empty values are rejected.
            if (string.IsNullOrEmpty(IdObiektu) && string.IsNullOrEmpty(NumerObiektu))
            {
                bledy.Add("Nie podano identyfikatora ani numeru obiektu.");
            }

      

            // An explicit export method and a mapping id exclude each other. With MetodaEksportu
            // set to Brak any IdMapowania passes, and a whitespace-only IdMapowania counts as
            // absent.
            if (MetodaEksportu != MetodaEksportuEnum.Brak && !string.IsNullOrWhiteSpace(IdMapowania))
            {
                bledy.Add($"Nie można podawać metody ({MetodaEksportu}) oraz id mapowania ({IdMapowania})");
            }


            return bledy.Any();

        }
    }
}
