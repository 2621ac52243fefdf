/*
 * Records one status change of a document: its internal and external identifiers, source, kind,
 * the time of the change, the new status, and the ids of the changing and assigned users.
 */
using DorvaTor.ModelSTD.WYDANIA.ENUMS;
using System;

namespace DorvaTor.ModelSTD.WYDANIA.DOKUMENTY
{
    public class LogZmianyStatusu
    {
        public long IdDokumentu { get; set; }
        public string NumerDokumentuExt { get; set; }
        public string IdDokumentuExt { get; set; }
        public string IdZrodla { get; set; }
        public DateTime CzasZMiany { get; set; }
        public StanDokumentu NowyStatus { get; set; }
        public int IdUzytkownikaZmieniajacego { get; set; }
        public int IdUzytkownikaPrzypisanego { get; set; }
        public RodzajDokumentu RodzajDokumentu { get; set; }

        /// <summary>
        /// Null strings print as empty text. For example, NumerDokumentuExt "A1", IdDokumentuExt
        /// "B2" and IdDokumentu 42 give "A1 (B2 - 42) na status: ", followed by the enum member
        /// name of NowyStatus.
        /// </summary>
        public override string ToString()
        {
            return $"{NumerDokumentuExt} ({IdDokumentuExt} - {IdDokumentu}) na status: {NowyStatus}";
        }
    }
}
