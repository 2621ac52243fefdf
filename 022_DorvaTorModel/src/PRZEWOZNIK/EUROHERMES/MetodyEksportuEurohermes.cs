/*
 * Returns, as a new list on each call, the export methods from the shared MetodyEksportu instance
 * whose Interfejs equals InterfejsPrzewoznika.Eurohermes.
 */
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.COMON.ENUMS;
using System.Collections.Generic;
using System.Linq;


namespace DorvaTor.Model.PRZEWOZNIK.EUROHERMES
{
    public class MetodyEksportuEurohermes
    {
        public static List<MetodaEksportu> Get()
        {
            return MetodyEksportu.Instance.Metody.Where(x => x.Interfejs == InterfejsPrzewoznika.Eurohermes).ToList();
        }
    }
}
