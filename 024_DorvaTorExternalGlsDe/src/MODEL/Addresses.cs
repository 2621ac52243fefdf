/*
 * Groups up to four role-specific addresses. The property named with @ is called return; the @
 * only lets a C# keyword serve as an identifier.
 */
namespace DorvaTor.External.GlsDe.MODEL
{
    using System;

    [Serializable]
    public class Addresses
    {
        public Addresses()
        {
        }

        public Address delivery { get; set; }

        public Address alternativeShipper { get; set; }

        public Address @return { get; set; }

        public Address pickup { get; set; }
    }
}
