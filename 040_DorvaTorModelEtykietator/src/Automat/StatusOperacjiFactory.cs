/*
 * Builds StatusOperacji results: the Blad variants mark the operation not executed, Pozytywna
 * marks it executed with a positive result, and the record-bound ones copy Id, number and
 * reference from the candidate.
 */
namespace DorvaTor.Model.Etykietator.Automat
{
    public abstract class StatusOperacjiFactory
    {
        public static StatusOperacji Blad(string komentarz)
        {
            return new StatusOperacji { Komentarz = komentarz, CzyWykonana = false };
        }

        /// <summary>
        /// The candidate must be non-null, since its Id, Numer and Referencja are read.
        /// </summary>
        public static StatusOperacji Blad(string komentarz, PretendentDoOperacji pretendent)
        {
            return new StatusOperacji { Komentarz = komentarz, CzyWykonana = false,
                IdObiektu = pretendent.Id, NumerObiektu = pretendent.Numer, Referencja = pretendent.Referencja};
        }

        public static StatusOperacji Pozytywna(string wiadomosc, PretendentDoOperacji pretendent)
        {
            return new StatusOperacji
            {
                IdObiektu = pretendent.Id,
                Komentarz = wiadomosc,
                Referencja = pretendent.Referencja,
                NumerObiektu = pretendent.Numer,
                CzyWykonana = true,
                CzyWynikPozytywny = true
            };
        }
    }
}
