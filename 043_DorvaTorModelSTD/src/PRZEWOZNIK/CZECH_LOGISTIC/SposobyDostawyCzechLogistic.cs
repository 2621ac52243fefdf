using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.CZECH_LOGISTIC
{
    /// <summary>
    /// Czech Logistic delivery methods saved in the profile setting CzechLogisticSposobyDostawy;
    /// a source's delivery-method id is mapped onto one of them.
    /// </summary>
    [Serializable]
    public class SposobyDostawyCzechLogistic
    {
        public List<SposobDostawyCzechLogistic> SposobyDostawy { get; set; } = new List<SposobDostawyCzechLogistic>();

        /// <summary>
        /// The delivery method with the given id, or null when none has it.
        /// </summary>
        public SposobDostawyCzechLogistic Znajdz(string id)
        {
            return SposobyDostawy?.FirstOrDefault(x => x.Id == id);
        }

        /// <summary>
        /// True when the dictionary holds at least one delivery method.
        /// </summary>
        public bool CzyUzupelnione()
        {
            return SposobyDostawy?.Any() == true;
        }
    }
}
