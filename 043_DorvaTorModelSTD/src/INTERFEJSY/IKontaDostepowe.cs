/*
 * Lists IKontoDostepowe entries, each an Id, Nazwa and CzyDomyslne flag, either all of them or
 * filtered by guid strings, and also counts them and returns a default entry.
 */
using System.Collections.Generic;

namespace DorvaTor.ModelSTD.INTERFEJSY
{
    public interface IKontaDostepowe
    {
        List<IKontoDostepowe> GetDaneKonta();
        List<IKontoDostepowe> GetDaneKonta(List<string> guidPrzypisanych);
        IKontoDostepowe GetDomyslneKonto();
        int Count();
    }

    public interface IKontoDostepowe
    {
        string Id { get; set; }
        string Nazwa { get; set; }
        bool CzyDomyslne { get; set; }
    }
}
