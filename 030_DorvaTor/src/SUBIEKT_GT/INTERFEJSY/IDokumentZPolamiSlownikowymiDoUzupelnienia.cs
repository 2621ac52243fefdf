/*
 * Lets a document expose its read-only type together with a replaceable set of custom fields to be
 * filled in.
 */
using DorvaTor.SUBIEKT_GT.ENUMS;

namespace DorvaTor.SUBIEKT_GT.INTERFEJSY
{
    public interface IDokumentZPolamiSlownikowymiDoUzupelnienia
    {

        TypDokumentuSubiektGT TypDokumentu { get; }
        PolaWlasneSubiektGt PolaWlasne { get; set; }
    }
}
