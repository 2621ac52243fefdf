/*
 * Adds NIP and Nazwa text properties to those inherited from ReferencjaKontrahenta.
 */
using System;

namespace DorvaTor.ModelSTD.WYDANIA.DOKUMENTY
{
    [Serializable]
    public class DaneKontrahenta : ReferencjaKontrahenta
    {
        public string NIP { get; set; }
        public string Nazwa { get; set; }
    }
}
