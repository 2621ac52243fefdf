using System;

namespace DorvaTor.Model.Etykietator.PARAMETRY
{
    /// <summary>
    /// Names of the source columns that hold one goods line; a blank name leaves that field unread.
    /// </summary>
    [Serializable]
    public class MapowanieParametrowTowarow
    {
        public string Id { get; set; }

        public string Nazwa { get; set; }

        public string Symbol { get; set; }

        public string Opis { get; set; }

        public string EAN { get; set; }

        public string Waga { get; set; }

        public string Ilosc { get; set; }

        public string JednostkaMiary { get; set; }
    }
}
