/*
 * Bindable, serializable set of nine source-object values, each kept in a private field behind a
 * property. Every setter compares the new value with the stored one and returns early when they
 * are equal. PropertyChanged is therefore raised only on a real change, carrying the property's
 * name. Enums and ints compare with ==, the decimal with Equals, and strings ordinally. The
 * event's backing field is kept out of serialization.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using DorvaTor.ModelSTD.BAZY.FIREBIRD;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;

namespace DorvaTor.ModelSTD.COMON
{
	[Serializable]
	public class DaneObiektuZrodlowego : INotifyPropertyChanged
	{
		private MetodaEksportuEnum _metodaEksportu;
		private decimal _kwotaPobrania;
		private string _idObiektu;
		private RodzajObiektu _rodzaj;
		private string _numer;
		private string _adresPunktuOdbioru;
		private COMMON.ENUMS.Zrodlo _pochodzenie;
		private int _idStatusu;
		private string _kodKrajuOdbiorcy;
		public DaneObiektuZrodlowego()
		{
		}

		public MetodaEksportuEnum MetodaEksportu
		{
			get => this._metodaEksportu;
			set
			{
				// Enum values compare by their number, so assigning the current member again
				// raises no event.
				if (this._metodaEksportu == value)
				{
					return;
				}
				this._metodaEksportu = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(MetodaEksportu)));
			}
		}

		public decimal KwotaPobrania
		{
			get => this._kwotaPobrania;
			set
			{
				// Equals on two decimals compares numeric value, so changing 1.0m to 1.00m counts
				// as no change and raises no event, even though the scale differs.
				if (Equals(this._kwotaPobrania, value))
				{
					return;
				}
				this._kwotaPobrania = value;
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(KwotaPobrania)));
			}
		}

		public string IdObiektu
		{
			get => this._idObiektu;
			set
			{
				// Ordinal comparison: "abc" to "ABC" is a change and raises the event, null to
				// null is not, and null to an empty string is.
				if (string.Equals(this._idObiektu, value, StringComparison.Ordinal))
				{
					return;
				}
				this._idObiektu = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdObiektu)));
			}
		}

		public RodzajObiektu Rodzaj
		{
			get => this._rodzaj;
			set
			{
				if (this._rodzaj == value)
				{
					return;
				}
				this._rodzaj = value;
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(Rodzaj)));
			}
		}
		public string Numer
		{
			get => this._numer;
			set
			{
				if (string.Equals(this._numer, value, StringComparison.Ordinal))
				{
					return;
				}
				this._numer = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Numer)));
			}
		}
		public string AdresPunktuOdbioru
		{
			get => this._adresPunktuOdbioru;
			set
			{
				if (string.Equals(this._adresPunktuOdbioru, value, StringComparison.Ordinal))
				{
					return;
				}
				this._adresPunktuOdbioru = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(AdresPunktuOdbioru)));
			}
		}
		public COMMON.ENUMS.Zrodlo Pochodzenie
		{
			get => this._pochodzenie;
			set
			{
				if (this._pochodzenie == value)
				{
					return;
				}
				this._pochodzenie = value;
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(Pochodzenie)));
			}
		}
		public int IdStatusu
		{
			get => this._idStatusu;
			set
			{
				if (this._idStatusu == value)
				{
					return;
				}
				this._idStatusu = value;
				OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdStatusu)));
			}
		}
		public string KodKrajuOdbiorcy
		{
			get => this._kodKrajuOdbiorcy;
			set
			{
				if (string.Equals(this._kodKrajuOdbiorcy, value, StringComparison.Ordinal))
				{
					return;
				}
				this._kodKrajuOdbiorcy = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(KodKrajuOdbiorcy)));
			}
		}

		/// <summary>
		/// The field: target applies NonSerialized to the event's backing delegate, so subscribers
		/// are not written out and a deserialized copy starts with none.
		/// </summary>
		[field: NonSerialized()]
		public event PropertyChangedEventHandler PropertyChanged;
		protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
		{
			// Reading the event into a local first means a handler removed on another thread after
			// the null check cannot leave the call with null.
			var handler = this.PropertyChanged;
			if (handler != null)
			{
				handler(this, eventArgs);
			}
		}
	}
}
