using System.Linq;

namespace DorvaTor.Model.Baza
{
    public partial class BazaDanychPP
    {
        /// <summary>
        /// The database version: the highest number in WERSJA, or 0 when the table is empty (as
        /// Historia.GetWersjeBazy reads it).
        /// </summary>
        public int GetWersjaBazy()
        {
            using (var db = new FbDbContext(_connString))
            {
                return db.Wersja.Select(x => (int?)x.Wersja1).Max() ?? 0;
            }
        }
    }
}
