/*
 * Holders for one batch of int or long identifiers, filled by IntUtils.PodzielNaGrupy; both
 * constructors that take a list swap a null list for an empty one.
 */
using System.Collections.Generic;

namespace DorvaTor.Model.UTILS
{
    public class GrupaIdentyfikatorowInt
    {
        public GrupaIdentyfikatorowInt()
        {
            this.Identyfikatory = new List<int>();
        }

        public GrupaIdentyfikatorowInt(List<int> lista) 
        {
            // Keeps the caller's list object itself, so later changes to that list show here.
            this.Identyfikatory = lista != null ? lista : new List<int>();
        }

        public List<int> Identyfikatory { get; set; }
    }

    public class GrupaIdentyfikatorowLong
    {
        

        public GrupaIdentyfikatorowLong(List<long> lista)
        {
            this.Identyfikatory = lista != null ? lista : new List<long>();
        }

        /// <summary>
        /// The long variant can only be set through its constructor.
        /// </summary>
        public List<long> Identyfikatory { get; private set; }
    }
}
