/*
 * Decides whether the document linked to a transaction can be served from stock in that document's
 * warehouse. When the settings allow, it also tries to cover shortages of kit positions by
 * assembling those kits. Wykonaj drives the flow: it loads the document and its positions, reads
 * their stock and finds short positions with SprawdzStanPozycji. For short kits it then checks
 * component stock with SprawdzBrakiSkladnikow before calling the assembly service. Most exits
 * return a failed StanOperacji with a text from PrzygotujOpis and pass the same shortages to
 * ZapiszInformacjeOBrakach, which may write them into the document remarks.
 */
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.SELLO.MODEL;
using DorvaTor.Synch.S2Sgt.INTERFEJSY;
using DorvaTor.SUBIEKT_GT;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.MODEL;
using DorvaTor.SUBIEKT_GT.MODEL.POZYCJE;
using DorvaTor.SUBIEKT_GT.MODEL.TOWAR;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;

namespace DorvaTor.Synch.S2Sgt.SGT_WSTEPNY.MODEL.AKCJE
{
    /// <summary>
    /// Holds only injected services and settings, so each call to Wykonaj works from freshly read
    /// data and keeps no state between transactions.
    /// </summary>
    public class SprawdzStanMontuj : IAkcjaSynchronizacji
    {
        private readonly ISubiektGtPobierzDaneDokumentu _pobieranieDanychDokumentu;
        private readonly SprawdzStanMontujUstawienia _ustawienia;
        private readonly ISubiektGtPobieraniePozycji _pobieraniePozycji;
        private readonly ISubiektGtPobieranieSkladnikow _pobieranieSkladnikow;
        private readonly ISubiektGtZapisWUwagach _zapisWUwagach;
        private readonly ISubiektGtPobieranieStanow _pobieranieStanow;
        private readonly ISferaGtMontazKompletow _montazKompletow;

        public SprawdzStanMontuj(ISubiektGtPobierzDaneDokumentu pobieranieDanychDokumentu, SprawdzStanMontujUstawienia ustawienia, ISubiektGtPobieraniePozycji pobieraniePozycji, ISubiektGtPobieranieSkladnikow pobieranieSkladnikow, ISubiektGtZapisWUwagach zapisWUwagach, ISubiektGtPobieranieStanow pobieranieStanow, ISferaGtMontazKompletow montazKompletow)
        {
            _pobieranieDanychDokumentu = pobieranieDanychDokumentu;
            _ustawienia = ustawienia;
            _pobieraniePozycji = pobieraniePozycji;
            _pobieranieSkladnikow = pobieranieSkladnikow;
            _zapisWUwagach = zapisWUwagach;
            _pobieranieStanow = pobieranieStanow;
            _montazKompletow = montazKompletow;
        }

