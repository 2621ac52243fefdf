/*
 * Turns a post-office id into a PunktNadaniaType by looking up exactly one office through the
 * injected search service.
 */
using System;
using System.Linq;
using DorvaTor.Model.HISTORIA;

namespace DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA
{
    public class WyszukiwaniePunktuNadania
    {
        private readonly IPocztaWyszukiwaniePlacowek _placowki;

        public WyszukiwaniePunktuNadania(IPocztaWyszukiwaniePlacowek placowki)
        {
            // Rejects null at construction, so Wyszukaj never meets a missing service.
            _placowki = placowki ?? throw new ArgumentNullException(nameof(placowki));
        }

        public PunktNadaniaType Wyszukaj(int idPunktu)
        {
            // Zero and negative ids fail before any lookup.
            if (idPunktu <= 0)
                throw new ArgumentOutOfRangeException(nameof(idPunktu));

            // Null, empty and multi-entry results all throw a plain Exception; only a single match
            // is converted.
            var placowki = _placowki.WyszukajPlacowkePoczty(idPunktu);
            if (placowki == null || placowki.Count == 0)
                throw new Exception(string.Format("Nie znaleziono placówki poczty o identyfikatorze: {0}", idPunktu));

            if (placowki.Count > 1)
                throw new Exception(string.Format("Znaleziono za dużo placówek poczty  o identyfikatorze: {0}", idPunktu));

            return new PunktNadaniaType(placowki.First().Placowka);
        }
    }
}
