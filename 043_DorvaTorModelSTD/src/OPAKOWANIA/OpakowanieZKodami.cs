/*
 * Pairs one Opakowanie with its assigned barcodes. The constructor starts Kody as an empty list so
 * callers can add codes at once, though both properties stay replaceable.
 */
using DorvaTor.ModelSTD.KODY_KRESKOWE;
using System.Collections.Generic;

namespace DorvaTor.ModelSTD.OPAKOWANIA
{
    public class OpakowanieZKodami
    {
        public OpakowanieZKodami(Opakowanie opakowanie)
        {
            Opakowanie = opakowanie;
            Kody = new List<KodKreskowy>();
        }

        /// <summary>
        /// Definicja opakowania
        /// </summary>
        public Opakowanie Opakowanie { get; set; }
        /// <summary>
        /// Przypisane kody kreskowe
        /// </summary>
        public List<KodKreskowy> Kody { get; set; }
    }
}
