/*
 * Assigns a configured category to a transaction's document when any earlier synchronization
 * action recorded for it ended without success. It can also write the names of those failed
 * actions into the document's remarks. The list of action records is received at construction and
 * held by reference, so the result depends on what the list contains when Wykonaj is called, and
 * this action has to run after the actions it inspects. When nothing failed, the document is left
 * unchanged and the result is still a success.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.SELLO.MODEL;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.Synch.S2Sgt.INTERFEJSY;
using DorvaTor.Synch.S2Sgt.MODEL;

namespace DorvaTor.Synch.S2Sgt.SGT_WSTEPNY.MODEL.AKCJE
{
    public class ZmianaKategoriiValrelioBlad : IAkcjaSynchronizacji
    {
        private readonly ZmianaKategoriiValrelioBladUstawienia _ustawienia;
        private readonly ISubiektGtAktualizacjaKategorii _zmianaKategorii;
        private readonly ISubiektGtZapisWUwagach _zapisDoUwag;
        private readonly List<AkcjaSynchronizacjiZapis> _wykonaneAkcje;

        public ZmianaKategoriiValrelioBlad(
            ZmianaKategoriiValrelioBladUstawienia ustawienia,
            ISubiektGtAktualizacjaKategorii zmianaKategorii,
            ISubiektGtZapisWUwagach zapisDoUwag,
            List<AkcjaSynchronizacjiZapis> wykonaneAkcje)
        {
            _ustawienia = ustawienia;
            _zmianaKategorii = zmianaKategorii;
            _zapisDoUwag = zapisDoUwag;
            _wykonaneAkcje = wykonaneAkcje;
        }

        public StanOperacji Wykonaj(TransakcjaSello transakcja)
        {
            if (_ustawienia.Kategoria == null)
                return new StanOperacji(false, $"Brak wybranej kategorii do zapisania");
            try
            {
                // This amounts to "at least one record has CzySukces false". For example, records
                // ok, failed, ok give a count of 1, so the category is changed.
                if (_wykonaneAkcje.Count(x => !x.Stan.CzySukces) > 0)
                {
                    // The category is written before the remarks. If writing the remarks throws,
                    // the category change has already been made, yet the catch still reports
                    // failure.
                    _zmianaKategorii.AktualizujKategorie(transakcja.IdDokumentukWstepnego, _ustawienia.Kategoria.Id);
                    if (_ustawienia.WstawiajNazwyBlednychDoUwag)
                    {
                        // Only the names of failed records are used, in list order. They are
                        // passed with the configured separator to Laczenie.ZlaczStringi, and the
                        // result is wrapped in the configured prefix and suffix.
                        var nazwyBledow = Laczenie.ZlaczStringi(_wykonaneAkcje.Where(x => !x.Stan.CzySukces).Select(x => x.Nazwa).ToList(), _ustawienia.WstawiajNazwyBlednychDoUwagSeparator);
                        var tekst = _ustawienia.WstawiajNazwyBlednychDoUwagPrefix + nazwyBledow + _ustawienia.WstawiajNazwyBlednychDoUwagSufix;
                        _zapisDoUwag.ZapiszWartoscWUwagac(tekst, transakcja.IdDokumentukWstepnego);
                    }

                    return new StanOperacji(true, $"Zmieniono na kategorię: {_ustawienia.Kategoria.Id} - {_ustawienia.Kategoria.Nazwa}");
                }

                return new StanOperacji(true, "Brak akcji zakończonych błędem");
            }
            catch (Exception e)
            {
                // Kategoria was checked for null before the try block, so its Id and Nazwa can be
                // read in this message.
                Loger.Instance.ZalogujBlad($"Błąd zapisu kategorii {_ustawienia.Kategoria.Id} - {_ustawienia.Kategoria.Nazwa} do dokumentu: {transakcja.IdDokumentukWstepnego} {transakcja.NumerDokumentuWstepnego}", e);
                return new StanOperacji(false, $"Błąd: {e.Message}");
            }
        }
    }
}
