/*
 * Carries the answer to a package-details request: the list id, a status and the returned
 * packages.
 */
using System;
using System.Collections.Generic;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA.ENUMS;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.WZA
{
    [System.Serializable]
    public class StanPobraniaSzczegolowPaczki : StanOdpowiedziBase
    {
        public StanPobraniaSzczegolowPaczki()
        {
            // Paczki starts empty rather than null, so callers can add to it or enumerate it at
            // once.
            Paczki = new List<PaczkaWzaZwracana>();
        }

        public string IdListuAllegro { get; set; }

        /// <summary>
        /// Status od WZA
        /// </summary>
        public StatusListuWAllegroWza Status { get; set; }

        public List<PaczkaWzaZwracana> Paczki { get; set; }

        public override string GetStatus()
        {
            // Gives the enum member name, or the number if the value has no defined member.
            return Status.ToString();
        }
    }
}
