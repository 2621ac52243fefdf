/*
 * Holds the result of preparing an own label for one object. GetPozytywny builds a success result
 * and GetNagatywny a failure with a message, both from a PretendentDoOperacji. GetListaParametrow
 * turns the result into a dictionary that maps output parameter codes to text. The object number
 * and the message pass through the source's Escape before they are added, while the id and the
 * numeric state are added unchanged.
 */
using System.Collections.Generic;
using DorvaTor.Model.Etykietator.Automat;
using DorvaTor.Model.Etykietator.ENUMS;
using DorvaTor.Model.INTERFEJSY;

namespace DorvaTor.Model.Etykietator.PARAMETRY
{
    public class ParametryWyjscioweEtykietyWlasnej
    {
        public string IdObiektu { get; set; }
        public string NumerObiektu { get; set; }
        public StanPrzygotowaniaEtykietyWlasnej Stan { get; set; }
        public string Wiadomosc { get; set; }

        /// <summary>
        /// The source must also implement IZrodloEtykietatoraEscape, or the cast throws
        /// InvalidCastException. IdObiektu.ToString() throws when IdObiektu is null.
        /// </summary>
        public Dictionary<string, string> GetListaParametrow(IZrodloEtykietatora zrodlo)
        {
            var parametry = new Dictionary <string, string>() {
                { KodyParametrowWyjsciowychEtykietyWlasnej.ID_OBIEKTU, IdObiektu.ToString() }
            };

            var maskowanyNumer = ((IZrodloEtykietatoraEscape)zrodlo).Escape(NumerObiektu);
            parametry.Add(KodyParametrowWyjsciowychEtykietyWlasnej.NUMER_OBIEKTU, maskowanyNumer);
            // The state is written as its enum number, not its name.
            parametry.Add(KodyParametrowWyjsciowychEtykietyWlasnej.STAN, ((int)Stan).ToString());
            var maskowanyWiadomosc = ((IZrodloEtykietatoraEscape)zrodlo).Escape(Wiadomosc);
            parametry.Add(KodyParametrowWyjsciowychEtykietyWlasnej.WIADOMOSC, maskowanyWiadomosc);
            return parametry;
        }

        public static ParametryWyjscioweEtykietyWlasnej GetPozytywny(PretendentDoOperacji pretendent)
        {
            return new ParametryWyjscioweEtykietyWlasnej()
            {
                IdObiektu = pretendent.Id,
                NumerObiektu = pretendent.Numer,
                Stan = StanPrzygotowaniaEtykietyWlasnej.Sukces
            };
        }

        /// <summary>
        /// Only the negative result sets Wiadomosc. A positive one leaves it null, and
        /// GetListaParametrow still passes that null to Escape.
        /// </summary>
        public static ParametryWyjscioweEtykietyWlasnej GetNagatywny(string wiadomosc, PretendentDoOperacji pretendent)
        {
            return new ParametryWyjscioweEtykietyWlasnej()
            {
                IdObiektu = pretendent.Id,
                NumerObiektu = pretendent.Numer,
                Stan = StanPrzygotowaniaEtykietyWlasnej.Blad,
                Wiadomosc = wiadomosc
            };
        }
    }
}
