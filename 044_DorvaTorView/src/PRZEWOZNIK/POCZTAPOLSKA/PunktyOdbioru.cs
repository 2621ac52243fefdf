/*
 * Resolves a post-office pickup point from a supplied PlacowkiOdbioruPrzesylek collection, either
 * by numeric id or by name and postal code. When several offices match the name and code, a modal
 * dialog lists their descriptions and the user picks one. Cancelling, or finding nothing, ends in
 * a KomunikatException.
 */
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.View.COMMON.OKNA_ZAPYTAN;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.View.PRZEWOZNIK.POCZTAPOLSKA
{
    public class PunktyOdbioru : IPunktyOdbioru
    {
        /// <summary>
        /// The lookup by id is left entirely to the collection's Znajdz.
        /// </summary>
        public PlacowkaOdbioruPrzesylkiPoczty WybierzPlacowke(int idPunktu, PlacowkiOdbioruPrzesylek placowkiPoczty)
        {
            return placowkiPoczty.Znajdz(idPunktu);
        }

        public PlacowkaOdbioruPrzesylkiPoczty WybierzPlacowke(string nazwa, string kodPocztowy, PlacowkiOdbioruPrzesylek placowkiPoczty, string adresOryginalny)
        {
            List<PlacowkaOdbioruPrzesylkiPoczty> lista = placowkiPoczty.Znajdz(nazwa, kodPocztowy);
            // A single match is returned without asking the user.
            if (lista.Count == 1)
            {
                return lista[0];
            }
            else if (lista.Count > 1)
            {
                string nagowek = "Wybierz punkt odbioru przesyłki:" + Environment.NewLine + adresOryginalny;
                var opcje = lista.Select(x => x.Opis).ToList();
                var vm = new WybierzWartoscViewModel(nagowek, opcje);
                var w = new WybierzWartoscView(vm);
                w.ShowDialog();
                if (vm.CzyWybrana)
                {
                    // The chosen text is mapped back by Opis. If two offices share the same
                    // description, the first of them is returned.
                    return lista.FirstOrDefault(x => x.Opis == vm.WybranaWartosc);
                }
                else
                {
                    throw new KomunikatException("Anulowano wybór punktu odbioru - przetwarzanie zaniechane");
                }
            }
            // Reached only when the search returns no offices at all.
            throw new KomunikatException("Nie znaleizono placówki poczty z nazwą " + nazwa + " i kodem pocztowym: " + kodPocztowy);
        }
    }
}
