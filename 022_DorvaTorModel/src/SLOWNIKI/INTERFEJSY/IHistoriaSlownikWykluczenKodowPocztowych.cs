using DorvaTor.Model.SLOWNIKI;
using System;
using System.Collections.Generic;

namespace DorvaTor.Model.SLOWNIKI.INTERFEJSY
{
    /// <summary>
    /// Maintenance of the postcode exclusion list. Every change takes the id of the user making it.
    /// </summary>
    public interface IHistoriaSlownikWykluczenKodowPocztowych
    {
        /// <summary>
        /// Pobiera listę wszystkich wartości ze słownika wykluczeń kodów pocztowych
        /// </summary>
        /// <returns></returns>
        List<WyswietlanaWartoscSlownikaWykluczenKodowPocztowych> PobierzWartosci();
        /// <summary>
        /// Dodaje wartość do słownika
        /// </summary>
        /// <param name="nowaWartosc">Nowa wartość słownika </param>
        /// <param name="idUzytkownika">Identyfikator użytkownika</param>
        /// <returns></returns>
        int DodajWartosc(WartoscSlownikaWykluczenKodowPocztowych nowaWartosc, int idUzytkownika);
        /// <summary>
        /// Aktualizuje pojedyńczą wartość słownika
        /// </summary>
        /// <param name="idWartosci"></param>
        /// <param name="nowyStan"></param>
        /// <param name="idUzytkownika"></param>
        /// <returns></returns>
        Boolean AktualizujWartosc(int idWartosci, WartoscSlownikaWykluczenKodowPocztowych nowyStan, int idUzytkownika);
        /// <summary>
        /// Usuwa wartości słownika
        /// <para> Metoda wykonuje akcję znacznika <see cref="DorvaTor.ModelSTD.SLOWNIKI.StanWykonaniaAkcjiArchiwizacja.DoArchiwizacji"/> (archiwizuje) slownik </para>
        /// </summary>
        /// <param name="idWartosci"></param>
        /// <param name="idUzytkownika"></param>
        /// <returns></returns>
        Boolean UsunWartosc(int idWartosci, int idUzytkownika);
        
    }
}
