/*
 * Holds the login, password, client number and sender details of one DHL ParcelShop account as a
 * serializable object that raises PropertyChanged when a setter stores a new value. Each setter
 * compares the old and new values with the default equality comparer and returns early on a match,
 * so assigning the same value again raises no event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.DHL;

namespace DorvaTor.Model.PRZEWOZNIK.DHL_PARCELSHOP
{
	[Serializable]
	public class KontoDhlParcelShop : KontoDostepoweBase, IKontoDostepowe, INotifyPropertyChanged
	{
		#region Constructors

		public KontoDhlParcelShop()
		{
			// Nadawca starts non-null on a new instance. The assignment goes through the setter,
			// so it raises PropertyChanged before any handler could be attached.
			this.Nadawca = new NadawcaDhl24();
		}

		#endregion Constructors

		#region Properties

		public string Login
		{
			get
			{
				return this.login;
			}
			set
			{
				if (System.Collections.Generic.EqualityComparer<string>.Default.Equals(this.login, value))
				{
					return;
				}

				this.login = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.Login)));
			}
		}

		public string Haslo
		{
			get
			{
				return this.haslo;
			}
			set
			{
				if (System.Collections.Generic.EqualityComparer<string>.Default.Equals(this.haslo, value))
				{
					return;
				}

				this.haslo = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.Haslo)));
			}
		}

		public int NumerKlienta
		{
			get
			{
				return this.numerKlienta;
			}
			set
			{
				if (EqualityComparer<int>.Default.Equals(this.numerKlienta, value))
				{
					return;
				}

				this.numerKlienta = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.NumerKlienta)));
			}
		}

		public NadawcaDhl24 Nadawca
		{
			get
			{
				return this.nadawca;
			}
			set
			{
				if (EqualityComparer<NadawcaDhl24>.Default.Equals(this.nadawca, value))
				{
					return;
				}

				this.nadawca = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(this.Nadawca)));
			}
		}

		#endregion Properties

		#region Private Data

		private string login;
		private string haslo;

		private int numerKlienta;

		private NadawcaDhl24 nadawca;

		#endregion Private Data

		#region Interface: INotifyPropertyChanged

		/// <summary>
		/// Keeps subscribers out of serialized data; otherwise the delegate field and its targets
		/// would be serialized with the account.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
		{
			// Reads the delegate once, so a handler removed on another thread between the null
			// check and Invoke cannot cause a null reference.
			var handler = Volatile.Read(ref this.PropertyChanged);
			handler?.Invoke(this, eventArgs);
		}

		#endregion Interface: INotifyPropertyChanged
	}
}
