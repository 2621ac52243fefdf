/*
 * Pairs a nosnik id (IdNosnika) with one DaneDokumentu record; it holds data only.
 */
using DorvaTor.ModelSTD.WYDANIA.DOKUMENTY;

namespace DorvaTor.ModelSTD.NOSNIKI
{
    public class DokumentDoNosnika
    {
        public int IdNosnika { get; set; }

        public DaneDokumentu Dokument { get; set; }
    }
}
