using System.Collections.Generic;
using System.Linq;
using DorvaTor.ModelSTD.UTILS;

namespace DorvaTor.ModelSTD.ROZSZEZENIA
{
    public static class ListStringExtensions
    {
        /// <summary>
        /// Metoda zwraca listę elementów rozdzielonych znakiem nowej linii. 
        /// </summary>
        /// <param name="lista">Lista stringów.</param>
        /// <returns>String z elementami złączonymi.</returns>
        public static string ZlaczEnterem(this List<string> lista)
        {
            // A null or empty list gives an empty string and never reaches ZlaczStringiEnter. It
            // can be called on a null reference because it is an extension method.
            if (lista == null || !lista.Any())
            {
                return string.Empty;
            }
            return Laczenie.ZlaczStringiEnter(lista);
        }
    }
}
