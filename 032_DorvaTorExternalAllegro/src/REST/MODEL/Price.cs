/*
 * Money value whose amount stays as text; any numeric conversion is up to the caller.
 */
using System;

namespace DorvaTor.External.Allegro.REST.MODEL
{
    [Serializable]
    public class Price
    {
        public Price()
        {
        }

        public string amount { get; set; }

        public string currency { get; set; }
    }
}
