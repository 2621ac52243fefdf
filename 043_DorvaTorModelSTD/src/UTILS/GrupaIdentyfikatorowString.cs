/*
 * Wraps a list of string identifiers as one batch; each constructor leaves the list non-null, even
 * when it is given null.
 */
using System.Collections.Generic;

namespace DorvaTor.ModelSTD.UTILS
{
    /// <summary>
    /// Klasa pomocnicza do wysyłania zapytań grupami
    /// </summary>
    public class GrupaIdentyfikatorowString
    {
        public GrupaIdentyfikatorowString()
        {
            this.Identyfikatory = new List<string>();
        }

        public GrupaIdentyfikatorowString(List<string> lista)
        {
            // The caller's list is stored by reference, not copied, so later changes to it show
            // here.
            this.Identyfikatory = lista ?? new List<string>();
        }

        public List<string> Identyfikatory { get; set; }
    }
}
