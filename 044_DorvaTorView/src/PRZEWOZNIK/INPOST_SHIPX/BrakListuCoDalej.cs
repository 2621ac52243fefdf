/*
 * Next-step choices when an InPost list is missing: cancel, check again, save and stop, delete and
 * recreate, or create another. Display text lives in Description.
 */
using System.ComponentModel;

namespace DorvaTor.View.PRZEWOZNIK.INPOST_SHIPX
{
    public enum BrakListuCoDalej
    {
        [Description("Anuluj przygotowanie listu")]
        Anuluj,
        [Description("Sprawdz jeszcze raz")]
        SprawdzStatus,
        [Description("Zapisz i przerwij")]
        ZapiszPrzerwij,
        [Description("Usuń list z systemu InPost i stwórz nowy")]
        UsunList,
        [Description("Utwórz nowy list")]
        UtworzKolejny
    }
}
