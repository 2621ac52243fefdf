/*
 * Extends the photo data from DaneZdjeciaTowaru with the image itself as a byte array.
 */
using System;

namespace DorvaTor.ModelSTD.MAGAZYN
{
    [Serializable]
    public class ZdjecieTowaru : DaneZdjeciaTowaru
    {
        public ZdjecieTowaru() : base() { }
        public byte[] Obraz { get; set; }
    }
}
