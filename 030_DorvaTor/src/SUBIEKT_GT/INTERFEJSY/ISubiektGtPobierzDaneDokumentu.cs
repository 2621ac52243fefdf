/*
 * Declares two document reads by id: summary info, or the full document built with the given
 * country list.
 */
using DorvaTor.Model.COMON;
using DorvaTor.SUBIEKT_GT.MODEL;

namespace DorvaTor.SUBIEKT_GT.INTERFEJSY
{
    public interface ISubiektGtPobierzDaneDokumentu
    {
        InfoODokumencieSubiektGt PobierzDaneDokumentu(long idDokumentu);
        DokumentSubiektGT PobierzDokument(long idDokumentu, ListaKrajow kraje);
    }
}
