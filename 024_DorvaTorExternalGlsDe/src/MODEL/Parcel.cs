/*
 * Parcel entry with a decimal weight, free-text references, a comment and named services, each
 * with name/value infos.
 */
namespace DorvaTor.External.GlsDe.MODEL
{
    using System;

    [Serializable]
    public class Parcel
    {
        public Parcel()
        {
        }

        public decimal weight { get; set; }

        public string[] references { get; set; }

        public string comment { get; set; }

        public ParcelService[] services { get; set; }
    }
}
