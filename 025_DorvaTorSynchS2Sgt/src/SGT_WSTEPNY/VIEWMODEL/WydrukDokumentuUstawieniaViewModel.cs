/*
 * Holds the WydrukDokumentuUstawienia object from the constructor in a plain auto-property for its
 * view. It has no base class and raises no change notifications.
 */
using DorvaTor.Model.COMON;
using DorvaTor.Synch.S2Sgt.SGT_WSTEPNY.MODEL;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;

namespace DorvaTor.Synch.S2Sgt.SGT_WSTEPNY.VIEWMODEL
{
    public class WydrukDokumentuUstawieniaViewModel 
    {

        public WydrukDokumentuUstawieniaViewModel(WydrukDokumentuUstawienia ustawienia)
        {
            Ustawienia = ustawienia;

        }

        public WydrukDokumentuUstawienia Ustawienia { get; set; }
    }

    
}
