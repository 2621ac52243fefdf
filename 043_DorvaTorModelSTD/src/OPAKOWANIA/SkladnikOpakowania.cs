/*
 * A set component as read back: the saved count and packaging id, plus the owning set's id and the
 * resolved Opakowanie.
 */
using System;

namespace DorvaTor.ModelSTD.OPAKOWANIA
{
    [Serializable]
    public class SkladnikOpakowania : SkladnikOpakowaniaZapis
    {
        public SkladnikOpakowania()
        {
            
        }

        public int IdZbioruOpakowan { get; set; }
        public Opakowanie Opakowanie { get; set; }
        
    }
}
