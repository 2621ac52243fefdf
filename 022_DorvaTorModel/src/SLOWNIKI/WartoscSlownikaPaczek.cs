/*
 * Describes one dictionary entry with an id, audit data, a name, a description, and the decimal
 * values Waga, Dlugosc, Szerokosc and Wysokosc. Each setter raises PropertyChanged only when the
 * value differs. Konwertuj builds an entry from a DataRow, and Clone hands the object to
 * COMON.Serializacja.KlonujSerializujac.
 */
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.INTERFEJSY;
using System;
using System.ComponentModel;
using System.Data;
using System.Threading;

namespace DorvaTor.Model.SLOWNIKI
{
	[Serializable]
	public class WartoscSlownikaPaczek : IAudytowalny, ICloneable, INotifyPropertyChanged
	{
		#region POLA

		private int id;

		private DaneAudytowe audyt;
		private string nazwa;
		private object opis;

		private decimal waga;
		private decimal dlugosc;
		private decimal szerokosc;
		private decimal wysokosc;

		/// <summary>
		/// Marked NonSerialized so that subscribers are not pulled into the serialized object
		/// graph.
		/// </summary>
		[NonSerialized] private PropertyChangedEventHandler propertyChanged;

		#endregion

		#region KONSTRUKTORY

		public WartoscSlownikaPaczek ()
		{
			Audyt	=	new DaneAudytowe ();
		}

		#endregion

		#region WLASCIWOCI

		public int ID
		{
			get => id;
			set
			{
				if ( id == value )
					return;

				id = value;
				OnPropertyChanged ( ArgumentyZdarzen.ID );
			}
		}

		public DaneAudytowe Audyt
		{
			get => audyt;
			set
			{
				if ( Equals ( audyt, value ) )
					return;

				audyt = value;
				OnPropertyChanged ( ArgumentyZdarzen.Audyt );
			}
		}

		public string Nazwa
		{
			get => nazwa;
			set
			{
				// The comparison is ordinal, so a change only in letter case still counts as a
				// change, while null to null does not.
				if ( string.Equals ( nazwa, value, StringComparison.Ordinal ) )
					return;

				nazwa = value;
				OnPropertyChanged ( ArgumentyZdarzen.Nazwa );
			}
		}

		public object Opis
		{
			get => opis;
			set
			{
				if ( Equals ( opis, value ) )
					return;

				opis = value;
				OnPropertyChanged ( ArgumentyZdarzen.Opis );
			}
		}

		public decimal Waga
		{
			get => waga;
			set
			{
				if ( decimal.Equals ( waga, value ) )
					return;

				waga = value;
				OnPropertyChanged ( ArgumentyZdarzen.Waga );
			}
		}

		public decimal Dlugosc
		{
			get => dlugosc;
			set
			{
				if ( decimal.Equals ( dlugosc, value ) )
					return;

				dlugosc = value;
				OnPropertyChanged ( ArgumentyZdarzen.Dlugosc );
			}
		}

		public decimal Szerokosc
		{
			get => szerokosc;
			set
			{
				if ( decimal.Equals ( szerokosc, value ) )
					return;

				szerokosc = value;
				OnPropertyChanged ( ArgumentyZdarzen.Szerokosc );
			}
		}

		public decimal Wysokosc
		{
			get => wysokosc;
			set
			{
				if ( decimal.Equals ( wysokosc, value ) )
					return;

				wysokosc = value;
				OnPropertyChanged ( ArgumentyZdarzen.Wysokosc );
			}
		}
		#endregion

		#region METODY

		/// <summary>
		/// Missing columns throw. DBNull in ID or a measure column makes Convert throw, while
		/// DBNull in a text column becomes an empty string.
		/// </summary>
		public static WartoscSlownikaPaczek Konwertuj ( DataRow dr )
		{
			var w	=	new WartoscSlownikaPaczek ();

			w.ID	=	Convert.ToInt32 ( dr["ID"] );

			w.Audyt	=	DaneAudytowe.Konwertuj ( dr );
			// This replaces any CzyAktywny set by DaneAudytowe.Konwertuj: only the text "1" means
			// active, so a boolean column reading "True" gives false.
			w.Audyt.CzyAktywny	=	dr["CZY_AKTYWNY"].ToString () == "1";
			w.Nazwa				=	dr["NAZWA"].ToString ();
			w.Opis				=	dr["OPIS"].ToString ();

			w.Waga				=	Convert.ToDecimal ( dr["WAGA"] );
			w.Dlugosc			=	Convert.ToDecimal ( dr["DLUGOSC"] );
			w.Szerokosc			=	Convert.ToDecimal ( dr["SZEROKOSC"] );
			w.Wysokosc			=	Convert.ToDecimal ( dr["WYSOKOSC"] );

			return w;
		}

		public object Clone ()
		{
			return COMON.Serializacja.KlonujSerializujac < WartoscSlownikaPaczek > ( this );
		}
		#endregion

		#region ZDARZENIA

		/// <inheritdoc />
		public event PropertyChangedEventHandler PropertyChanged
		{
			add
			{
				PropertyChangedEventHandler x;
				// Lock-free add: combine with the current delegate and publish only if no other
				// thread changed the field meanwhile; otherwise retry with the newer value.
				var                         y = propertyChanged;
				do
				{
					x		=	y;
					var z	=	( PropertyChangedEventHandler ) Delegate.Combine ( x, value );
					y		=	Interlocked.CompareExchange ( ref propertyChanged, z, x );
				}
				while ( y != x );
			}
			remove
			{
				PropertyChangedEventHandler x;
				var                         y = propertyChanged;
				do
				{
					x		=	y;
					var z	=	( PropertyChangedEventHandler ) Delegate.Remove ( x, value );
					// Same retry loop as add; removing a handler that was never added leaves the
					// delegate unchanged and ends the loop.
					y		=	Interlocked.CompareExchange ( ref propertyChanged, z, x );
				}
				while ( y != x );
			}
		}

		protected void OnPropertyChanged ( PropertyChangedEventArgs eventArgs )
		{
			// Reading the field once into a local means a concurrent unsubscribe cannot null it
			// between the check and Invoke.
			var a = propertyChanged;

			a?.Invoke ( this, eventArgs );
		}
		#endregion
	}
}
