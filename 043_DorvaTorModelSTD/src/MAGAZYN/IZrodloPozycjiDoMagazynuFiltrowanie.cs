/*
 * Takes a DataSet and a list of document id strings, and returns a DataSet for those ids.
 */
using System.Collections.Generic;
using System.Data;

namespace DorvaTor.ModelSTD.MAGAZYN
{
    public interface IZrodloPozycjiDoMagazynuFiltrowanie
    {
        DataSet TylkoDokument(DataSet ds, List<string> idDokumentow);
    }
}
