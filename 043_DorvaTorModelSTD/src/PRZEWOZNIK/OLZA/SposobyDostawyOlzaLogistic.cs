using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.OLZA
{
    /// <summary>
    /// Olza Logistic delivery methods saved in the profile setting OlzaSposobyDostawy;
    /// a source's delivery-method id is mapped onto one of them.
    /// </summary>
    [Serializable]
    public class SposobyDostawyOlzaLogistic
    {
        public List<SposobDostawyOlzaLogistic> SposobyDostawy { get; set; } = new List<SposobDostawyOlzaLogistic>();

        /// <summary>
        /// The delivery method with the given id, or null when none has it.
        /// </summary>
        public SposobDostawyOlzaLogistic Znajdz(string id)
        {
            return SposobyDostawy?.FirstOrDefault(x => x.Id == id);
        }
    }
}
