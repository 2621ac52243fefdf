using System;

namespace DorvaTor.Model.KOMPLETACJA
{
    /// <summary>
    /// One code scanned during picking, kept in the order of scanning.
    /// </summary>
    [Serializable]
    public class ZeskanowanyKod
    {
        public ZeskanowanyKod(string kod)
        {
            Kod = kod;
        }

        public string Kod { get; }
    }
}