        /// <summary>
        /// Returns success only when nothing is short or when every short kit was assembled; every
        /// other path returns a failed result.
        /// </summary>
        public StanOperacji Wykonaj(TransakcjaSello transakcja)
        {
            var daneDokumentu = _pobieranieDanychDokumentu.PobierzDaneDokumentu(transakcja.IdDokumentukWstepnego);
            var pozycje = _pobieraniePozycji.PobierzPozycjeDokumentu(transakcja.IdDokumentukWstepnego, true);

            var idTowarow = pozycje.Select(x => x.IdTowaru).ToList();
            // Stock is read once for all positions, and each position is matched to its row later
            // by goods id and warehouse id.
            var stanyTowarowNaMagazynie = _pobieranieStanow.PobierzStanyMagazynowe(idTowarow, daneDokumentu.IdMagazynu);

            var braki = SprawdzStanPozycji(pozycje, stanyTowarowNaMagazynie, daneDokumentu.IdMagazynu);

            if (braki.Count == 0)
            {
                return new StanOperacji(true, "Nie wykryto braku towaru dla żadnej pozycji");
            }

            // With the component check off, any shortage ends the action here without looking at
            // kits.
            if (_ustawienia.SprawdzStanSkladnikow == false
                && braki.Any())
            {
                ZapiszInformacjeOBrakach(braki, transakcja.IdDokumentukWstepnego);
                var opisBrakow = PrzygotujOpis(braki);
                return new StanOperacji(false, $"Znaleziono {braki.Count} braki: {opisBrakow}");
            }

            // Collects every kit-type position of the document, short or not; the next filter
            // keeps only kits that appear among the shortages.
            var braki_kompletyPelne = pozycje.Where(x => x.RodzajTowaru == SUBIEKT_GT.ENUMS.RodzajTowaruSubiektGt.Komplet).ToList();

            //Sprawdz braki skladnikow
            //braki bez wszystkich skladnikow
            var idBrakujacychPozycji = braki.Select(x => x.idPozycji).ToList();
            var braki_kompletyNiePelne = braki_kompletyPelne.Where(x => idBrakujacychPozycji.Contains(x.IdPozycji)).ToList();
            // When no short position is a kit, assembly cannot help, so the position shortages are
            // reported as they are.
            if (braki_kompletyNiePelne.Count == 0)
            {
                ZapiszInformacjeOBrakach(braki, transakcja.IdDokumentukWstepnego);
                var opisBrakow = PrzygotujOpis(braki);
                return new StanOperacji(false, $"Znaleziono {braki.Count} braki: {opisBrakow}. Brak kompletów");
            }

            var idKompletow = braki_kompletyNiePelne.Select(x => x.IdTowaru).ToList();
            // Components of all short kits are fetched in one call and are split per kit below by
            // IdKompletu.
            var skladniki = _pobieranieSkladnikow.PobierzSkladnikiKompletu(idKompletow);

            var idTowarowZSkladnikow = skladniki.Select(x => x.IdSkladnika).ToList();
            var stanyTowarowZSkladnikow = _pobieranieStanow.PobierzStanyMagazynowe(idTowarowZSkladnikow, daneDokumentu.IdMagazynu);
            var brakiSkaldnikow = new List<InfoOBrakuStanu>();
            foreach (var komplet in braki_kompletyNiePelne)
            {
                //CZY WYSTARCZY SKLADNIKOW
                var iloscWbrakujacaKomplecie = braki.FirstOrDefault(x => x.idPozycji == komplet.IdPozycji)?.Brakuje ?? 0;
                // Components are checked only for the number of kits that is missing, not for the
                // whole quantity of the position.
                var skladnikiKompletu = skladniki.Where(x => x.IdKompletu == komplet.IdTowaru).ToList();
                var brakSkladnikow = SprawdzBrakiSkladnikow(stanyTowarowZSkladnikow, skladnikiKompletu, daneDokumentu, iloscWbrakujacaKomplecie);
                if (brakSkladnikow.Any())
                {
                    brakiSkaldnikow.AddRange(brakSkladnikow);
                }
            }

            // A single short component for any kit stops the action before anything is assembled.
            if (brakiSkaldnikow.Any())
            {
                ZapiszInformacjeOBrakach(brakiSkaldnikow, transakcja.IdDokumentukWstepnego);
                var opisBrakow = PrzygotujOpis(brakiSkaldnikow);
                return new StanOperacji(false, $"Znaleziono braki {brakiSkaldnikow.Count} braki składników: {opisBrakow}");
            }

            // Components suffice but assembly is switched off, so the original position shortages
            // are reported.
            if (_ustawienia.SprobojZmontowacKomplet == false)
            {
                ZapiszInformacjeOBrakach(braki, transakcja.IdDokumentukWstepnego);
                var opisBrakow = PrzygotujOpis(braki);
                return new StanOperacji(false, $"Wykryto braki ({braki.Count}) w pozycjach: {opisBrakow}");
            }

            var wynikMontarzu = new List<StanMontazuKompletu>();
            foreach (var komplet in braki_kompletyNiePelne)
            {
                var iloscBrakujacaWKomplecie = braki.FirstOrDefault(x => x.idPozycji == komplet.IdPozycji)?.Brakuje ?? 0;
                var stan = new StanMontazuKompletu();
                stan.Kompletowane = komplet;
                // IloscBrakujaca is the quantity requested from assembly, and the totals below are
                // summed from it per outcome.
                stan.IloscBrakujaca = iloscBrakujacaWKomplecie;

                try
                {
                    var zapisaneDokumenty = new List<string>();
                    // The assembly call runs on a new thread set to a single-threaded apartment,
                    // and Join blocks until it ends, so kits are assembled one after another in
                    // this loop. Exceptions are caught inside the thread because one escaping a
                    // worker thread would end the process rather than reach the outer catch.
                    var t = new Thread(() =>
                    {
                        try
                        {
                            // The missing quantity is cast to int, so any fraction is dropped: 2.5
                            // missing kits requests 2. The out argument reassigns the captured
                            // list, which is read after Join.
                            stan.Wynik = _montazKompletow.ZmontujKomplet((long)komplet.IdTowaru, (int)iloscBrakujacaWKomplecie, String.Empty, _ustawienia.CzyCenaPwJakoWartoscRw, out zapisaneDokumenty);
                        }
                        catch (Exception ex)
                        {
                            ModelSTD.LOGER.Loger.Instance.ZalogujBlad(ex);
                            stan.Wynik = false;
                        }
                    });
                    t.SetApartmentState(ApartmentState.STA);
                    t.Start();
                    t.Join();

                    // Keeps the empty list created above unless the assembly call assigned its out
                    // argument.
                    stan.ZapisaneDokumenty = zapisaneDokumenty;
                }
                catch (Exception e)
                {
                    ModelSTD.LOGER.Loger.Instance.ZalogujBlad(e);
                    stan.Wynik = false;
                    stan.Blad = e.Message;
                }
                wynikMontarzu.Add(stan);
            }

            // Totals are requested quantities: kits short by 2 and 3 with only the first assembled
            // give 2 assembled and 3 not assembled.
            var zmontowano_suma = wynikMontarzu.Where(x => x.Wynik).Sum(x => x.IloscBrakujaca);
            var niezmontowano_suma = wynikMontarzu.Where(x => !x.Wynik).Sum(x => x.IloscBrakujaca);

            if (wynikMontarzu.Count(x => !x.Wynik) == 0)
            {
                return new StanOperacji(true, $"Zmontowano {zmontowano_suma} kompletów");
            }
            else
            {
                // Document identifiers from all attempts, successful or not, go to ZlaczStringi
                // with ';' as separator, and the result is used in both the remarks and the result
                // text.
                var zapisaneDokumenty = new List<string>();
                foreach (var w in wynikMontarzu)
                {
                    zapisaneDokumenty.AddRange(w.ZapisaneDokumenty);
                }

                var zapisaneDokumenty_all = ModelSTD.UTILS.Laczenie.ZlaczStringi(zapisaneDokumenty, ";");

                ZapiszInformacjeOBrakach(brakiSkaldnikow, transakcja.IdDokumentukWstepnego, zapisaneDokumenty_all);
                return new StanOperacji(false, $"Zmontowano: {zmontowano_suma}, nie zmontowano: {niezmontowano_suma} kompletów. Dokumenty: {zapisaneDokumenty_all}");
            }
        }

