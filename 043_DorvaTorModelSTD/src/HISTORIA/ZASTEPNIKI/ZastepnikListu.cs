/*
 * One placeholder: its enum member, the token text searched for in templates, and its description.
 */
using System;

namespace DorvaTor.ModelSTD.HISTORIA.ZASTEPNIKI
{
	public class ZastepnikListu
	{
		public Enum Zastepnik { get; set; }
		public string Wartosc { get; set; }
		public string Opis { get; set; }
	}
}
