/*
 * Incoterm code string plus an optional location that is null when the source is blank.
 */
namespace DorvaTor.External.Dsv.MODEL
{
    using System;

    [Serializable]
    public class Incoterms
    {
        public string code { get; set; }

        public string location { get; set; }
    }
}
