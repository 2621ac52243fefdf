/*
 * Response state for fetching a status. It starts with an empty Bledy list and reports its status
 * as the name of the enum value.
 */
using System.Collections.Generic;
using DorvaTor.Model.COMON.ENUMS;
using DorvaTor.ModelSTD.COMMON;

namespace DorvaTor.Model.COMON
{
    public class StanPobraniaStatusu : StanOdpowiedziBase
    {
        public StanPobraniaStatusu()
        {
            Bledy = new List<string>();
        }

        /// <summary>
        /// Status pobrania statusu
        /// </summary>
        public StanPobraniaStatusuEnum Status { get; set; }


        public override string GetStatus()
        {
            return Status.ToString();
        }
    }

}
