/*
 * Maps a MagNosnikStan row to a StanNosnika model, copying the location text and ids.
 */
using DorvaTor.Model.Baza.DbModels;
using DorvaTor.ModelSTD.NOSNIKI;

namespace DorvaTor.Model.Baza.KONWERTERY
{
    static class MagNosnikStanKonwerter
    {
        public static StanNosnika Konwertuj(MagNosnikStan rekord)
        {
            // Missing location or operator ids become 0.
            return new StanNosnika()
            {
                Id = rekord.Id,

                Lokalizacja = rekord.Lokalizacja,
                IdLokalizacji = rekord.IdLokalizacji ?? 0,
                IdUzytkownika = rekord.IdOperatora ?? 0
            };
        }
    }
}
