/*
 * Single name/value pair inside ParcelService.infos, with both parts held as text.
 */
namespace DorvaTor.External.GlsDe.MODEL
{
    using System;

    [Serializable]
    public class ServiceInfo
    {
        public ServiceInfo()
        {
        }

        public string name { get; set; }

        public string value { get; set; }
    }
}
