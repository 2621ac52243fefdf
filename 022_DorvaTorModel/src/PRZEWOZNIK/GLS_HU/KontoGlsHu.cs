/*
 * Stores one GLS HU account: customer number, login, password and pickup address. Each setter
 * stores the value and raises PropertyChanged only when it differs from the current one. Every new
 * account gets its own Id and an empty pickup address.
 */
using System;
using System.ComponentModel;

namespace DorvaTor.Model.PRZEWOZNIK.GLS_HU
{
	[Serializable]
	public class KontoGlsHu : DorvaTor.ModelSTD.COMMON.KontoDostepoweBase, DorvaTor.ModelSTD.INTERFEJSY.IKontoDostepowe, INotifyPropertyChanged
	{
		private int _numerKlienta;

		private string _login;

		private string _haslo;

		private AdresGlsHu _adresPodjecia;

		public int NumerKlienta
		{
			get
			{
				return _numerKlienta;
			}
			set
			{
				KontoGlsHu kontoGlsHu = this;
				if (_numerKlienta == value)
				{
					return;
				}
				_numerKlienta = value;
				kontoGlsHu.OnPropertyChanged(jq.NumerKlienta);
			}
		}

		public string Login
		{
			get
			{
				return _login;
			}
			set
			{
				KontoGlsHu kontoGlsHu = this;
				// The comparison is ordinal and case-sensitive, so changing "abc" to "ABC" raises
				// a notification, while null replaced by null does not.
				if (string.Equals(_login, value, StringComparison.Ordinal))
				{
					return;
				}
				_login = value;
				kontoGlsHu.OnPropertyChanged(jq.Login);
			}
		}

		public string Haslo
		{
			get
			{
				return _haslo;
			}
			set
			{
				KontoGlsHu kontoGlsHu = this;
				if (string.Equals(_haslo, value, StringComparison.Ordinal))
				{
					return;
				}
				_haslo = value;
				kontoGlsHu.OnPropertyChanged(jq.Haslo);
			}
		}

		public AdresGlsHu AdresPodjecia
		{
			get
			{
				return _adresPodjecia;
			}
			set
			{
				KontoGlsHu kontoGlsHu = this;
				// The static object.Equals checks reference identity first, so reassigning the
				// same address instance raises nothing.
				if (object.Equals(_adresPodjecia, value))
				{
					return;
				}
				_adresPodjecia = value;
				kontoGlsHu.OnPropertyChanged(jq.AdresPodjecia);
			}
		}

		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		public KontoGlsHu()
		{
			// The "N" format gives 32 hex digits without hyphens. KontaGlsHu.GetKonto looks
			// accounts up by this Id.
			base.Id = Guid.NewGuid().ToString("N");
			// The setter raises PropertyChanged here, but nothing can be subscribed yet during
			// construction.
			AdresPodjecia = new AdresGlsHu();
		}

		protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
		{
			PropertyChangedEventHandler handler = this.PropertyChanged;
			if (handler != null)
			{
				handler(this, eventArgs);
			}
		}
	}
}
