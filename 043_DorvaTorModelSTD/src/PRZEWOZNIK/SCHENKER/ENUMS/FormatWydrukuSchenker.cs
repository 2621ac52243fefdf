/*
 * Chooses what a Schenker print job outputs: a label, a waybill, both together, or NieDotyczy when
 * printing does not apply, as the Description texts state.
 */
using System.ComponentModel;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.SCHENKER.ENUMS
{
    public enum FormatWydrukuSchenker
    {
        [Description("Etykieta")]
        Etykieta,
        [Description("List przewozowy")]
        LP,
        [Description("Etykieta + list przewozowy")]
        EtykietaList,
        [Description("Nie dotyczy")]
        NieDotyczy,
    }
}
