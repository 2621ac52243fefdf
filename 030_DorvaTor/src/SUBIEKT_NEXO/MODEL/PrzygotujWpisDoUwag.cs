using System;
using System.Collections.Generic;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON;

namespace DorvaTor.SUBIEKT_NEXO.MODEL
{
    /// <summary>
    /// The entry written into a document's remarks after a shipment is made: the export method's
    /// name (when asked), the tracking number and the export date and time (each when asked),
    /// separated by spaces.
    /// </summary>
    public static class PrzygotujWpisDoUwag
    {
        public static string Przygotuj(MetodaEksportuEnum metoda, string numerListu, DateTime dataEksportu,
            bool pokazDate, bool pokazGodzine, bool pokazMetode)
        {
            var czesci = new List<string>();
            if (pokazMetode)
            {
                czesci.Add(MetodyEksportu.Instance.GetMetoda(metoda)?.Nazwa ?? metoda.ToString());
            }
            czesci.Add(numerListu);
            if (pokazDate)
            {
                czesci.Add(dataEksportu.ToString("yyyy-MM-dd"));
            }
            if (pokazGodzine)
            {
                czesci.Add(dataEksportu.ToString("HH:mm"));
            }
            return string.Join(" ", czesci);
        }
    }
}
