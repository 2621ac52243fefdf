/*
 * Declares adding, updating and listing StawkaPodatku VAT rates; adding yields an int, updating a
 * bool.
 */
using DorvaTor.Model.SLOWNIKI;
using System.Collections.Generic;

namespace DorvaTor.Model.INTERFEJSY
{
    public interface IHistoriaStawkiPodatkow
    {
        int DodajStawkeVAT(StawkaPodatku stawka);

        bool AktualizujStawkeVAT(StawkaPodatku stawka);

        List<StawkaPodatku> PobierzStawkiVAT();
    }
}
