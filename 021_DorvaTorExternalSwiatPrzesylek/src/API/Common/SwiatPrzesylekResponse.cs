using System;

namespace DorvaTor.External.SwiatPrzesylek.API.Common
{
    /// <summary>
    /// Common part of every reply: result is "OK" or "FAIL", and a failed reply carries error.
    /// </summary>
    [Serializable]
    public class SwiatPrzesylekResponse
    {
        public string result { get; set; }
        public ErrorObj error { get; set; }
    }
}
