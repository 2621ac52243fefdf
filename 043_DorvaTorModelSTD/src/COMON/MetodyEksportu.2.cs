using DorvaTor.ModelSTD.COMMON.ENUMS;
using System.Linq;

namespace DorvaTor.ModelSTD.COMON
{
    public sealed partial class MetodyEksportu
    {
        /// <summary>
        /// Guards the creation of the single instance in Instance.
        /// </summary>
        private static readonly object Lock = new object();

        /// <summary>
        /// Description of the given export method, or null when the catalogue has no such method.
        /// </summary>
        public MetodaEksportu GetMetoda(MetodaEksportuEnum metoda)
        {
            return Metody.FirstOrDefault(x => x.Metoda == metoda);
        }
    }
}
