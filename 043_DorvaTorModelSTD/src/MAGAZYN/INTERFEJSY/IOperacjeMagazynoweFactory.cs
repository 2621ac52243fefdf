/*
 * Builds an OperacjaMagazynowaBase from an UstawienieOperacjiMagazynowejBase settings object and a
 * KontekstOperacjiMagazynowej.
 */
using DorvaTor.ModelSTD.MAGAZYN.OPERACJE;

namespace DorvaTor.ModelSTD.MAGAZYN.INTERFEJSY
{
    public interface IOperacjeMagazynoweFactory
    {
        OperacjaMagazynowaBase Get(UstawienieOperacjiMagazynowejBase ustawienia, KontekstOperacjiMagazynowej kontekst);
    }
}
