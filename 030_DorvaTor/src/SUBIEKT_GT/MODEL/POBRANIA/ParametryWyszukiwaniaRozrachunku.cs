/*
 * Serializable holder for a single warehouse id used as a settlement-search parameter. Assigning
 * an unchanged value is ignored. Any other value raises PropertyChanged with the event arguments
 * that ArgumentyZmian.IdMagazynu supplies.
 */
using System;
using System.ComponentModel;

namespace DorvaTor.SUBIEKT_GT.MODEL.POBRANIA
{
	[Serializable]
	public class ParametryWyszukiwaniaRozrachunku : INotifyPropertyChanged
	{
		private int idMagazynu;

		public int IdMagazynu
		{
			get { return idMagazynu; }
			set
			{
				if (idMagazynu == value)
				{
					return;
				}
				idMagazynu = value;
				OnPropertyChanged(ArgumentyZmian.IdMagazynu);
			}
		}

		#region [ INotifyPropertyChanged ]

		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
		{
			PropertyChanged?.Invoke(this, eventArgs);
		}

		#endregion [ INotifyPropertyChanged ]

	}
}
