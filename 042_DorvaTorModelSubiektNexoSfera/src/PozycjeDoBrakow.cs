/*
 * Narrows document positions to the goods named in a shortage list and cuts their quantities down
 * to the shortage. GetPozycjeDoPrzeniesienia picks positions by product symbol, and EdytujPozycje
 * then sets each one's quantity and unit from the shortage and drops zero rows.
 */
using DorvaTor.ModelSTD.WYDANIA.ROZLICZENIA;
using System;
using System.Collections.Generic;
using System.Linq;
using InsERT.Moria.ModelDanych;
using DorvaTor.ModelSTD.WYDANIA.TOWARY;

namespace DorvaTor.Model.SubiektNexo.Sfera {
	public class PozycjeDoBrakow {
		public static ICollection<PozycjaDokumentu> GetPozycjeDoPrzeniesienia(ICollection<PozycjaDokumentu> danePozycje, List<BrakTowaru> braki) {
			// An empty shortage list leaves no symbols, so no position is returned.
			var symboleBrakow = braki.Select(x => x.Towar.Symbol).Distinct().ToList();
			
			return danePozycje.Where(x => symboleBrakow.Contains(x.AsortymentAktualny.Symbol)).ToList();
		}

		public static void EdytujPozycje(ICollection<PozycjaDokumentu> danePozycje, List<BrakTowaru> braki) {
			var rozliczacz = new RozliczenieBrakowTowaru(braki);

			foreach (var p in danePozycje) {
				var symbol = p.AsortymentAktualny.Symbol;
				var braktowaru = rozliczacz.GetDlaTowaru(symbol);
				var iloscBraku = braktowaru.Ilosc;
				var iloscWPozycji = p.IloscWJednostceBazowej;

				if(iloscBraku == 0) {
					p.Ilosc = 0;
				} else {
					// The position takes the smaller of its base-unit quantity and the shortage:
					// shortage 5 with 8 in the position gives 5, with 3 gives 3.
					if(iloscWPozycji >= iloscBraku) {
						p.Ilosc = iloscBraku;
						rozliczacz.Zdejmij(symbol, iloscBraku);
					} else {
						p.Ilosc = iloscWPozycji;
						rozliczacz.Zdejmij(symbol, iloscWPozycji);
					}
				}

				// The unit is taken from the shortage's Jm; a missing unit throws after earlier
				// positions were already edited.
				p.JednostkaMiaryAs = p.AsortymentAktualny.JednostkiMiar.FirstOrDefault(x => x.JednostkaMiary.Symbol == braktowaru.Towar.Jm);

				if(p.JednostkaMiaryAs == null) {
					throw new Exception("Nie znaleziono jednostki miary '" + braktowaru.Towar.Jm + "' dla towaru " + p.AsortymentAktualny.Symbol);
				}
			}

			// ToList copies the zero rows first, so Remove doesn't change the collection while it
			// is being enumerated.
			foreach (var p in danePozycje.Where(x => x.Ilosc == 0).ToList()) {
				danePozycje.Remove(p);
			}
		}
	}
}
