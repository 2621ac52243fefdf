/*
 * Ties one group of conditional attributes to a list of account-per-method references and answers
 * whether the group covers a given export method. Each property raises PropertyChanged only when a
 * different reference is assigned. The constructor starts Mapowania as an empty list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA;
using DorvaTor.SUBIEKT_GT.MODEL.ATRYBUTY;

namespace DorvaTor.SUBIEKT_GT.MODEL
{
	[Serializable]
	public class MapowanieGrupyWarunkowNaKontoSubiektGt : INotifyPropertyChanged
	{
		private GrupaAtrybutowWarunkowychSubiektGt _grupa;

		private List<ReferencjaKontaNaMetode> _mapowania;

		public MapowanieGrupyWarunkowNaKontoSubiektGt()
		{
			Mapowania = new List<ReferencjaKontaNaMetode>();
		}

		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		public GrupaAtrybutowWarunkowychSubiektGt Grupa
		{
			get
			{
				return _grupa;
			}
			set
			{
				if (object.Equals(_grupa, value))
				{
					return;
				}
				_grupa = value;
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(Grupa)));
			}
		}

		public List<ReferencjaKontaNaMetode> Mapowania
		{
			get
			{
				return _mapowania;
			}
			set
			{
				if (object.Equals(_mapowania, value))
				{
					return;
				}
				_mapowania = value;
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(Mapowania)));
			}
		}

		/// <summary>
		/// Scans Mapowania for any entry with the same method. An empty list gives false, and
		/// assigning null to Mapowania makes this call throw.
		/// </summary>
		public bool CzyDlaMetody(MetodaEksportuEnum metoda)
		{
			return Mapowania.Any((ReferencjaKontaNaMetode x) => x.Metoda == metoda);
		}

		protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
		{
			PropertyChanged?.Invoke(this, eventArgs);
		}
	}
}
