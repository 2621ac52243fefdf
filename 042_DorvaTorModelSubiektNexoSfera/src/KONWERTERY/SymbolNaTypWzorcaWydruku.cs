/*
 * Maps a two-letter document symbol to the print template type used to pick a printout. Matching
 * is exact and case-sensitive.
 */
using InsERT.Moria.Wydruki.Enums;
using System;

namespace DorvaTor.Model.SubiektNexo.Sfera.KONWERTERY {
	public class SymbolNaTypWzorcaWydruku {
		public static TypWzorcaWydruku Konwertuj(string symbol) {
			if(symbol == "FS") {
				return TypWzorcaWydruku.FakturaSprzedazy;
			} else if(symbol == "FU") {
				return TypWzorcaWydruku.FakturaUproszczona;
			} else if(symbol == "FL") {
				return TypWzorcaWydruku.FakturaDoParagonu;
			} else if(symbol == "FM") {
				return TypWzorcaWydruku.FakturaMarza;
			} else if(symbol == "PI") {
				return TypWzorcaWydruku.ParagonImienny;
			} else if(symbol == "PA") {
				return TypWzorcaWydruku.Paragon;
			} else if(symbol == "ZK") {
				return TypWzorcaWydruku.ZamowienieOdKlienta;
			} else if(symbol == "ZD") {
				return TypWzorcaWydruku.ZamowienieDoDostawcy;
			} else if(symbol == "WZ") {
				return TypWzorcaWydruku.WydanieZewnetrzne;
			} else if(symbol == "RW") {
				return TypWzorcaWydruku.RozchodWewnetrzny;
			} else {
				// Any other symbol throws, including null, an empty string or lowercase "fs".
				// Callers must pass one of the ten symbols listed above.
				throw new InvalidOperationException("Wydruk typu dokumentu: " + symbol + " nie jest wspierany");
			}
		}
	}
}
