using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.Model.Etykietator.KWERENDY
{
    public class WalidacjaTransakcjiDoWykonania
    {
        /// <summary>
        /// metoda sprawdza, czy przydzielone transakcje mają zdefiniowane kwerendy wymagane do ich przetworzenia,
        /// nim zostaną wykonane. Jeżeli nie wszystko jest zdefiniowane to MOŻLIWE JEST BŁĘDNE DZIAŁANIE PROGRAMU,
        /// dlatego metoda służy weryfikacji przydzielonych transakcji
        /// </summary>
        /// <param name="transakcje">lista przydzielonych transakcji</param>
        /// <returns>jeżeli wszystko jest ok zwraca true w przeciwnym wypadku false</returns>
        public static bool SprawdzCzyUzupelnionoKwerendy(List<TransakcjaDoWykonania> transakcje)
        {
            #region Jezeli jest brak zestawu obiektów to zwracam false

            // A null or empty list counts as not ready, so callers never treat "nothing assigned"
            // as a pass.
            if (transakcje == null || transakcje.Any() == false)
            {
                return false;
            }

            #endregion

            // The first transaction that fails stops the check; the result says only that
            // something is missing, not which one.
            foreach (var transakcja in transakcje)
            {
                #region jeżeli transakcja nie ma żadnych kwerend do wykonania to zwracam false
                if (transakcja.Kwerendy == null || transakcja.Kwerendy.Any() == false)
                {
                    return false;
                }
                #endregion

                #region jeżeli w transakcji jest pusta kwerenda to przerywamy
                foreach (var sprawdzanaKwerenda in transakcja.Kwerendy)
                {
                    // Whitespace-only query text fails the check the same as null or empty text.
                    if (string.IsNullOrWhiteSpace(sprawdzanaKwerenda.Kwerenda))
                    {
                        return false;
                    }
                }
                #endregion

            }
            return true;
        }
    }
}
