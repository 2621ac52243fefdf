/*
 * Turns a stock document's positions and the current scans into one StanPosiadaniaTowaru row per
 * item for verification. The constructor fixes the document and its positions. AktualizujSkanami
 * swaps in a new scan list, and each GetStany call recomputes from whatever list is current. Only
 * scans for which CzyRozpoznany returns true count toward quantities.
 */
using System.Collections.Generic;
using System.Linq;
using DorvaTor.ModelSTD.WYDANIA.DOKUMENTY;
using DorvaTor.ModelSTD.WYDANIA.ENUMS;
using DorvaTor.ModelSTD.WYDANIA.TOWARY;
using DorvaTor.ModelSTD.WYDANIA.WERYFIKACJA;

namespace DorvaTor.View.WYDANIA
{
    /// <summary>
    /// Dokument magazynowy jako obiekt weryfikacji: ilości wymagane to ilości podstawowe pozycji
    /// zsumowane po towarze, ilości posiadane to ilości wyliczone z rozpoznanych skanów.
    /// </summary>
    public class WeryfikowanyDokument : IWeryfikowanyObiekt
    {
        private readonly DaneDokumentu _dokument;
        private readonly List<PozycjaDokumentuMagazynowego> _pozycje;
        /// <summary>
        /// Starts empty, so GetStany called before any AktualizujSkanami gives each document item
        /// an IloscPosiadana of 0.
        /// </summary>
        private List<SkanWeryfikacji> _skany = new List<SkanWeryfikacji>();

        public WeryfikowanyDokument(DaneDokumentu dokument, List<PozycjaDokumentuMagazynowego> pozycje)
        {
            _dokument = dokument;
            // With null positions GetStany returns only the scanned items, each with IloscWymagana
            // 0.
            _pozycje = pozycje ?? new List<PozycjaDokumentuMagazynowego>();
        }

        public RodzajWeryfikowanegoObiektu Rodzaj => RodzajWeryfikowanegoObiektu.Dokument;
        public string IdObiektu => _dokument.Id.ToString();
        public string NumerObiektu => _dokument.NumerDokumentuZrodla;

        public void AktualizujSkanami(List<SkanWeryfikacji> skany)
        {
            // Replaces the list rather than adding to it, so the caller passes the full scan set
            // each time; null clears it.
            _skany = skany ?? new List<SkanWeryfikacji>();
        }

        public List<StanPosiadaniaTowaru> GetStany()
        {
            var rozpoznane = _skany.Where(x => x.CzyRozpoznany()).ToList();
            // Example: positions A×2 and A×3 with recognised scans A 4 and B 1 give A required 5,
            // held 4; B is added after with required 0, held 1.
            var stany = _pozycje.GroupBy(x => x.IdTowaruZrodla)
                .Select(g => new StanPosiadaniaTowaru
                {
                    Towar = g.First().GetDaneTowaru(),
                    IloscWymagana = g.Sum(x => x.IloscPodstawowa),
                    IloscPosiadana = rozpoznane.Where(s => s.Towar.Id == g.Key).Sum(s => s.IloscWyliczona)
                })
                .ToList();

            // Towary zeskanowane, których nie ma na dokumencie, są pokazane jako nadmiar.
            stany.AddRange(rozpoznane.Where(s => _pozycje.All(p => p.IdTowaruZrodla != s.Towar.Id))
                .GroupBy(s => s.Towar.Id)
                .Select(g => new StanPosiadaniaTowaru
                {
                    Towar = g.First().Towar,
                    IloscWymagana = 0,
                    IloscPosiadana = g.Sum(s => s.IloscWyliczona)
                }));
            return stany;
        }
    }
}
