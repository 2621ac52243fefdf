/*
 * Represents a dictionary of WartoscSlownika entries, with audit data and a change event when the
 * whole list is replaced. Entries are added one at a time and stamped with this dictionary's ID,
 * or the list is rebuilt from an ObservableCollection.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.SLOWNIKI;

namespace DorvaTor.Model.SLOWNIKI
{
	public class SlownikProsty : Slownik, IAudytowalny, ICloneable
	{
		#region POLA

		private List < WartoscSlownika > wartosci;

		#endregion

		#region KONSTRUKTORY

		public SlownikProsty ()
		{
			Audyt		=	new DaneAudytowe ( 0 );

			Wartosci	=	new List < WartoscSlownika > ();
		}

		/// <summary>
		/// Unlike the parameterless constructor, this leaves Wartosci null; DodajWartosc creates
		/// the list on first use, but a direct read sees null until then.
		/// </summary>
		public SlownikProsty ( Slownik slownik )
		{
			Audyt	=	( DaneAudytowe ) slownik.Audyt.Clone ();

			ID		=	slownik.ID;

			Nazwa	=	slownik.Nazwa;
			Opis	=	slownik.Opis;
		}

		#endregion
		#region WLASCIWOCI

		public List < WartoscSlownika > Wartosci
		{
			get => wartosci;
			set
			{
				if ( Equals ( wartosci, value ) )
					return;

				wartosci = value;
				OnPropertyChanged ( ArgumentyZdarzen.Wartosci );
			}
		}
		#endregion

		#region METODY

		public void DodajWartosc ( WartoscSlownika wartoscSlownika )
		{
			if ( Wartosci == null )
				Wartosci	=	new List < WartoscSlownika > ();

			// The entry gets the ID current at the moment of adding, so entries added before ID is
			// set keep the older value.
			wartoscSlownika.IdSlownika = ID;

			Wartosci.Add ( wartoscSlownika );
		}

		public void ZapiszWartosci ( ObservableCollection < WartoscSlownika > wartosci )
		{
			// A fresh list is built and the items are copied as given, without setting IdSlownika;
			// a null collection throws in the foreach.
			Wartosci	=	new List < WartoscSlownika > ();

			foreach ( var w in wartosci )
				Wartosci.Add ( w );
		}
		#endregion
	}
}
