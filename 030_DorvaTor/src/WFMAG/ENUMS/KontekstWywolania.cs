/*
 * Call context: none (0), a WfMag trade, warehouse or order document (1–3), or the picking variant
 * of each (4–6).
 */
namespace DorvaTor.WFMAG.ENUMS
{
    public enum KontekstWywolania
    {
        Brak = 0, 
        WfMagDokHand = 1,
        WfMagDokMag = 2,
        WfMagDokZam = 3,
        WfMagDokZamKompletacja = 4, 
        WfMagDokHandKompletacja = 5, 
        WfMagDokMagKompletacja = 6
    }
}
