/*
 * Lets the user search for a contractor in one of several registered sources, each added once
 * under a unique name. Wyszukaj picks a source, automatically if there is only one or from a modal
 * list otherwise, then runs that source's search and remembers it. KonwertujNaMetode then hands
 * conversion to the remembered source.
 */
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.View.COMMON.OKNA_ZAPYTAN;
using System;
using System.Collections.Generic;
using System.Linq;
using DorvaTor.ModelSTD.COMMON.ENUMS;

namespace DorvaTor.View.PRZEWOZNIK.COMON
{
	public class WyszukiwarkaKontrahentowWZrodlach : IWyszukiwarkaKontrahentowWZrodlach
	{
		private List<IZrodloWyszukiwaniaKontrahenta> _zrodla;
		private IZrodloWyszukiwaniaKontrahenta _wybraneZrodlo;

		public WyszukiwarkaKontrahentowWZrodlach()
		{
			_zrodla = new List<IZrodloWyszukiwaniaKontrahenta>();
		}

		/// <summary>
		/// Zero until the first DodajZrodlo; updated after each successful add.
		/// </summary>
		public int LiczbaZrodel { get; private set; }

		public void DodajZrodlo(IZrodloWyszukiwaniaKontrahenta noweZrodlo)
		{
			if (_zrodla.FirstOrDefault(x => x.Nazwa == noweZrodlo.Nazwa) != null)
			{
				throw new InvalidOperationException("Istnieje już źródło o takiej samej nazwie: " + noweZrodlo.Nazwa);
			}
			_zrodla.Add(noweZrodlo);
			LiczbaZrodel = _zrodla.Count;
		}

		public bool Wyszukaj()
		{
			// The selection is cleared first, so a cancelled choice leaves no source from an
			// earlier search.
			_wybraneZrodlo = null;
			if (_zrodla.Count == 1)
			{
				_wybraneZrodlo = _zrodla[0];
				return _wybraneZrodlo.Wyszukaj();
			}
			else if (_zrodla.Count > 1)
			{
				List<string> elementy = _zrodla.Select(x => x.Nazwa).ToList();
				var vm = new WybierzWartoscViewModel("Wybierz źródło kontrahentów", elementy);
				new WybierzWartoscView(vm).ShowDialog();
				if (vm.CzyWybrana)
				{
					_wybraneZrodlo = _zrodla.FirstOrDefault(x => x.Nazwa == vm.WybranaWartosc);
					return _wybraneZrodlo.Wyszukaj();
				}
				return false;
			}
			// Reached only when no sources are registered.
			throw new InvalidOperationException("Nieprawidłowa liczba źródeł: " + LiczbaZrodel.ToString());
		}

		public object KonwertujNaMetode(MetodaEksportuEnum metoda)
		{
			// Needs a preceding Wyszukaj that selected a source.
			return _wybraneZrodlo.KonwertujNaMetode(metoda);
		}
	}
}
