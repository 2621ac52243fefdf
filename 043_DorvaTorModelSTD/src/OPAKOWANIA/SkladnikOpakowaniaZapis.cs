using System;

namespace DorvaTor.ModelSTD.OPAKOWANIA
{
    /// <summary>
    /// One entry of a set as saved: Liczba copies of the package with id IdOpakowania.
    /// </summary>
    [Serializable]
    public class SkladnikOpakowaniaZapis
    {
        public SkladnikOpakowaniaZapis()
        {
            
        }

        /// <summary>
        /// Liczba opakowań wchodzących w skład zbioru
        /// </summary>
        public int Liczba { get; set; }
        /// <summary>
        /// Id opakowania będącego częścią zbioru
        /// </summary>
        public int IdOpakowania { get; set; }        
    }
}
