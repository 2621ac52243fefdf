/*
 * Return parcel entry; weight is text here, unlike the decimal weight of Parcel.
 */
namespace DorvaTor.External.GlsDe.MODEL
{
    using System;

    [Serializable]
    public class Return
    {
        public Return()
        {
        }

        public string weight { get; set; }

        public string[] references { get; set; }
    }
}
