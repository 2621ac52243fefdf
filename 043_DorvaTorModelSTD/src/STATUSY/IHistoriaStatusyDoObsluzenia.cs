/*
 * Supplies statuses awaiting handling for one mechanism since a given date, records a handled
 * status, and deletes handling records by their ids.
 */
using System;
using DorvaTor.ModelSTD.STATUSY.ENUMS;

namespace DorvaTor.ModelSTD.STATUSY
{
    public interface IHistoriaStatusyDoObsluzenia
    {
        DaneDoObslugiStatusow PobierzStatusyDoObsluzenia(DateTime dataOd, MechanizmObslugiStatusu mechanizm);
        void OznaczStatusJakoObsluzony(StanObslugiStatusuZapis stanDoZapisu);
        void UsunDaneObsluzenia(System.Collections.Generic.List<long> idObsluzen);
    }
}
