using System;
using DorvaTor.ModelSTD.COMMON.ENUMS;

namespace DorvaTor.ModelSTD.COMMON
{
    /// <summary>
    /// Identifies a document in the program it came from: its kind of source, its id and number
    /// there, and the database it was read from.
    /// </summary>
    [Serializable]
    public class DaneZrodla : ICloneable
    {
        public string Id { get; set; }
        public Zrodlo Rodzaj { get; set; }
        public string Numer { get; set; }
        public string NazwaBazy { get; set; }

        /// <summary>
        /// Source data of a shipment entered by hand: no source document, so id, number and
        /// database stay empty.
        /// </summary>
        public static DaneZrodla Reczne()
        {
            return new DaneZrodla
            {
                Id = string.Empty,
                Rodzaj = Zrodlo.Reczny,
                Numer = string.Empty,
                NazwaBazy = string.Empty
            };
        }

        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}
