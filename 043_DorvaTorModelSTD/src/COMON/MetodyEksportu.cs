/*
 * Gives one shared MetodyEksportu object, created the first time Instance is read and guarded by a
 * lock, which exposes a list of MetodaEksportu entries.
 */
using System.Collections.Generic;

namespace DorvaTor.ModelSTD.COMON
{
    public sealed partial class MetodyEksportu
    {
        private static MetodyEksportu _instancja;


        public List<MetodaEksportu> Metody { get;}

        /// <summary>
        /// Inicjalizacja modelu podstawowego
        /// </summary>
        static public MetodyEksportu Instance
        {
            get
            {
                // The lock makes the null check and the creation one step, so threads reading
                // Instance together for the first time get the same object.
                lock (Lock)
                {
                    if (_instancja == null)
                    {
                        _instancja = new MetodyEksportu();
                    }
                }
                return _instancja;
            }
        }

    }
}
