/*
 * Declares saving a list of method configuration records and reading back the one record for a
 * given source module and export method pair.
 */
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using System.Collections.Generic;

namespace DorvaTor.Model.INTERFEJSY
{
    public interface IKonfiguracjaMetodDlaModulu
    {
        void SetKonfiguracjeDlaModulu(List<RekordKonfiguracjiMetody> rekordy);
        RekordKonfiguracjiMetody GetKonfiguracjeDlaModulu(Zrodlo modul, MetodaEksportuEnum metoda);

    }
}
