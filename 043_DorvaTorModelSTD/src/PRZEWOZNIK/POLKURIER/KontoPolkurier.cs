/*
 * Holds one Polkurier access account: client Id, token, sender address, available carriers and
 * bank account number. Each setter returns early when the value is unchanged and otherwise raises
 * PropertyChanged. The constructor starts the account with an empty sender address and an empty
 * carrier list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.INTERFEJSY;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.POLKURIER
{
	[Serializable]
	public class KontoPolkurier : KontoDostepoweBase, IKontoDostepowe, INotifyPropertyChanged
	{
		public KontoPolkurier()
		{
			this.Nadawca = new AdresPolkurier();
			this.DostepniPrzewoznicy = new List<PrzewoznikPolKurier>();
		}

		private string _idKlienta;
		public string IdKlienta
		{
			get { return this._idKlienta; }
			set
			{
				// The comparison is ordinal and case-sensitive, so changing "abc" to "ABC" counts
				// as a change and raises a notification.
				if (String.Equals(this._idKlienta, value, StringComparison.Ordinal)) return;
				this._idKlienta = value;
				OnPropertyChanged();
			}
		}


		private string _token;
		public string Token
		{
			get { return this._token; }
			set
			{
				if (String.Equals(this._token, value, StringComparison.Ordinal)) return;
				this._token = value;
				OnPropertyChanged();
			}
		}

		private AdresPolkurier _nadawca;
		public AdresPolkurier Nadawca
		{
			get { return this._nadawca; }
			set
			{
				// Reference types without their own Equals override are compared by reference, so
				// only assigning a different instance notifies.
				if (Equals(this._nadawca, value)) return;
				this._nadawca = value;
				OnPropertyChanged();
			}
		}

		private List<PrzewoznikPolKurier> _dostepniPrzewoznicy;
		public List<PrzewoznikPolKurier> DostepniPrzewoznicy
		{
			get { return this._dostepniPrzewoznicy; }
			set
			{
				if (Equals(this._dostepniPrzewoznicy, value)) return;
				this._dostepniPrzewoznicy = value;
				OnPropertyChanged();
			}
		}

		private string _numerKontaBankowego;
		public string NumerKontaBankowego
		{
			get { return this._numerKontaBankowego; }
			set
			{
				if (String.Equals(this._numerKontaBankowego, value, StringComparison.Ordinal)) return;
				this._numerKontaBankowego = value;
				OnPropertyChanged();
			}
		}

		public List<KodNazwa> GetPrzewoznicy()
		{
			// Order and duplicates are kept, one KodNazwa per carrier. This relies on
			// DostepniPrzewoznicy being non-null, as the constructor leaves it.
			return this.DostepniPrzewoznicy.Select(x => new KodNazwa(x.Kod, x.Nazwa)).ToList();
		}

		public bool CzySaDaneLogowania()
		{
			// Whitespace-only values count as missing, so an IdKlienta of "  " returns false.
			if (String.IsNullOrWhiteSpace(this.IdKlienta)) return false;
			if (String.IsNullOrWhiteSpace(this.Token)) return false;
			return true;
		}
		/// <summary>
		/// The event's backing field is excluded from serialization, so handlers are not carried
		/// along with a serialized account.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
		{
			var handler = this.PropertyChanged;
			handler?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

		protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
		{
			var handler = this.PropertyChanged;
			handler?.Invoke(this, eventArgs);
		}
	}
}
