using System.Collections.Generic;

namespace DorvaTor.Model.PRZEWOZNIK.RUCH.INTERFEJSY
{
    /// <summary>
    /// The parameterless overload returns the whole list. The kodPoper overload returns a single
    /// record.
    /// </summary>
    public interface ILokalizacjeRuch
    {
        List<LokacjaRuch> PobierzLokacjeRuch();

        /// <summary>
        /// Wyszukuje w bazie WSRealizacjaWWW.dbo.DaneRuch pojedyńczy rekord na podstawie kodPoper. Jeśli nie znajdzie pojedyńczego pasującego elementu zwraca null.
        /// </summary>
        /// <param name="kodPoper">Kod Popera który ma zostać wyszukany</param>
        /// <returns></returns>
        LokacjaRuch PobierzLokacjeRuch(string kodPoper);
    }
}
