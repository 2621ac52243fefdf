/*
 * Holds the custom field values of one document, split into six dictionaries keyed by column name,
 * one per value type. Dodaj fills them by the first letter of the column name, while GetWartosc
 * reads by the Typ of a PoleWlasne2Nexo definition and GetWartoscPoNazwieKolumny reads by that
 * same first letter. GetWartosciPol and the list overload of GetWartosc first pick definitions for
 * a document symbol through WyborPolaWlasnego2, then read each one through GetWartosc. Every
 * reader returns a string, and an empty string when the value is absent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DorvaTor.Model.SubiektNexo.ENUMS;

namespace DorvaTor.Model.SubiektNexo.POLA
{	/// <doc>
	/// <summary>Pola własne</summary>
	/// </doc>
	[System.Serializable]
	public class PolaWlasne2Nexo{
		/// <doc>
		/// <summary>Id dokumentu do którego należą pola własne.</summary>
		/// </doc>
		public int IdDokumentu{get;set;}
		/// <doc>
		/// <summary>Pole tekstowe.</summary>
		/// </doc>
		public Dictionary<string, string> Tekst{get;set;}
		
		/// <doc>
		/// <summary>Pole liczbowe całkowite</summary>
		/// </doc>
		public Dictionary<string, int> LiczbaCalkowita{get;set;}
		
		/// <doc>
		/// <summary>Pole liczbowe rzeczywiste</summary>
		/// </doc>
		public Dictionary<string, decimal> LiczbaRzeczywista{get;set;}
		
		
		/// <doc>
		/// <summary>Pole typu data</summary>
		/// </doc>
		public Dictionary<string, DateTime> Data{get;set;}
		
		/// <doc>
		/// <summary>Pole typu identyfikator globalnie unikalny</summary>
		/// </doc>
		public Dictionary<string, string> Guid{get;set;}
		
		
		/// <doc>
		/// <summary>Pole z wartością logiczną: prawda/fałsz</summary>
		/// </doc>
		public Dictionary<string, bool> WartoscLogiczna{get;set;}


		/// <summary>
		/// Every dictionary starts empty, so a fresh object can be filled by Dodaj and read without
		/// null checks, with each read returning an empty string.
		/// </summary>
		public PolaWlasne2Nexo(){
			this.Tekst = new Dictionary<string, string>();
			this.LiczbaCalkowita = new Dictionary<string, int>();
			this.LiczbaRzeczywista = new Dictionary<string, decimal>();
			this.Data = new Dictionary<string, DateTime>();
			this.Guid = new Dictionary<string, string>();
			this.WartoscLogiczna = new Dictionary<string, bool>();
		}
		
		public void Dodaj(string nazwaKolumny, object wartosc){
			// A blank column name or a null value is skipped silently; an unrecognised prefix
			// throws below, and adding a column that is already present throws from
			// Dictionary.Add.
			if (string.IsNullOrWhiteSpace(nazwaKolumny)) return;
			if (wartosc == null) return;
			const string prefiksBool = "B";
			const string prefiksDate = "T";
			const string prefiksDouble = "D";
			const string prefiksInt = "I";
			const string prefiksString = "S";
			const string prefiksGuid = "G";

			// Only the first character picks the store, and case matters: "SOpis" goes to Tekst,
			// "D1" goes to LiczbaRzeczywista, and "sOpis" matches no case.
			var prefiks = nazwaKolumny.Substring(0, 1);
			switch (prefiks){
				case prefiksString:
					this.Tekst.Add(nazwaKolumny, wartosc.ToString());
					return;
				case prefiksInt:
					this.LiczbaCalkowita.Add(nazwaKolumny, (int)wartosc);
					return;
				case prefiksDouble:
					this.LiczbaRzeczywista.Add(nazwaKolumny, (decimal)wartosc);
					return;
				case prefiksDate:
					this.Data.Add(nazwaKolumny, (DateTime)wartosc);
					return;
				case prefiksBool:
					this.WartoscLogiczna.Add(nazwaKolumny, (bool)wartosc);
					return;
				case prefiksGuid:
					this.Guid.Add(nazwaKolumny, wartosc.ToString());
					return;
			}
			throw new Exception("Nie można rozpoznać kolumny pola własnego z prefiksem: "+prefiks+" (nazwakolumny)");
		}
		
		/// <doc>
		/// <summary>Gets wartosci pol as string including those that are not defined in wartosci pol wlasnych. Comparison by <see cref="PoleWlasne2Nexo.NazwaKolumny"/></summary>
		/// </doc>
		public System.Collections.Generic.List<string> GetWartosciPol(System.Collections.Generic.List<PoleWlasne2Nexo> pola, SymbolDokumentu symbolDokumentu){
			var pw = DorvaTor.Model.SubiektNexo.POLA.WyborPolaWlasnego2.WszystkieDlaDokumentu(pola, symbolDokumentu);
            // A null or empty selection gives an empty list; otherwise there is one string per
            // selected definition, in selection order, and it is empty where this object has no
            // value.
            if (pw == null || !pw.Any()) return new List<string>();
			var ret = new List<string>();
			foreach (var p in pw){
				var val = this.GetWartosc(p);
				ret.Add(val);
			}
			return ret;
		}

		public string GetWartosc(System.Collections.Generic.List<PoleWlasne2Nexo> pola, SymbolDokumentu symbolDokumentu){
			// Only the first matching definition is read; when none matches, the result is an
			// empty string.
			var pw = DorvaTor.Model.SubiektNexo.POLA.WyborPolaWlasnego2.PierwszeDlaDokumentu(pola, symbolDokumentu);
			if (pw == null) return string.Empty;
			return this.GetWartosc(pw);
		}
		
		/// <doc>
		/// <summary>Gets wartosc pola wlasnego as string.</summary>
		/// </doc>
		public string GetWartosc(PoleWlasne2Nexo definicjaPola){
			// The store is chosen by the definition's Typ, not by the column's prefix, so a value
			// is found only when Typ names the dictionary that Dodaj put it in.
			if (definicjaPola.Typ == TypPola2NexoEnum.Data){
				// Dates and numbers are formatted by the parameterless ToString, which follows the
				// current culture.
				if (this.Data.ContainsKey(definicjaPola.NazwaKolumny)) return this.Data[definicjaPola.NazwaKolumny].ToString(); 
			}
			else
				if (definicjaPola.Typ == TypPola2NexoEnum.LiczbaCalkowita){
				if (this.LiczbaCalkowita.ContainsKey(definicjaPola.NazwaKolumny)) return this.LiczbaCalkowita[definicjaPola.NazwaKolumny].ToString(); 
			}
			else
				if (definicjaPola.Typ == TypPola2NexoEnum.LiczbaRzeczywista){
				if (this.LiczbaRzeczywista.ContainsKey(definicjaPola.NazwaKolumny)) return this.LiczbaRzeczywista[definicjaPola.NazwaKolumny].ToString(); 
			}
			else
				if (definicjaPola.Typ == TypPola2NexoEnum.WartoscLogiczna){
				if (this.WartoscLogiczna.ContainsKey(definicjaPola.NazwaKolumny)) return this.WartoscLogiczna[definicjaPola.NazwaKolumny].ToString(); 
			}
			else
				if (definicjaPola.Typ == TypPola2NexoEnum.Guid){
				if (this.Guid.ContainsKey(definicjaPola.NazwaKolumny)) return this.Guid[definicjaPola.NazwaKolumny].ToString(); 
			}
			else
				if (definicjaPola.Typ == TypPola2NexoEnum.Tekst){
				if (this.Tekst.ContainsKey(definicjaPola.NazwaKolumny)) return this.Tekst[definicjaPola.NazwaKolumny]; 
			}
			// Reached when the key is missing or when Typ matches none of the six branches.
			return string.Empty;
		}
		
		/// <doc>
		/// <summary>Gets the value from wartosci dla pola by search against Column Name</summary>
		/// </doc>
		/// <param name="fieldName">The field name.</param>
		public string GetWartoscPoNazwieKolumny(string fieldName){
			// Routes by prefix like Dodaj. A null or empty fieldName throws on Substring.
			var typ = fieldName.Substring(0, 1);
			switch (typ){
				case "S":
					if(!this.Tekst.Keys.Contains(fieldName)) return string.Empty;
					return this.Tekst[fieldName];
				case "T":
					if(!this.Data.Keys.Contains(fieldName)) return string.Empty;
					return this.Data[fieldName].ToString();
				case "B":
					if(!this.WartoscLogiczna.Keys.Contains(fieldName)) return string.Empty;
					return this.WartoscLogiczna[fieldName].ToString();
				case "I":
					if(!this.LiczbaCalkowita.Keys.Contains(fieldName)) return string.Empty;
					return this.LiczbaCalkowita[fieldName].ToString();
				case "D":
					if(!this.LiczbaRzeczywista.Keys.Contains(fieldName)) return string.Empty;
					return this.LiczbaRzeczywista[fieldName].ToString();
				case "G":
					if(!this.Guid.Keys.Contains(fieldName)) return string.Empty;
					return this.Guid[fieldName];
			}
			// An unknown prefix returns an empty string here, whereas Dodaj throws for it.
			return string.Empty;
		}
	}
}
