using System.Collections.Generic;

namespace DorvaTor.External.SwiatPrzesylek.API.Create
{
    /// <summary>
    /// One created parcel: its ids and labels (base64), or the log of why it failed.
    /// </summary>
    public class PackageRespObj
    {
        public string result { get; set; }
        public string package_id { get; set; }
        public string external_id { get; set; }
        public List<string> labels { get; set; }
        public string log { get; set; }
    }
}
