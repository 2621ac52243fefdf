/*
 * Result of preparing a shipment: the shipment number, the operator's id, sub-packages, status and
 * history id, plus the sent shipment's data and its starting history record. A new instance has
 * empty error and sub-package lists, and GetStatus returns the status enum name.
 */
using DorvaTor.Model.COMON.ENUMS;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.HISTORIA;
using System.Collections.Generic;

namespace DorvaTor.Model.COMON
{
	public class StanPrzygotowaniaListu : StanOdpowiedziBase
	{
                        public StanPrzygotowaniaListu()
		{
			Bledy = new List<string>();
			Podpaczki = new List<PrzygotowaniaPodpaczka>();
		}
		public string NumerListu { get; set; }
		public string IdListuOperator { get; set; }
		public List<PrzygotowaniaPodpaczka> Podpaczki { get; set; }
		public StatusPrzygotowaniaListu Status { get; set; }
		public int IdListuHistoria { get; set; }

		/// <summary>
		/// Zwraca nadany list, do archiwum
		/// </summary>
		public DaneNadania NadanyList { get; set; }

		/// <summary>
		/// POczątkowy rekord historii, z linku do listu, aby automat mógł go zregenerować
		/// </summary>
		public RekordHistorii RekordHistoiiNadanegoListu { get; set; }

		public override string GetStatus()
		{
			return Status.ToString();
		}

		public static StanPrzygotowaniaListu DlaBledowKonwersji(IBledyPrzetwarzaniaKontener bledyPrzetwarzania)
		{
			return DlaBledowKonwersji(bledyPrzetwarzania.GetList());
		}

		/// <summary>
		/// Builds a failed result with status BladLogikiBiznesowej, and the given list becomes
		/// Bledy itself, so later changes to that list show in the result; the container overload
		/// passes its GetList() here.
		/// </summary>
		public static StanPrzygotowaniaListu DlaBledowKonwersji(List<string> bledyPrzetwarzania)
		{
			return new StanPrzygotowaniaListu()
			{
				Status = StatusPrzygotowaniaListu.BladLogikiBiznesowej,
				Bledy = bledyPrzetwarzania
			};
		}

	}

}
