/*
 * Named service with its ServiceInfo name/value pairs, attached to a Parcel.
 */
namespace DorvaTor.External.GlsDe.MODEL
{
    using System;

    [Serializable]
    public class ParcelService
    {
        public ParcelService()
        {
        }

        public string name { get; set; }

        public ServiceInfo[] infos { get; set; }
    }
}
