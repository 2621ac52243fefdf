using System;
using System.Collections.Generic;
using DorvaTor.External.PocztaPolska;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;

namespace DorvaTor.View.PRZEWOZNIK.POCZTAPOLSKA
{
    /// <summary>
    /// Downloads the Poczta Polska pickup offices with the given account and keeps them as the
    /// "Pobierz placówki" command of the collections panel does: in the local file and in history,
    /// where WyszukajPlacowkePoczty looks for them. Used by tasks that run without a window.
    /// </summary>
    public class PobieraniePlacowekPocztyService
    {
        private readonly Historia _historia;

        public PobieraniePlacowekPocztyService(Historia historia)
        {
            _historia = historia ?? throw new ArgumentNullException(nameof(historia));
        }

        /// <summary>
        /// Returns the number of offices downloaded and saved.
        /// </summary>
        public int PobierzAktualizujPlacowki(KontoPocztyPolskiej konto)
        {
            if (konto == null)
            {
                throw new ArgumentNullException(nameof(konto));
            }

            List<PlacowkaOdbioruPrzesylkiPoczty> placowki = new EnService(konto).GetPlacowkiPocztowe();
            var odbioruPrzesylek = new PlacowkiOdbioruPrzesylek();
            odbioruPrzesylek.Placowki = placowki;
            odbioruPrzesylek.Zapisz();
            _historia.ZapiszPlacowkiPoczty(placowki);
            return placowki.Count;
        }
    }
}
