using System;

namespace DorvaTor.ModelSTD.OPAKOWANIA
{
    /// <summary>
    /// Definition fields shared by single packages and package sets.
    /// </summary>
    [Serializable]
    public abstract class OpakowanieBase
    {
        /// <summary>
        /// Id definicji
        /// </summary>
        public int IdDefinicji { get; set; }
        /// <summary>
        /// Jednostkowe means a single package. Zbiorcze means a set, whose components are found by
        /// IdDefinicji.
        /// </summary>
        public ENUMS.RodzajOpakowaniaEnum Rodzaj { get; set; }
        /// <summary>
        /// Nazwa definicji
        /// </summary>
        public string Nazwa { get; set; }
        /// <summary>
        /// Opis definicji
        /// </summary>
        public string Opis { get; set; }
        /// <summary>
        /// Id zewnetrzne opakowania w ERP (np. zdefiniowany symbol towaru)
        /// </summary>
        public string IdZewnetrzne { get; set; }
        
    }
}
