/*
 * Turns one Subiekt GT document into an order in the order history, unless an order with the same
 * external number already exists. It builds a ZleceniePelne from the document's fields and from
 * the mappings in SubiektGTDoZlecenie, synchronises the recipient, delivery address and products
 * through Synchronizuj, adds payments and positions, then saves the order and reads it back. Every
 * step writes to dokPelny.Log, which is the shared trace of the run. When a required mapping is
 * absent, the code logs the reason and throws an Exception carrying that same text, so nothing is
 * saved.
 */
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using System;
using System.Collections.Generic;
using System.Linq;
using DorvaTor.Model.COMON;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.ZLECENIA.MODEL;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.Model.HISTORIA;
using DorvaTor.ModelSTD.SLOWNIKI;

namespace DorvaTor.SUBIEKT_GT.DO_ZLECENIE
{
    /// <summary>
    /// Stateless holder for the single static conversion method; each call works only on its
    /// arguments and on the HistoriaZlecenia it creates.
    /// </summary>
    public class SubiektGTDoZlecenieService
    {
        /// <summary>
        /// Before the order is saved, a missing priority, a missing type mapping or a missing
        /// payment mapping throws. The exception message equals the last entry in dokPelny.Log, and
        /// the earlier log entries stay in place. Calling it again for the same document only logs
        /// that a counterpart exists, because the saved order carries the document number as its
        /// external number.
        /// </summary>
        public static void PrzetworzNaZlecenie(List<WartoscSlownika> wartosci, List<Model.SLOWNIKI.StawkaPodatku> stawki, List<Kraj> kraje, SubiektGTDoZlecenie ustawienia, DokumentSubiektGTDoSynchronizacji dokPelny, Historia historia)
        {
            // The only search key is the document's full number, and the new order later stores
            // that same value in NumerZewnetrzny, which is what lets a repeat call find it.
            var parametry = new DorvaTor.Model.COMON.ParametryWyszukiwaniaZlecen() { NumerZewetrzny = dokPelny.Dokument.NumerPelny };
            // This one HistoriaZlecenia instance serves the search, the default contractor lookup,
            // the synchronisation calls, the save and the final reload.
            var model = new DorvaTor.Model.ZLECENIA.MODEL.HistoriaZlecenia(historia, historia);
            var wynikiWyszukiwania = model.WyszukajZlecenie(parametry, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, DateTime.MinValue, wartosci, stawki, kraje, new List<int>());

            // A null or empty result means no counterpart exists, so the order is built and saved.
            // Any other result takes the else branch and nothing is written.
            if (wynikiWyszukiwania == null || wynikiWyszukiwania.Count == 0)
            {
                dokPelny.Log.Add("Nie znaleziono zlecenia w historii");
                Model.ZLECENIA.MODEL.ZleceniePelne zlecenie = new Model.ZLECENIA.MODEL.ZleceniePelne();
                zlecenie.Audyt = new ModelSTD.COMMON.DaneAudytowe(1);
                zlecenie.DataPrzyjecia = dokPelny.Dokument.DataWystawienia;
                // The expected completion date is the moment of conversion, not a date taken from
                // the document.
                zlecenie.DataSpodziewanejRealizacji = DateTime.Now;
                zlecenie.IdZrodla = dokPelny.Dokument.ID;
                zlecenie.NumerZrodla = dokPelny.Dokument.NumerPelny;
                zlecenie.ZrodloNazwaBazy = dokPelny.Dokument.NazwaBazyDanych;
                zlecenie.Zrodlo = ModelSTD.COMMON.ENUMS.Zrodlo.SubiektGT;
                zlecenie.NumerZewnetrzny = dokPelny.Dokument.NumerPelny;
                zlecenie.Podtytul = string.Empty;

                // A priority with ID of zero or less counts as missing and aborts the conversion.
                // A positive ID is looked up in wartosci, and the first match is used.
                if (ustawienia.DomyslnyPriorytet != null && ustawienia.DomyslnyPriorytet.ID > 0)
                {
                    zlecenie.Priorytet = wartosci.Where(w => w.ID == ustawienia.DomyslnyPriorytet.ID).FirstOrDefault();
                }
                else
                {
                    dokPelny.Log.Add($"Brak domyślnego priorytetu");
                    throw new Exception(dokPelny.Log.Last());
                }

                // When the setting is off, the order's note is set to an empty string rather than
                // left unset.
                zlecenie.Uwaga = ustawienia.PrzenosUwagiZDokumentuDoKomentarza ? dokPelny.Dokument.Uwaga : string.Empty;
                // The document type is compared as text with WartoscZrodlowa. If several mappings
                // match, the first one in the list wins.
                zlecenie.Rodzaj = ustawienia.MapowanieRodzajuZlecenia.Where(m => m.WartoscZrodlowa == dokPelny.Dokument.TypDokumentu.ToString()).Select(m => m.WartoscDocelowa).FirstOrDefault();

                if (zlecenie.Rodzaj == null)
                {
                    dokPelny.Log.Add($"Brak mapowania rodzaju dokumentu: {dokPelny.Dokument.TypDokumentu.ToString()}");
                    throw new Exception(dokPelny.Log.Last());
                }


                // The ordering party always comes from the configured default contractor ID, never
                // from the document.
                zlecenie.Zleceniodawca = model.PobierzKontrahenta(ustawienia.IdDomyslnegoZleceniodawcy, kraje, wartosci);

                // The recipient comes from the document's own contractor. The contractor returned
                // here is passed into AdresDostawy, so this call has to come before the address
                // step.
                var kontrahentPracowniaZlecen = Synchronizuj.Kontrahenta(model, dokPelny.Dokument, kraje, wartosci, ustawienia.MapowanieRodzajuKontrahenta, ustawienia.MapowanieRodzajuAdresow);
                zlecenie.Odbiorca = kontrahentPracowniaZlecen;
                var adresDostawyPracowniaZlecen = Synchronizuj.AdresDostawy(model, dokPelny.Dokument.AdresDostawy, kontrahentPracowniaZlecen, wartosci, kraje, ustawienia.MapowanieRodzajuAdresow);
                zlecenie.MiejsceDostawy = adresDostawyPracowniaZlecen;

                // Each of the six payment amounts adds one payment only when it is greater than
                // zero. For example, cash 100 with every other amount 0 yields a single payment
                // dated on the document's issue date. A failed mapping in a later block throws,
                // and the payments already added are lost with the unsaved in-memory order.
                if (dokPelny.Dokument.KwotaPlatnosciGotowka > 0)
                {
                    var platnoscGotowka = new Model.ZLECENIA.MODEL.Platnosc();
                    platnoscGotowka.Kwota = dokPelny.Dokument.KwotaPlatnosciGotowka;
                    // Cash, prepayment, transfer and trade credit are matched by fixed
                    // RodzajePlatnosciSubiektGT values.
                    platnoscGotowka.Rodzaj = ustawienia.MapowaniePlatnosci.Where(m => m.WartoscZrodlowa == DorvaTor.SUBIEKT_GT.INTERFEJSY.RodzajePlatnosciSubiektGT.Gotowka).Select(m => m.WartoscDocelowa).FirstOrDefault();

                    if (platnoscGotowka.Rodzaj == null)
                    {
                        dokPelny.Log.Add($"Nie znaleziono mapowania dla rodzaju płatności: {DorvaTor.SUBIEKT_GT.INTERFEJSY.RodzajePlatnosciSubiektGT.Gotowka}");
                        throw new Exception(dokPelny.Log.Last());
                    }

                    platnoscGotowka.DataWplaty = dokPelny.Dokument.DataWystawienia;
                    platnoscGotowka.Audyt = new ModelSTD.COMMON.DaneAudytowe(1);

                    zlecenie.DodajPlatnosc(platnoscGotowka);

                    dokPelny.Log.Add("Dodano płatność gotówką");
                }

                if (dokPelny.Dokument.KwotaPrzedplaty > 0)
                {
                    var platnoscPrzedplata = new Model.ZLECENIA.MODEL.Platnosc();
                    platnoscPrzedplata.Kwota = dokPelny.Dokument.KwotaPrzedplaty;
                    platnoscPrzedplata.Rodzaj = ustawienia.MapowaniePlatnosci.Where(m => m.WartoscZrodlowa == DorvaTor.SUBIEKT_GT.INTERFEJSY.RodzajePlatnosciSubiektGT.Przedplata).Select(m => m.WartoscDocelowa).FirstOrDefault();

                    if (platnoscPrzedplata.Rodzaj == null)
                    {
                        dokPelny.Log.Add($"Nie znaleziono mapowania dla rodzaju płatności: {DorvaTor.SUBIEKT_GT.INTERFEJSY.RodzajePlatnosciSubiektGT.Przedplata}");
                        throw new Exception(dokPelny.Log.Last());
                    }

                    platnoscPrzedplata.DataWplaty = dokPelny.Dokument.DataWystawienia;
                    platnoscPrzedplata.Audyt = new ModelSTD.COMMON.DaneAudytowe(1);

                    zlecenie.DodajPlatnosc(platnoscPrzedplata);

                    dokPelny.Log.Add("Dodano płatność przedplatą");
                }

                if (dokPelny.Dokument.KwotaPlatnosciPrzelewu > 0)
                {
                    var platnoscPrzelew = new Model.ZLECENIA.MODEL.Platnosc();
                    platnoscPrzelew.Kwota = dokPelny.Dokument.KwotaPlatnosciPrzelewu;
                    platnoscPrzelew.Rodzaj = ustawienia.MapowaniePlatnosci.Where(m => m.WartoscZrodlowa == DorvaTor.SUBIEKT_GT.INTERFEJSY.RodzajePlatnosciSubiektGT.Przelew).Select(m => m.WartoscDocelowa).FirstOrDefault();

                    if (platnoscPrzelew.Rodzaj == null)
                    {
                        dokPelny.Log.Add($"Nie znaleziono mapowania dla rodzaju płatności: {DorvaTor.SUBIEKT_GT.INTERFEJSY.RodzajePlatnosciSubiektGT.Przelew}");
                        throw new Exception(dokPelny.Log.Last());
                    }

                    platnoscPrzelew.DataWplaty = dokPelny.Dokument.DataWystawienia;
                    platnoscPrzelew.Audyt = new ModelSTD.COMMON.DaneAudytowe(1);

                    zlecenie.DodajPlatnosc(platnoscPrzelew);

                    dokPelny.Log.Add("Dodano płatność przelewem");
                }

                if (dokPelny.Dokument.KwotaPlatnosciKredytemKupieckim > 0)
                {
                    var platnoscKredyt = new Model.ZLECENIA.MODEL.Platnosc();
                    platnoscKredyt.Kwota = dokPelny.Dokument.KwotaPlatnosciKredytemKupieckim;
                    platnoscKredyt.Rodzaj = ustawienia.MapowaniePlatnosci.Where(m => m.WartoscZrodlowa == DorvaTor.SUBIEKT_GT.INTERFEJSY.RodzajePlatnosciSubiektGT.KredytKupiecki).Select(m => m.WartoscDocelowa).FirstOrDefault();

                    if (platnoscKredyt.Rodzaj == null)
                    {
                        dokPelny.Log.Add($"Nie znaleziono mapowania dla rodzaju płatności: {DorvaTor.SUBIEKT_GT.INTERFEJSY.RodzajePlatnosciSubiektGT.KredytKupiecki}");
                        throw new Exception(dokPelny.Log.Last());
                    }

                    platnoscKredyt.DataWplaty = dokPelny.Dokument.DataWystawienia;
                    platnoscKredyt.Audyt = new ModelSTD.COMMON.DaneAudytowe(1);

                    zlecenie.DodajPlatnosc(platnoscKredyt);

                    dokPelny.Log.Add("Dodano płatność kredytem kupieckim");
                }

                // Unlike the fixed kinds above, the card payment is mapped by the card name stored
                // on the document. A configuration therefore needs one mapping per card name that
                // can occur.
                if (dokPelny.Dokument.KwotaPlatnosciKarta > 0)
                {
                    var platnoscKarta = new Model.ZLECENIA.MODEL.Platnosc();
                    platnoscKarta.Kwota = dokPelny.Dokument.KwotaPlatnosciKarta;
                    platnoscKarta.Rodzaj = ustawienia.MapowaniePlatnosci.Where(m => m.WartoscZrodlowa == dokPelny.Dokument.NazwaPlatnosciKarta).Select(m => m.WartoscDocelowa).FirstOrDefault();

                    if (platnoscKarta.Rodzaj == null)
                    {
                        dokPelny.Log.Add($"Nie znaleziono mapowania dla rodzaju płatności: {dokPelny.Dokument.NazwaPlatnosciKarta}");
                        throw new Exception(dokPelny.Log.Last());
                    }

                    platnoscKarta.DataWplaty = dokPelny.Dokument.DataWystawienia;
                    platnoscKarta.Audyt = new ModelSTD.COMMON.DaneAudytowe(1);

                    zlecenie.DodajPlatnosc(platnoscKarta);

                    dokPelny.Log.Add("Dodano płatność kartą");
                }

                // The credit payment is likewise mapped by the document's credit entry name,
                // separately from the trade-credit block above.
                if (dokPelny.Dokument.KwotaPlatnosciKredytem > 0)
                {
                    var platnoscKredyt = new Model.ZLECENIA.MODEL.Platnosc();
                    platnoscKredyt.Kwota = dokPelny.Dokument.KwotaPlatnosciKredytem;
                    platnoscKredyt.Rodzaj = ustawienia.MapowaniePlatnosci.Where(m => m.WartoscZrodlowa == dokPelny.Dokument.NazwaPozycjiKredytu).Select(m => m.WartoscDocelowa).FirstOrDefault();

                    if (platnoscKredyt.Rodzaj == null)
                    {
                        dokPelny.Log.Add($"Nie znaleziono mapowania dla rodzaju płatności: {dokPelny.Dokument.NazwaPozycjiKredytu}");
                        throw new Exception(dokPelny.Log.Last());
                    }

                    platnoscKredyt.DataWplaty = dokPelny.Dokument.DataWystawienia;
                    platnoscKredyt.Audyt = new ModelSTD.COMMON.DaneAudytowe(1);

                    zlecenie.DodajPlatnosc(platnoscKredyt);

                    dokPelny.Log.Add("Dodano płatność kredytem");
                }


                // Positions are added only after every payment has been mapped, so a payment
                // failure stops the run before any product synchronisation.
                dokPelny.Log.Add("Rozpoczęcie przetwarzania pozycji");

                // Each product is synchronised once, and then every position whose IdTowaru
                // matches its Id is attached. A position whose product is not in ListaTowarow is
                // never added. A product listed twice would have its positions added twice.
                foreach (var towarZdokumentu in dokPelny.ListaTowarow)
                {
                    dokPelny.Log.Add($"Rozpoczęcie przetwarzania towaru symbol={towarZdokumentu.Symbol}");
                    var parametryAsortymentu = new ParametryWyszukiwaniaAsortymentu();
                    parametryAsortymentu.Symbol = towarZdokumentu.Symbol;

                    // The returned assortment, together with the VAT and assortment mappings, is
                    // shared by every position of this product.
                    var asortyment = Synchronizuj.Asortyment(model, towarZdokumentu, wartosci, stawki, ustawienia.MapowanieStawekVAT, ustawienia.MapowanieAsortymentu);

                    foreach (var pozycja in dokPelny.ListaPozycji.Where(p => p.IdTowaru == towarZdokumentu.Id).ToList())
                    {
                        // Conversion of a single position, including its use of the settings,
                        // happens in PozycjaSubiektGTDoPozycja.Konwertuj.
                        var pozycjaPracowni = PozycjaSubiektGTDoPozycja.Konwertuj(ustawienia, asortyment, pozycja);
                        zlecenie.DodajPozycje(pozycjaPracowni);
                        dokPelny.Log.Add($"Dodano pozycję z dokumentu o id={pozycja.Id}");
                    }
                }

                // The order is saved only at this point, once every mapping has succeeded. The ID
                // returned by DodajZlecenie is stored back on the in-memory object.
                zlecenie.ID = model.DodajZlecenie(zlecenie);

                dokPelny.Log.Add($"Dodano nowe zlecenie o id={zlecenie.ID}");

                // The saved order is read back by its new ID so that the log can show its
                // NumerPelny, which this method never sets on the in-memory order.
                var istniejaceZlecenie = model.PobierzZlecenie(zlecenie.ID, wartosci, stawki, kraje, new List<int>());

                dokPelny.Log.Add($"Zlecenei zapisane pod numerem: {istniejaceZlecenie.NumerPelny}");
            }
            else
            {
                // Only the first search result is reported, even if several orders match the
                // document number.
                dokPelny.Log.Add($"Dokument {dokPelny.Dokument.NumerPelny} ma już swój odpowiednik: {wynikiWyszukiwania[0].NumerPelny}");
            }
        }
    }
}
