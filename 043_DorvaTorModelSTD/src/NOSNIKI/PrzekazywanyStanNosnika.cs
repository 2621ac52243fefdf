using System;
using System.Collections.Generic;
using System.Linq;
using DorvaTor.ModelSTD.WYDANIA.DOKUMENTY;

namespace DorvaTor.ModelSTD.NOSNIKI
{
    /// <summary>
    /// Zawartość nośnika przesłana przez operatora: dokumenty i towary.
    /// </summary>
    [Serializable]
    public class PrzekazywanyStanNosnika
    {
        public PrzekazywanyStanNosnika()
        {
            Dokumenty = new List<ReferencjaDokumentu>();
            Towary = new List<TowarWNosniku>();
        }

        public int IdNosnika { get; set; }
        public List<ReferencjaDokumentu> Dokumenty { get; set; }
        public List<TowarWNosniku> Towary { get; set; }

        /// <summary>
        /// Identyfikatory dokumentów bez powtórzeń; pusta lista, gdy brak dokumentów.
        /// </summary>
        public List<long> GetIdDokumentow()
        {
            return Dokumenty?.Select(x => x.Id).Distinct().ToList() ?? new List<long>();
        }
    }
}
