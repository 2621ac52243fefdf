/*
 * Returns the document column list as strings.
 */
using System.Collections.Generic;

namespace DorvaTor.ModelSTD.MAGAZYN.INTERFEJSY
{
    public interface IZrodloDoMagazynuListaKolumn
    {
        List<string> GetKolumnyDokumentow();
    }
}
