/*
 * Declares getting a held InsERT.Subiekt instance or a new background one, and checking whether
 * one is held.
 */
using DorvaTor.ModelSTD.COMMON.ENUMS;

namespace DorvaTor.SUBIEKT_GT.INTERFEJSY
{
    public interface ISferauruchamianieNowejWTle
    {
        InsERT.Subiekt GetTrzymanaLubNowaWtle();
        bool CzyTrzymana();
    }
}
