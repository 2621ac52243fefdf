/*
 * Named reference carrying several values; ParcelStatus returns a list of these.
 */
namespace DorvaTor.External.GlsDe.MODEL
{
    using System;

    [Serializable]
    public class ParcelReference
    {
        public ParcelReference()
        {
        }
        public string name { get; set; }

        public string[] values { get; set; }
    }
}
