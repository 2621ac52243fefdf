using System;

namespace DorvaTor.ModelSTD.WYDANIA.ZRODLO
{
    /// <summary>
    /// Stan synchronizacji dokumentu magazynowego ze źródłem.
    /// </summary>
    public class DaneSynchronizacji
    {
        public long IdDokumentu { get; set; }
        public bool CzyDoSynchronizacji { get; set; }
        public DateTime DataPrzetworzenia { get; set; }
        public string Informacja { get; set; }
    }
}