        /// <summary>
        /// For each component, the need is the missing kit count times the per-kit quantity, and
        /// the available amount is stock minus reservation. Example: 3 kits missing at 2 per kit
        /// needs 6; stock 10 with 7 reserved leaves 3, so a shortage of 3 is recorded. The entries
        /// carry no position id.
        /// </summary>
        private List<InfoOBrakuStanu> SprawdzBrakiSkladnikow(List<StanTowaruSubiektGt> stanySkladnikow, List<SkladnikKommpletuSubiektGt> skladnikiKompletu, InfoODokumencieSubiektGt daneDokumentu, decimal iloscBrakujacaKompletu)
        {
            var brakiSkladnikow = new List<InfoOBrakuStanu>();
            foreach (var skladnik in skladnikiKompletu)
            {
                var stanSkladnika = stanySkladnikow.FirstOrDefault(x => x.IdTowaru == skladnik.IdSkladnika && x.IdMagazynu == daneDokumentu.IdMagazynu);
                decimal iloscWymagana = iloscBrakujacaKompletu * skladnik.Ilosc;
                decimal stanDostepnySkladnika = stanSkladnika.Stan - stanSkladnika.Rezerwacja;
                if (stanDostepnySkladnika < iloscWymagana)
                {
                    brakiSkladnikow.Add(new InfoOBrakuStanu()
                    {
                        Brakuje = iloscWymagana - stanDostepnySkladnika,
                        Symbol = skladnik.SymbolTowaru,
                        IdTowaru = skladnik.IdSkladnika
                    });
                }
            }
            return brakiSkladnikow;
        }

