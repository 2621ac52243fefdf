/*
 * Groups a carrier with its documents and goods. The constructor starts both lists empty, so new
 * instances can be added to directly, though the setters still accept null.
 */
using System;
using System.Collections.Generic;
using DorvaTor.ModelSTD.WYDANIA.DOKUMENTY;

namespace DorvaTor.ModelSTD.NOSNIKI
{
    /// <summary>
    /// Nośnik razem z przypisanymi dokumentami i towarami.
    /// </summary>
    [Serializable]
    public class NosnikZZawartoscia
    {
        public NosnikZZawartoscia()
        {
            Dokumenty = new List<DaneDokumentu>();
            Towary = new List<TowarWNosniku>();
        }

        public NosnikDoWyswietlenia Nosnik { get; set; }
        public List<DaneDokumentu> Dokumenty { get; set; }
        public List<TowarWNosniku> Towary { get; set; }
    }
}
