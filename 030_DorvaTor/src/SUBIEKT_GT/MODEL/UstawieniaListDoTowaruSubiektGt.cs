/*
 * Holds user settings with change notification for each option, so they can be serialized and
 * bound to a view. Each value setter compares the new value with the stored one and raises
 * PropertyChanged only when they differ, so assigning the same value again stays silent. The list
 * property compares references, so adding or removing statuses in the existing list raises no
 * event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DorvaTor.SUBIEKT_GT.ENUMS;

namespace DorvaTor.SUBIEKT_GT.MODEL
{
	[Serializable]
	public class UstawieniaListDoTowaruSubiektGt : INotifyPropertyChanged
	{
		private int _pobierajOdDni;

		private bool _wybierajPoIlosci;

		private bool _wybierajPoDacieIIlosci;

		private bool _nieUruchamiajKompletacji;

		private bool _uruchamiajKompletacjeGdyTowarowWiecejNizJeden;

		private bool _uruchamiajKompletacjeGdyKompletowanychTowarowWiecejNizJeden;

		private bool _wykluczDokumentyZListem;

		private List<StatusDokumentuSubiektGt> _aktywneStatusyDokumnetu;

		/// <summary>
		/// NieUruchamiajKompletacji and WybierajPoIlosci start true and the status list starts
		/// empty. The other flags start false, and PobierajOdDni starts at 0.
		/// </summary>
		public UstawieniaListDoTowaruSubiektGt()
		{
			NieUruchamiajKompletacji = true;
			AktywneStatusyDokumentu = new List<StatusDokumentuSubiektGt>();
			WybierajPoIlosci = true;
		}

		/// <summary>
		/// Not serialized, so handlers are dropped and the event is null after deserialization
		/// until something subscribes again.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// No range check is made, so a negative value is stored and announced like any other.
		/// </summary>
		public int PobierajOdDni
		{
			get
			{
				return _pobierajOdDni;
			}
			set
			{
				if (_pobierajOdDni != value)
				{
					_pobierajOdDni = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(PobierajOdDni)));
				}
			}
		}

		/// <summary>
		/// The selection flags are independent: nothing here stops WybierajPoIlosci and
		/// WybierajPoDacieIIlosci from both being true, or both false.
		/// </summary>
		public bool WybierajPoIlosci
		{
			get
			{
				return _wybierajPoIlosci;
			}
			set
			{
				if (_wybierajPoIlosci != value)
				{
					_wybierajPoIlosci = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(WybierajPoIlosci)));
				}
			}
		}

		public bool WybierajPoDacieIIlosci
		{
			get
			{
				return _wybierajPoDacieIIlosci;
			}
			set
			{
				if (_wybierajPoDacieIIlosci != value)
				{
					_wybierajPoDacieIIlosci = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(WybierajPoDacieIIlosci)));
				}
			}
		}

		/// <summary>
		/// The completion flags don't clear one another either, so NieUruchamiajKompletacji can be
		/// true while either UruchamiajKompletacje flag is also true.
		/// </summary>
		public bool NieUruchamiajKompletacji
		{
			get
			{
				return _nieUruchamiajKompletacji;
			}
			set
			{
				if (_nieUruchamiajKompletacji != value)
				{
					_nieUruchamiajKompletacji = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(NieUruchamiajKompletacji)));
				}
			}
		}

		public bool UruchamiajKompletacjeGdyTowarowWiecejNizJeden
		{
			get
			{
				return _uruchamiajKompletacjeGdyTowarowWiecejNizJeden;
			}
			set
			{
				if (_uruchamiajKompletacjeGdyTowarowWiecejNizJeden != value)
				{
					_uruchamiajKompletacjeGdyTowarowWiecejNizJeden = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(UruchamiajKompletacjeGdyTowarowWiecejNizJeden)));
				}
			}
		}

		public bool UruchamiajKompletacjeGdyKompletowanychTowarowWiecejNizJeden
		{
			get
			{
				return _uruchamiajKompletacjeGdyKompletowanychTowarowWiecejNizJeden;
			}
			set
			{
				if (_uruchamiajKompletacjeGdyKompletowanychTowarowWiecejNizJeden != value)
				{
					_uruchamiajKompletacjeGdyKompletowanychTowarowWiecejNizJeden = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(UruchamiajKompletacjeGdyKompletowanychTowarowWiecejNizJeden)));
				}
			}
		}

		public bool WykluczDokumentyZListem
		{
			get
			{
				return _wykluczDokumentyZListem;
			}
			set
			{
				if (_wykluczDokumentyZListem != value)
				{
					_wykluczDokumentyZListem = value;
					OnPropertyChanged(new PropertyChangedEventArgs(nameof(WykluczDokumentyZListem)));
				}
			}
		}

		/// <summary>
		/// Assigning null is accepted and raised as a change. A new list instance raises the event
		/// even when it holds the same statuses.
		/// </summary>
		public List<StatusDokumentuSubiektGt> AktywneStatusyDokumentu
		{
			get
			{
				return _aktywneStatusyDokumnetu;
			}
			set
			{
				if (object.Equals(_aktywneStatusyDokumnetu, value))
				{
					return;
				}
				_aktywneStatusyDokumnetu = value;
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(AktywneStatusyDokumentu)));
			}
		}

		protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
		{
			PropertyChanged?.Invoke(this, eventArgs);
		}
	}
}
