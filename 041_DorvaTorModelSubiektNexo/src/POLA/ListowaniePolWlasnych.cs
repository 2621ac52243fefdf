using System.Collections.Generic;
using System.Text;
using DorvaTor.Model.SubiektNexo.ENUMS;

namespace DorvaTor.Model.SubiektNexo.POLA
{
	/// <doc>
	/// <summary>Generuje listę pól własnych<br/>
	/// wraz z symbolami tabel, w których występują.</summary>
	/// </doc>
	public static class ListowaniePolWlasnych{
		/// <doc>
		/// <summary>Generuje listę pól własnych do ustawień,<br/>
		/// po jednej linii na pole: symbole tabel i nazwa pola.</summary>
		/// </doc>
		public static string GetListaDoUstawien(List<PoleWlasne2Nexo> pola){
			// An empty list yields an empty string; a null list throws when enumerated.
			var sb = new StringBuilder();
			var tabel = new TabeleZPolamiWlasnymiDokumentow();
			foreach (var p in pola){
				// Each output line is the table symbols joined by commas, then ": " and the field
				// name.
				var tabele = tabel.GetSymboleString(p.NazwaTabeli);
				sb.AppendLine(DorvaTor.ModelSTD.UTILS.Laczenie.ZlaczStringi(tabele, ",") + ": " + p.NazwaPola);
			}

			return sb.ToString();
		}
	}
}
