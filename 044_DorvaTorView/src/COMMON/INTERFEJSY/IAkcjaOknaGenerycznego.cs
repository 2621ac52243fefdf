/*
 * Contract for a generic window action: validate an object, then confirm it, returning errors.
 */
using System.Collections.Generic;

namespace DorvaTor.View.COMMON.INTERFEJSY
{
    public interface IAkcjaOknaGenerycznego
    {
        bool SprawdzPoprawnosc(object obiekt, out List<string> bledy);
        bool Zatwierdz(object obiekt, out List<string> bledy);
    }
}
