/*
 * Statuses with Description texts and implicit numbers: PP_IMP is 0, and each later member is one
 * more, up to Wygenerowane at 14.
 */
using System.ComponentModel;

namespace DorvaTor.ModelSTD.COMON.ENUMS
{
    /// <summary>
    /// The numbers follow declaration order, so inserting or moving a member renumbers every member
    /// after it; an unassigned field reads as PP_IMP.
    /// </summary>
    public enum StatusAplikacji {
    [Description("Zaimportowany")]        
    PP_IMP, 
    [Description("Zarejestrowany list przewozowy")]        
    PP_RLP,
    [Description(" Przygotowany list przewozowy")]        
    PP_PLP,
    [Description("Przygotowano manifest")]        
    PP_PMA,
    [Description("Zakończony")]
    Zakonczony,
    [Description("Na paczkomacie, czeka na odbiór")]
    NaPaczkomacie,
    [Description("Gotowa do wydania")]
    Gotowa,
    [Description("Wywołana ekspedycja")]
    Wywolanaekspedycja,
    [Description("Do wydania")]
    DO_WYDANIA,
    [Description("Wysłano")]
    WYSLANO,
    [Description("Przyjęte do przekazania")]
    PRZYJETE_DO_PP,
    [Description("Zakończone dla odbiorcy")]
    ZAKONCZONE_DLA_OD,
    [Description("Czeka na odbiór drogą pocztową")]
    CzekaNaOdbiorDrogaPocztowa,
    [Description("Zarejestrowana, bez numeru listu")]
    Zarejestrowana,
    [Description("Wygenerowany numer listu")]
    Wygenerowane
}

}
