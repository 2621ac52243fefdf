/*
 * Collects processing error texts, added one at a time and read back as a list or as one message.
 */
using System.Collections.Generic;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY
{
    public interface IBledyPrzetwarzaniaKontener
    {
        void Add(string tresc);
        bool Any();
        List<string> GetList();
        string GetKomunikat();
    }
}
