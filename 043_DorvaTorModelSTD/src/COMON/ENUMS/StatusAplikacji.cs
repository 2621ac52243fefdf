using System.ComponentModel;

namespace DorvaTor.ModelSTD.COMON.ENUMS
{
    /// <summary>
    /// No explicit numbers, so the values are 0–3 in the listed order. Inserting or reordering
    /// members changes what stored numbers mean.
    /// </summary>
    public enum StatusAplikacji {
    [Description("Zaimportowany")]        
    PP_IMP, 
    [Description("Zarejestrowany list przewozowy")]        
    PP_RLP,
    [Description(" Przygotowany list przewozowy")]        
    PP_PLP,
    [Description("Przygotowano manifest")]        
    PP_PMA
}

}
