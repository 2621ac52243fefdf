/*
 * Searches library documents by parameters or loads them by id list, and loads files for document
 * ids, as IPobieraniePlikowZBiblioteki also declares.
 */
using System.Collections.Generic;

namespace DorvaTor.Model.BIBLIOTEKA.INTERFEJSY
{
    public interface IWyszukiwanieWBibliotece
    {
        List<DokumentBiblioteki> WyszukajDokumenty(ParametryWyszukiwaniaDokumentow parametry);
        List<DokumentBiblioteki> PobierzDokumenty(List<int> idDokumentow);
        List<PlikBiblioteki> PobierzPlikiDokumentow(List<int> idDokumentow);
    }
}
