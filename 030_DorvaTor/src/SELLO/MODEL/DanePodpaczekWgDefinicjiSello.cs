/*
 * Collects sub-package definition strings from the items' external custom fields and parses them
 * into DanePodpaczkiDoPrzetworzenia entries. The settings passed to the constructor control both
 * which field is read and how it is parsed. When field search is disabled, or no values are found,
 * the result is an empty list.
 */
using DorvaTor.Model.COMON.PODPACZKI;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.SELLO.MODEL
{
    public class DanePodpaczekWgDefinicjiSello
    {
        private UstawieniaZrodlaJezykaPodpaczek _ustawienia;

        public DanePodpaczekWgDefinicjiSello(UstawieniaZrodlaJezykaPodpaczek ustawienia)
        {
            this._ustawienia = ustawienia;
        }

        public List<DanePodpaczkiDoPrzetworzenia> GetPodpaczki(RekordPaczkiSello paczka)
        {
            var podpaczki = new List<string>();
            if (_ustawienia.SzukajWPoluWlasnymZewnetrznymTowaru)
            {
                // These two checks run only when field search is enabled. A missing field
                // collection or an undefined field setting throws.
                if (paczka.PolaWlasneZewnetrzneTowarow == null)
                {
                    throw new Exception("W danych paczki nie znaleziono obiektu z polami własnymi towaru");
                }

                var poleZDanymi = _ustawienia.SzukajWPoluWlasnymZewnetrznymTowaruPole;
                if (poleZDanymi == null)
                {
                    throw new Exception("Nie zdefiniowano pola zewnętrznego towaru w którym ma znajdować się definicja paczki.");
                }

                foreach (var towar in paczka.Towary)
                {
                    // For each item, this keeps the non-blank values of the configured field id
                    // that belong to that item.
                    var wartosciDlaLiczbyTowarow = paczka
                                                       .PolaWlasneZewnetrzneTowarow
                                                       .ToList()
                                                       .Where(x => x.IdTowaru == towar.IdTowaru && x.IdPola == poleZDanymi.Id)
                                                       .ToList()
                                                       .Where(x => string.IsNullOrWhiteSpace(x.WartoscPola) == false)
                                                       .Select(x => x.WartoscPola)
                                                       .ToList() ;

                    // Values are repeated once per unit. For an item with quantity 3 and one
                    // definition "X", "X" is added three times; a quantity of 0 or less adds
                    // nothing.
                    for (var i = 0; i < towar.Liczba; i++)
                    {
                        podpaczki.AddRange(wartosciDlaLiczbyTowarow);
                    }
                }
            }

            var danePodpaczek = new List<DanePodpaczkiDoPrzetworzenia>();
            if (podpaczki.Any())
            {
                // The parser is created only when there is input. Each definition can yield
                // several entries, which are appended in order.
                var parserPodpaczek = new ParserJezykaPodpaczek(_ustawienia.UstawieniaParsowania);
                foreach (var podpaczka in podpaczki)
                {
                    var dane = parserPodpaczek.Parsuj(podpaczka);
                    danePodpaczek.AddRange(dane);
                }
            }

            
            return danePodpaczek;
        }
    }
}
