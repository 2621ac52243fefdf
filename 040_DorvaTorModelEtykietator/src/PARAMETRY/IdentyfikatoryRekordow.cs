/*
 * Groups the identifiers of one main record and any additional records, each an id with a number;
 * both constructors leave the additional list non-null.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.Model.Etykietator.PARAMETRY
{
    [Serializable]
    public class IdentyfikatoryRekordow
    {
        public IdentyfikatoryRekordow()
        {
            Dodatkowe=new List<IdentyfikatoryRekordu>();
        }

        public IdentyfikatoryRekordow(string idGlownego, string numerGlownego, List<string> idDodatkowe)
        {
            // A null main number is stored as empty, while the id is kept as passed, even when
            // null.
            Glowny = new IdentyfikatoryRekordu() {Id = idGlownego, Numer = numerGlownego ?? string.Empty};
            Dodatkowe = new List<IdentyfikatoryRekordu>();
            if (idDodatkowe!=null && idDodatkowe.Any())
            {
                foreach (var s in idDodatkowe)
                {
                    // Additional records only carry ids here, so their numbers start empty.
                    Dodatkowe.Add(new IdentyfikatoryRekordu() {Id = s, Numer = string.Empty});
                }
            }
        }

        public IdentyfikatoryRekordu Glowny { get; set; }
        public List<IdentyfikatoryRekordu> Dodatkowe { get; set;}

        public bool CzySaDodatkowe()
        {
            return Dodatkowe?.Any() ?? true;
        }
    }
}
