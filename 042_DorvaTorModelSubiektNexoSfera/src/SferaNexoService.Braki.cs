/*
 * Creates and saves, in Subiekt nexo through the Sfera session, the document that settles the
 * shortages of a source document. RealizujNaBraki gets a session, finds the source document and
 * builds an RW or an MM on the source's warehouse. It has DodajPozycjeBrakow add the lines, then
 * recalculates and saves; a failed save becomes an exception built by BladBrakow. Unless
 * _trzymajSfere is set, the session is disposed after the call, whether it succeeds or fails.
 */
using InsERT.Moria.ModelDanych;
using DorvaTor.Model.SubiektNexo.DOKUMENTY;
using DorvaTor.Model.SubiektNexo.ENUMS;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.WYDANIA.ENUMS;
using DorvaTor.ModelSTD.WYDANIA.TOWARY;
using DorvaTor.ModelSTD.WYJATKI;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.Model.SubiektNexo.Sfera
{
    public partial class SferaNexoService
    {
        /// <summary>
        /// Issues the document that settles goods missing from a completed issue of the given
        /// document: an internal issue (RW) from the document's warehouse, or a warehouse transfer
        /// (MM) from it to the warehouse named by parametr (its symbol or id). Each missing product
        /// is one line in its base unit. Returns the saved document's data.
        /// </summary>
        public DaneDokumentuNexo RealizujNaBraki(int idDokumentu, RealizujBrakiJako realizujBrakiJako, string parametr, List<BrakTowaru> braki)
        {
            // The held session is reused only when _trzymajSfere is set and CzyJestSfera confirms
            // it. This connection is made before the try, so a failure here skips the logging and
            // disposal below.
            if (!_trzymajSfere || !CzyJestSfera())
            {
                _sfera = PolaczBezOkna(_konfiguracja, _uzytkownik);
            }
            try
            {
                // Single throws when no document, or more than one, has this id.
                var dokumentZrodlowy = _sfera.PodajObiektTypu<InsERT.Moria.Dokumenty.Logistyka.IDokumenty>().Dane.Wszystkie().Single(x => x.Id == idDokumentu);
                DaneDokumentuNexo wynik;
                // Any value other than RW takes the MM branch.
                if (realizujBrakiJako == RealizujBrakiJako.RW)
                {
                    var konfiguracja = new KonfiguracjaDokumentu { TypDokumentu = (int)InsERT.Moria.Dokumenty.Logistyka.TypDokumentu.RW };
                    using (var dokument = _sfera.PodajObiektTypu<InsERT.Moria.Dokumenty.Logistyka.IRozchodyWewnetrzne>().Utworz(konfiguracja))
                    {
                        dokument.Dane.Magazyn = dokumentZrodlowy.Magazyn;
                        DodajPozycjeBrakow(dokument.Pozycje, braki);
                        dokument.Przelicz();
                        // On a failed save the errors go into the exception, and the using block
                        // disposes the unsaved document as the exception leaves it.
                        if (!dokument.Zapisz())
                        {
                            throw BladBrakow(dokumentZrodlowy, dokument.WypiszBledy());
                        }
                        // Numer stays null when the new document has no internal number.
                        wynik = new DaneDokumentuNexo { Id = dokument.Dane.Id, Numer = dokument.Dane.NumerWewnetrzny?.PelnaSygnatura, IdMagazynu = dokument.Dane.Magazyn.Id, Symbol = SymbolDokumentu.RW };
                    }
                }
                else
                {
                    // Matches by symbol or by id as text, and the first match wins: parametr "3"
                    // picks the first warehouse whose symbol is "3" or whose Id is 3.
                    var magazynDocelowy = _sfera.PodajObiektTypu<InsERT.Moria.Asortymenty.IMagazyny>().Dane.Wszystkie()
                        .FirstOrDefault(x => x.Symbol == parametr || x.Id.ToString() == parametr);
                    if (magazynDocelowy == null)
                    {
                        throw new KomunikatException($"Nie znaleziono magazynu docelowego '{parametr}' dla przesunięcia braków");
                    }
                    var konfiguracja = new KonfiguracjaDokumentu { TypDokumentu = (int)InsERT.Moria.Dokumenty.Logistyka.TypDokumentu.MM };
                    using (var dokument = _sfera.PodajObiektTypu<InsERT.Moria.Dokumenty.Logistyka.IPrzesunieciaMiedzymagazynowe>().Utworz(konfiguracja))
                    {
                        dokument.Dane.Magazyn = dokumentZrodlowy.Magazyn;
                        dokument.MagazynDocelowy = magazynDocelowy;
                        DodajPozycjeBrakow(dokument.Pozycje, braki);
                        dokument.Przelicz();
                        if (!dokument.Zapisz())
                        {
                            throw BladBrakow(dokumentZrodlowy, dokument.WypiszBledy());
                        }
                        wynik = new DaneDokumentuNexo { Id = dokument.Dane.Id, Numer = dokument.Dane.NumerWewnetrzny?.PelnaSygnatura, IdMagazynu = dokument.Dane.Magazyn.Id, Symbol = SymbolDokumentu.MM };
                    }
                }
                if (!_trzymajSfere)
                {
                    _sfera.Dispose();
                    _sfera = null;
                }
                return wynik;
            }
            catch (Exception ex)
            {
                Loger.Instance.ZalogujBlad(ex);
                if (!_trzymajSfere && _sfera != null)
                {
                    _sfera.Dispose();
                    _sfera = null;
                }
                PrzechwycBledy(ex);
                // Rethrows the original exception, with its stack trace kept, once PrzechwycBledy
                // returns.
                throw;
            }
        }

        /// <summary>
        /// One line per missing product, found by its id, in the product's sales unit.
        /// </summary>
        private void DodajPozycjeBrakow(InsERT.Moria.Dokumenty.Logistyka.IPozycjeDokumentu pozycje, List<BrakTowaru> braki)
        {
            var asortymenty = _sfera.PodajObiektTypu<InsERT.Moria.Asortymenty.IAsortymenty>().Dane.Wszystkie();
            foreach (var brak in braki)
            {
                // Ids are compared as text: Towar.Id "15" matches product Id 15, but "015" matches
                // nothing and stops the whole document.
                var asortyment = asortymenty.FirstOrDefault(x => x.Id.ToString() == brak.Towar.Id);
                if (asortyment == null)
                {
                    throw new KomunikatException($"Nie znaleziono towaru {brak.Towar.Symbol} ({brak.Towar.Id}) w Subiekcie nexo");
                }
                // brak.Ilosc is passed unchanged, and the unit is the product's sales unit, not
                // one carried by the shortage.
                pozycje.Dodaj(asortyment, brak.Ilosc, asortyment.JednostkaSprzedazy);
            }
        }

        /// <summary>
        /// The message names the source document's signature, then lists one save error per line.
        /// </summary>
        private static KomunikatZOpisemException BladBrakow(Dokument dokumentZrodlowy, List<string> bledy)
        {
            return new KomunikatZOpisemException($"Przy wystawianiu dokumentu braków do dokumentu {dokumentZrodlowy.NumerWewnetrzny?.PelnaSygnatura} wystąpiły błędy:"
                + Environment.NewLine + Laczenie.ZlaczStringi(bledy, Environment.NewLine));
        }
    }
}
