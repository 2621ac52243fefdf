/*
 * Collects text definitions of subpackages for a document and parses each one into
 * DanePodpaczkiDoPrzetworzenia. The text comes either from one document attribute or from item
 * attributes, as the settings choose, with the document option taking precedence. An item's
 * definition is repeated once per unit of its whole quantity. All collected texts go through one
 * ParserJezykaPodpaczek, and the results are concatenated in the order the texts were collected.
 */
using DorvaTor.Model.COMON.PODPACZKI;
using DorvaTor.ModelSTD.ATRYBUTY.INTERFEJSY;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.MODEL.ATRYBUTY;
using DorvaTor.SUBIEKT_GT.MODEL.POZYCJE;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.SUBIEKT_GT.MODEL.PACZKI
{
    public class DefinicjePaczekSubiektGtService
    {

        private DefinicjePaczekSubiektGtUstawienia _ustawienia;

        public DefinicjePaczekSubiektGtService(DefinicjePaczekSubiektGtUstawienia ustawienia)
        {
            _ustawienia = ustawienia;
        }

        public List<DanePodpaczkiDoPrzetworzenia> GetPodpaczki(DokumentSubiektGT dokument, IZwracajacyPozycjeDokumentuSubiektGt zrodloPozycji)
        {
            List<string> podpaczki = new List<string>();

            // The document attribute text is added even when it is empty or whitespace, and it
            // still goes to the parser.
            if (_ustawienia.CzyZDokumentu)
            {
                var sgs = new AtrybutySubiektGtService();
                string defPodpaczki = sgs.GetTekst(dokument, _ustawienia.CzyZDokumentuAtrybuty);
                podpaczki.Add(defPodpaczki);
            }
            else if (_ustawienia.CzyZTowaru)
            {
                var sgs = new AtrybutySubiektGtService();

                List<PozycjaDokumentuSubiektGt> pozycje = zrodloPozycji.GetPozycje();

                List<PozycjaDokumentuSubiektGt> pozycjeBezAtrybutu = new List<PozycjaDokumentuSubiektGt>();

                foreach (PozycjaDokumentuSubiektGt pozycja in pozycje)
                {
                    // Items whose attribute is blank are set aside instead of producing a
                    // definition.
                    string defPodpaczki = sgs.GetTekstPozycji(pozycja, _ustawienia.CzyZTowaruAtrybuty);

                    if (!string.IsNullOrWhiteSpace(defPodpaczki))
                    {
                        //ilość pozycji musi być dodatnia i całkowita
                        if (pozycja.Ilosc <= 0m)
                        {
                            throw new KomunikatZOpisemException($"Pozycja {pozycja.NazwaTowaru} ma nieprawidłową ilość: {pozycja.Ilosc}");
                        }
                        // Fractional quantities are rejected: 2.0 passes, while for 2.5 Math.Round
                        // gives 2 (round half to even) and the difference 0.5 triggers the
                        // exception.
                        if (pozycja.Ilosc - Math.Round(pozycja.Ilosc) != 0m)
                        {
                            throw new KomunikatZOpisemException($"Pozycja {pozycja.NazwaTowaru} ma nieprawidłową ilość: {pozycja.Ilosc}. Nie można odczytywać z pozycji posiadających cyfry dziesiętne");
                        }

                        //jeśli znaleziono podpaczki - odpowiednia ilość
                        int il = (int)pozycja.Ilosc;
                        // An item with quantity 3 and definition "X" adds "X" three times, one
                        // subpackage per unit.
                        for (int i = 0; i < il; i++)
                        {
                            podpaczki.Add(defPodpaczki);
                        }
                    }
                    else
                    {
                        pozycjeBezAtrybutu.Add(pozycja);
                    }
                }

                // However many items lack the attribute, at most one extra definition is added;
                // with the setting off, those items add nothing.
                if (pozycjeBezAtrybutu.Any() && _ustawienia.CzyZTowaruJednaPaczkaDlaPustych)
                {
                    //jeśli używamy ustawienia generuj jedną paczkę gdy brak podpaczek
                    podpaczki.Add(_ustawienia.CzyZTowaruJednaPaczkaDlaPustychDefinicja);
                }
            }
            else
            {
                // Neither source is selected, so no definitions can be built and the error goes to
                // the user.
                throw new KomunikatZOpisemException($"Nie wybrano sposobu wyznaczania definicji paczek. Sprawdź ustawiania definicji paczek, albo wyłącz wyznaczanie z definicji paczek dla tego przewoźnika");
            }

            List<DanePodpaczkiDoPrzetworzenia> podpaczkiDoPrzetworzenia = new List<DanePodpaczkiDoPrzetworzenia>();

            // When nothing was collected, no parser is created and an empty list is returned.
            if (podpaczki.Any())
            {
                ParserJezykaPodpaczek par = new ParserJezykaPodpaczek(_ustawienia.UstawieniaParsowania);

                foreach (string podpaczka in podpaczki)
                {
                    List<DanePodpaczkiDoPrzetworzenia> parsedRowny = par.Parsuj(podpaczka);
                    podpaczkiDoPrzetworzenia.AddRange(parsedRowny);
                }
            }

            return podpaczkiDoPrzetworzenia;
        }
    }
}
