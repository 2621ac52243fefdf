/*
 * Holds the carrier-account selection settings: a list of condition-group mappings plus an
 * alternative-choice settings object. The constructor creates both, so a fresh instance has no
 * null values until a caller assigns null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DorvaTor.ModelSTD.USTAWIENIA;

namespace DorvaTor.SUBIEKT_GT.MODEL
{
	[Serializable]
	public class UstawieniaWyboruKontaPrzewoznikaSubiektGt : INotifyPropertyChanged
	{
		private List<MapowanieGrupyWarunkowNaKontoSubiektGt> _mapowania;

		private UstawieniaAlternatywyWyboruKonta _alternatywa;

		public UstawieniaWyboruKontaPrzewoznikaSubiektGt()
		{
			Alternatywa = new UstawieniaAlternatywyWyboruKonta();
			Mapowania = new List<MapowanieGrupyWarunkowNaKontoSubiektGt>();
		}

		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// The setter compares by reference, so changes to the list's contents, or to a mapping
		/// inside it, raise no event here.
		/// </summary>
		public List<MapowanieGrupyWarunkowNaKontoSubiektGt> Mapowania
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

		public UstawieniaAlternatywyWyboruKonta Alternatywa
		{
			get
			{
				return _alternatywa;
			}
			set
			{
				if (object.Equals(_alternatywa, value))
				{
					return;
				}
				_alternatywa = value;
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(Alternatywa)));
			}
		}

		protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
		{
			PropertyChanged?.Invoke(this, eventArgs);
		}
	}
}
