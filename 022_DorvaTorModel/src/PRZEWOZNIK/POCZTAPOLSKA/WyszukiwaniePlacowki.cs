/*
 * Picks one post office out of several candidates by comparing their street-and-number text with
 * the requested one.
 */
namespace DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA
{
    using System;
    using System.Linq;
    using System.Collections.Generic;

    public class WyszukiwaniePlacowki
    {
        public PlacowkaOdbioruPrzesylkiPoczty ZawezPoUlicy(List<PlacowkaOdbioruPrzesylkiPoczty> placowki, string ulicaDomLokal)
        {
            // For a blank query, returns the single candidate whose street is also blank, for
            // example one of three. Zero or several such candidates give null.
            if (string.IsNullOrWhiteSpace(ulicaDomLokal))
            {
                var bezUlicy = placowki.Where(x => string.IsNullOrWhiteSpace(x.UlicaDomLokal)).ToList();
                if (bezUlicy.Count == 1)
                    return bezUlicy.First();

                return null;
            }
            else
            {
                // Exact, case-sensitive string equality: "Długa 1" does not match "długa 1" or
                // "Długa 1 ".
                var zUlica = placowki.Where(x => x.UlicaDomLokal == ulicaDomLokal).ToList();
                if (zUlica.Count() == 1)
                    return zUlica.First();

                return null;
            }
        }
    }
}
