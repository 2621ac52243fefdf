/*
 * Backs a picker over package-dictionary entries: the given list is shown in WyswietloneWartosci,
 * the user picks WybranaWartosc, and PrzedZapisem records the pick in CzyWybrano.
 */
using DorvaTor.Model.SLOWNIKI;
using DorvaTor.View.COMMON.BASE;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace DorvaTor.View.PRZEWOZNIK.COMON.VIEW
{
	public class ListaSlownikaPaczekViewModel : UstawieniaViewModelBase
	{
		private ObservableCollection<WartoscSlownikaPaczek> _WyswietloneWartosci;
		private WartoscSlownikaPaczek _WybranaWartosc;
		private bool _CzyWybrano;

		public ListaSlownikaPaczekViewModel() : base()
		{
			Inicjalizacja();
		}

		/// <summary>
		/// Inicjalizacja runs first, and its empty collection is then replaced by a new collection
		/// holding the given list's items. Each assignment raises a change notification.
		/// </summary>
		public ListaSlownikaPaczekViewModel(List<WartoscSlownikaPaczek> wartosci) : base()
		{
			Inicjalizacja();
			this.WyswietloneWartosci = new ObservableCollection<WartoscSlownikaPaczek>(wartosci);
		}

		/// <summary>
		/// Gives the parameterless constructor an empty, non-null list.
		/// </summary>
		private void Inicjalizacja()
		{
			this.WyswietloneWartosci = new ObservableCollection<WartoscSlownikaPaczek>();
		}

		public ObservableCollection<WartoscSlownikaPaczek> WyswietloneWartosci
		{
			get
			{
				return _WyswietloneWartosci;
			}
			set
			{
				if (object.Equals(_WyswietloneWartosci, value))
				{
					return;
				}
				_WyswietloneWartosci = value;
				OnPropertyChanged(nameof(WyswietloneWartosci));
			}
		}

		public WartoscSlownikaPaczek WybranaWartosc
		{
			get
			{
				return _WybranaWartosc;
			}
			set
			{
				if (object.Equals(_WybranaWartosc, value))
				{
					return;
				}
				_WybranaWartosc = value;
				OnPropertyChanged(nameof(WybranaWartosc));
			}
		}

		public bool CzyWybrano
		{
			get
			{
				return _CzyWybrano;
			}
			set
			{
				if (_CzyWybrano == value)
				{
					return;
				}
				_CzyWybrano = value;
				OnPropertyChanged(nameof(CzyWybrano));
			}
		}
		/// <summary>
		/// Returns true and sets CzyWybrano only when an entry is selected; with no selection it
		/// returns false and leaves CzyWybrano as it was.
		/// </summary>
		public override bool PrzedZapisem()
		{
			if (this.WybranaWartosc != null)
			{
				CzyWybrano = true;
				return true;
			}
			return false;
		}
	}
}
