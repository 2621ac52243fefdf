/*
 * Helpers for item completion states: the states allowed for manual change, a state derived from a
 * settled document line, and a mapping from a document state to the item state of the same name.
 */
using DorvaTor.ModelSTD.MAGAZYN.ENUMS;
using DorvaTor.ModelSTD.MAGAZYN.POZYCJE;
using System;
using System.Collections.Generic;

namespace DorvaTor.ModelSTD.MAGAZYN.STANY
{
    public static class StanyPozycjiKompletacjiZMagazynu
    {
        public static List<StanKompletacjiPozycji> DoZmianyRecznej()
        {
            return new List<StanKompletacjiPozycji>()
            {
                StanKompletacjiPozycji.Wydano,
                StanKompletacjiPozycji.Skompletowano,
                StanKompletacjiPozycji.BrakTowaru
            };
        }

        /// <summary>
        /// Starts from the parsed state and overrides it by the counts. Jest 0 gives BrakTowaru.
        /// Jest 5 with Brak 2, or with incomplete goods, gives BrakTowaru. Jest 5 with Brak 0 and
        /// complete goods gives Skompletowano.
        /// </summary>
        public static StanKompletacjiPozycji WyznaczStan(PozycjaRozliczeniaDokumentu pozycja)
        {
            var stan = pozycja.Sparsowana.Stan;
            if (pozycja.Jest == 0)
            {
                stan = StanKompletacjiPozycji.BrakTowaru;
            }
            else if (pozycja.Jest > 0)
            {
                if (pozycja.CzyZawieraNiekompletnyTowar || pozycja.Brak > 0)
                {
                    stan = StanKompletacjiPozycji.BrakTowaru;
                }
                else if (pozycja.CzyZawieraNiekompletnyTowar == false && pozycja.Brak == 0)
                {
                    stan = StanKompletacjiPozycji.Skompletowano;
                }
                else
                {
                    // Reached only when Jest > 0, the goods are complete and Brak is negative, for
                    // example Jest 5 with Brak -1; a negative Jest keeps the parsed state.
                    stan = StanKompletacjiPozycji.Rozbieznosc;
                }
            }

            return stan;
        }

        public static StanKompletacjiPozycji ZeStanuDokumentu(StanKompletacjiDokumentu stan)
        {
            switch (stan)
            {
                case StanKompletacjiDokumentu.Brak:
                    return StanKompletacjiPozycji.Brak;
                case StanKompletacjiDokumentu.Rozbieznosc:
                    return StanKompletacjiPozycji.Rozbieznosc;
                case StanKompletacjiDokumentu.Skompletowano:
                    return StanKompletacjiPozycji.Skompletowano;
                case StanKompletacjiDokumentu.Wydano:
                    return StanKompletacjiPozycji.Wydano;
                case StanKompletacjiDokumentu.BrakTowaru:
                    return StanKompletacjiPozycji.BrakTowaru;
                // A document state with no item counterpart, such as WTrakcie, ends here and
                // throws.
                default:
                    throw new Exception($"Brak konwersji stanu dokumentu: {stan} na stan pozycji");
            }
        }
    }
}
