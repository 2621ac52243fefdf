/*
 * A serializable stored recipient: its Id, the IdListu it belongs to, and the wrapped
 * type-and-address pair.
 */
using System;

namespace DorvaTor.ModelSTD.POWIADOMIENIA
{
    [Serializable]
    public class AdresatEmailZapisany
    {
        public AdresatEmailZapisany() { }

        public Int64 Id { get; set; }
        public Int64 IdListu { get; set; }

        public AdresatEmail Adresat { get; set; }
    }
}
