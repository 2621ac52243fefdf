/*
 * Collects text entries through Add, and exposes them through Any, GetList, or the single string
 * from GetKomunikat.
 */
using System.Collections.Generic;

namespace DorvaTor.Model.INTERFEJSY
{
    public interface IBledyPrzetwarzaniaKontener
    {
        void Add(string tresc);
        bool Any();
        List<string> GetList();
        string GetKomunikat();
    }
}
