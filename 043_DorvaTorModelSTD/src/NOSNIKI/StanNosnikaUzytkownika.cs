using System;
using System.Collections.Generic;
using DorvaTor.ModelSTD.WYDANIA.DOKUMENTY;

namespace DorvaTor.ModelSTD.NOSNIKI
{
    /// <summary>
    /// Nośnik trzymany przez użytkownika z dokumentami, które są w nim przypisane.
    /// </summary>
    [Serializable]
    public class StanNosnikaUzytkownika
    {
        public StanNosnikaUzytkownika()
        {
            Dokumenty = new List<DaneDokumentu>();
        }

        public NosnikDoWyswietlenia Nosnik { get; set; }
        public List<DaneDokumentu> Dokumenty { get; set; }
    }
}
