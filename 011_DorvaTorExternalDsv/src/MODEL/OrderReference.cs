/*
 * A reference given as a value with its type, both strings.
 */
namespace DorvaTor.External.Dsv.MODEL
{
    using System;

    [Serializable]
    public class OrderReference
    {
        public string value { get; set; }

        public string type { get; set; }
    }
}
