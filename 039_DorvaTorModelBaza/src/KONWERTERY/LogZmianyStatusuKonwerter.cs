/*
 * Builds a LogZmianyStatusu entry from two sources. A MagWydania document supplies its identity
 * and kind, and one MagWydaniaLog row supplies the time, the new state and the users involved.
 */
using DorvaTor.Model.Baza.DbModels;
using DorvaTor.ModelSTD.WYDANIA.DOKUMENTY;

namespace DorvaTor.Model.Baza.KONWERTERY
{
    class LogZmianyStatusuKonwerter
    {
        public static LogZmianyStatusu konwertuj(MagWydania wydanie, MagWydaniaLog log)
        {
            LogZmianyStatusu zwrot = new LogZmianyStatusu();

            zwrot.IdDokumentu = wydanie.Id;
            zwrot.IdDokumentuExt = wydanie.IdDokExt;
            zwrot.NumerDokumentuExt = wydanie.NrDokExt;
            zwrot.IdZrodla = wydanie.IdZrodla;

            // RodzajDokumentu is set only when the document has a kind. Otherwise it keeps the
            // default value from LogZmianyStatusu.
            if (wydanie.Rodzaj.HasValue)
            {
                zwrot.RodzajDokumentu = (DorvaTor.ModelSTD.WYDANIA.ENUMS.RodzajDokumentu)wydanie.Rodzaj.Value;
            }

            zwrot.CzasZMiany = log.Data;
            // Stan is cast to StanDokumentu by its numeric value.
            zwrot.NowyStatus = (DorvaTor.ModelSTD.WYDANIA.ENUMS.StanDokumentu)log.Stan;

            zwrot.IdUzytkownikaPrzypisanego = log.IdPrzypOper;
            zwrot.IdUzytkownikaZmieniajacego = log.IdUzytMod;

            return zwrot;
        }
    }
}
