using System;
using System.Collections.Generic;

namespace DorvaTor.SUBIEKT_NEXO
{
    /// <summary>
    /// Filters of a sales document query in Subiekt nexo (SubiektNexoService.PobierzDokumenty): one
    /// document by id, or documents of the given symbols narrowed by ids, statuses and numbers.
    /// </summary>
    [Serializable]
    public class ParametryWyszukiwaniaSubiektNexo
    {
        public ParametryWyszukiwaniaSubiektNexo()
        {
            TypyDokumentow = new List<string>();
            IdDokumentow = new List<int>();
            IdStatusow = new List<int>();
        }

        public int IdDokumentu { get; set; }

        public List<string> TypyDokumentow { get; set; }

        public List<int> IdDokumentow { get; set; }

        public List<int> IdStatusow { get; set; }

        public string NumerDokumentu { get; set; }

        public string NumerOryginalu { get; set; }

        public string NumerListu { get; set; }
    }
}