        /// <summary>
        /// Writes the shortages to the remarks with no extra text.
        /// </summary>
        private void ZapiszInformacjeOBrakach(List<InfoOBrakuStanu> braki, long idDokumentu)
        {
            ZapiszInformacjeOBrakach(braki, idDokumentu, String.Empty);
        }

        /// <summary>
        /// Does nothing unless remarks writing is enabled. Otherwise the text is the prefix, then
        /// the description, then ';' and the extra text when that is not blank, then the suffix.
        /// </summary>
        private void ZapiszInformacjeOBrakach(List<InfoOBrakuStanu> braki, long idDokumentu, string dodatkowyTekst)
        {
            if (_ustawienia.ZapiszBrakWUwagach == false)
            {
                return;
            }

            var opisBrakow = PrzygotujOpis(braki);
            if (!String.IsNullOrWhiteSpace(dodatkowyTekst))
            {
                opisBrakow = opisBrakow + ";" + dodatkowyTekst;
            }
            var wpisDoUwag = _ustawienia.ZapiszBrakWUwagachPrefix + opisBrakow + _ustawienia.ZapiszBrakWUwagachSufix;
            _zapisWUwagach.ZapiszWartoscWUwagac(wpisDoUwag, idDokumentu);
        }

        /// <summary>
        /// Each shortage becomes the symbol, an 'x', the missing amount in general format and a
        /// trailing ';', so symbol ABC short by 3 gives ABCx3;. An empty list gives an empty
        /// string.
        /// </summary>
        private string PrzygotujOpis(List<InfoOBrakuStanu> braki)
        {
            StringBuilder sb = new StringBuilder();
            foreach (var brak in braki)
            {
                sb.Append($"{brak.Symbol}x{brak.Brakuje:G};");
            }
            return sb.ToString();
        }

        /// <summary>
        /// A position is recorded as short only when reservations exceed physical stock. The
        /// missing amount is the smaller of the needed quantity and that excess of reservations
        /// over stock.
        /// </summary>
        private List<InfoOBrakuStanu> SprawdzStanPozycji(List<PozycjaDokumentuSubiektGt> pozycje, List<StanTowaruSubiektGt> stany, int idMagazynu)
        {
            List<InfoOBrakuStanu> infoBrakow = new List<InfoOBrakuStanu>();

            foreach (var pozycja in pozycje)
            {
                var stan = stany.FirstOrDefault(x => x.IdTowaru == pozycja.IdTowaru && x.IdMagazynu == idMagazynu);
                var iloscWymagana = pozycja.IloscMagazynowa;
                var stanFizyczny = stan.Stan;
                var stanRezerwacji = stan.Rezerwacja;
                if (stanFizyczny < stanRezerwacji)
                {
                    var brakUWyniuRezerwacji = stanRezerwacji - stanFizyczny;
                    // Example: stock 2, reserved 5 gives a deficit of 3; a need of 3 or less
                    // reports the whole need, a need of 7 reports the deficit of 3.
                    if (iloscWymagana <= brakUWyniuRezerwacji)
                    {
                        infoBrakow.Add(new InfoOBrakuStanu()
                        {
                            IdTowaru = pozycja.IdTowaru,
                            idPozycji = pozycja.IdPozycji,
                            Brakuje = iloscWymagana,
                            Symbol = pozycja.SymbolTowaru
                        });
                    }
                    else
                    {
                        var ileBrakuje_aktualne = brakUWyniuRezerwacji;

                        infoBrakow.Add(new InfoOBrakuStanu()
                        {
                            IdTowaru = pozycja.IdTowaru,
                            idPozycji = pozycja.IdPozycji,
                            Brakuje = ileBrakuje_aktualne,
                            Symbol = pozycja.SymbolTowaru
                        });
                    }
                }
            }

            return infoBrakow;
        }
    }
}
