using DorvaTor.ModelSTD.INTERFEJSY;
using System.Collections.Generic;

namespace DorvaTor.Model.INTERFEJSY
{
    /// <summary>
    /// Interfejs obsługi przypisanych kont przewoźników.
    /// </summary>
    public interface IKontaDostepowe
    {
        /// <summary>
        /// Pobranie domyślnych kont dostępu. Domyślne konta nie są przypisane do użytkownika.
        /// </summary>
        /// <returns>Listę kont domyślnych</returns>
        List<IKontoDostepowe> GetDaneKonta();
        
        /// <summary>
        /// Returns only the accounts whose GUIDs appear in the given list. This differs from the
        /// parameterless overload, which returns the default, unassigned accounts.
        /// </summary>
        List<IKontoDostepowe> GetDaneKonta(List<string>guidPrzypisanych);
       
        /// <summary>
        /// Pobranie domyślnego konta dostępu.
        /// </summary>
        /// <returns>Domyślne konto dostępu</returns>
        IKontoDostepowe GetDomyslneKonto();
     
        /// <summary>
        /// Pobranie liczby istniejących kont
        /// </summary>
        /// <returns></returns>
        int Count();

        /// <summary>
        /// Ustawianie domyślnego konta
        /// </summary>
        /// <param name="guid"></param>
        void SetDomyslne(string guid);
    }
}
