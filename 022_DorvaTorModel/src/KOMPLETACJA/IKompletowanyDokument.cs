/*
 * Exposes a picked document's data, its main source and extra sources, and accepts a
 * StanWeryfikacjiKompletnosci to update its picking info.
 */
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.COMMON;
using System.Collections.Generic;

namespace DorvaTor.Model.KOMPLETACJA
{
    public interface IKompletowanyDokument
    {
        DanaKompletowanegoDokumentu GetDaneKompletowanegoDokumentu();
        DaneZrodla GetDaneZrodla();
        List<DaneZrodla> GetDodatkoweZrodla();
        void AktualizujInfoOKompletacji(StanWeryfikacjiKompletnosci stan);
    }
}
