/*
 * Three overloads search PlacowkaOdbioruPrzesylkiPoczty records: by point id, by postcode with
 * name and street, or by every field plus free text.
 */
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using System.Collections.Generic;

namespace DorvaTor.Model.HISTORIA
{
    public interface IPocztaWyszukiwaniePlacowek
    {
        List<PlacowkaOdbioruPrzesylkiPoczty> WyszukajPlacowkePoczty(int idPunktuPoczty);
        List<PlacowkaOdbioruPrzesylkiPoczty> WyszukajPlacowkePoczty(string kodPocztowy, string nazwa, string ulicaDomLokal);
        /// <summary>
        /// Name comes before postcode here, the reverse of the second overload; both are strings,
        /// so a swapped call still compiles.
        /// </summary>
        List<PlacowkaOdbioruPrzesylkiPoczty> WyszukajPlacowkePoczty(int id, string nazwa, string kodPocztowy, string miasto, string ulicaDomLokal, string calyTekst);
    }
}
