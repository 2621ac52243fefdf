using System;
using DorvaTor.ModelSTD.STATUSY;

namespace DorvaTor.ModelSTD.STATUSY
{
    /// <summary>
    /// Wskazuje stan obsługi danego dokumentu
    /// Mogą zachodzić różne stany jeśli mamy wiele miejsc gdzie status musi być przekazany
    /// W jednym miejscu może być niepowodzenie a w innym sukces
    /// </summary>
    public class StanObslugiStatusu : StanObslugiStatusuZapis
    {
        //PK
        public long Id { get; set; }

        /// <summary>
        /// Adds the key and dates to the fields written through StanObslugiStatusuZapis.
        /// </summary>
        public DateTime DataProby { get; set; }
        public DateTime DataPrzekazania { get; set; }
    }

}
