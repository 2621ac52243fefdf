/*
 * Takes a list of string values and returns a single string answer.
 */
using System.Collections.Generic;

namespace DorvaTor.ModelSTD.MAGAZYN.INTERFEJSY
{
    public interface IMagazynPytanieOAkcjePoSkanowaniu
    {
        string Zapytaj(List<string> listaWartosci);
    }
}
