/*
 * Reads settlement data for documents given by string ids in a named database, and reads
 * WplataPobrania payments for one list id or several.
 */
using DorvaTor.Model.COMON;
using DorvaTor.Model.POBRANIA;
using System.Collections.Generic;

namespace DorvaTor.Model.HISTORIA
{
    public interface IHistoriaDaneDoRozliczeniaPobrania
    {
        List<DaneRozliczeniaPrzesylki> GetDaneRozliczenia(string nazwaBazy,List<string> idDokumentow);
        List<WplataPobrania> PobierzWplatyPobraniaDlaListu(int idListu);
        List<WplataPobrania> PobierzWplatyPobraniaDlaListu(List<int> idListow);
    }
}
