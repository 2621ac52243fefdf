using System.Collections.Generic;
using System.Linq;
using DorvaTor.ModelSTD.COMMON.ENUMS;

namespace DorvaTor.ModelSTD.COMON
{
    /// <summary>
    /// The catalogue of export methods read through a module's method configuration: which of the
    /// methods offered for a source the user has switched on, and which of those are shown on the list.
    /// </summary>
    public static class MetodyEksportuKonfiguracja
    {
        /// <summary>
        /// The methods offered for the source whose configuration record for that source is switched
        /// on, in catalogue order. A method without a record is off.
        /// </summary>
        public static List<MetodaEksportu> GetWlaczoneMetody(this MetodyEksportu metody, Zrodlo zrodlo, List<RekordKonfiguracjiMetody> konfiguracja)
        {
            return Wybierz(metody, zrodlo, konfiguracja, r => r.Wlaczona);
        }

        /// <summary>
        /// The methods offered for the source that are switched on and also shown on the list, in
        /// catalogue order.
        /// </summary>
        public static List<MetodaEksportu> GetWlaczoneMetodyNaLiscie(this MetodyEksportu metody, Zrodlo zrodlo, List<RekordKonfiguracjiMetody> konfiguracja)
        {
            return Wybierz(metody, zrodlo, konfiguracja, r => r.Wlaczona && r.WlaczonaNaLiscie);
        }

        private static List<MetodaEksportu> Wybierz(MetodyEksportu metody, Zrodlo zrodlo, List<RekordKonfiguracjiMetody> konfiguracja, System.Func<RekordKonfiguracjiMetody, bool> warunek)
        {
            if (metody == null || konfiguracja == null)
                return new List<MetodaEksportu>();
            HashSet<MetodaEksportuEnum> wybrane = new HashSet<MetodaEksportuEnum>(
                konfiguracja.Where(r => r != null && r.Modul == zrodlo && warunek(r)).Select(r => r.Metoda));
            return metody.GetDostepneMetody(zrodlo).Where(m => wybrane.Contains(m.Metoda)).ToList();
        }
    }
}
