using System;

namespace DorvaTor.ModelSTD.MAGAZYN
{
    /// <summary>
    /// Opis zdjęcia towaru w systemie źródłowym, bez samego obrazu.
    /// </summary>
    [Serializable]
    public class DaneZdjeciaTowaru
    {
        public DaneZdjeciaTowaru() { }

        /// <summary>
        /// Identyfikator zdjęcia w systemie źródłowym.
        /// </summary>
        public string IdZrodla { get; set; }
        public int IdTowaru { get; set; }
        public string Typ { get; set; }
        public bool CzyGlowne { get; set; }
    }
}
