using System.Collections.Generic;

namespace DorvaTor.Model.AUTOMAT
{
    public interface IObslugaAutomatu
    {
        /// <summary>
        /// Metoda zwraca listę obiektów, dla których trzeba wykonać pewne operacje. Np. zastałe zamówienia wymagające potwierdzenia.
        /// </summary>
        /// <returns></returns>
        List<PretendentDoOperacji> PobierzPretendentow();

        /// <summary>
        /// Runs the operation for one candidate returned by PobierzPretendentow and reports the
        /// outcome.
        /// </summary>
        StatusOperacji WykonajOperacje(PretendentDoOperacji pretendent);
    }
}
