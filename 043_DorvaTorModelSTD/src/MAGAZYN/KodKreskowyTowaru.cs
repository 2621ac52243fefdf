using System;

namespace DorvaTor.ModelSTD.MAGAZYN
{
    /// <summary>
    /// Kod kreskowy towaru wraz z ilością, którą oznacza jeden skan tego kodu.
    /// </summary>
    [Serializable]
    public class KodKreskowyTowaru
    {
        public KodKreskowyTowaru() { }

        public string IdTowaru { get; set; }
        public string Kod { get; set; }
        public string JednostkaMiary { get; set; }
        public decimal Ilosc { get; set; }
    }
}
