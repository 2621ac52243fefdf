/*
 * Represents a dictionary of WartoscSlownikaPaczek entries. The parameterless constructor starts
 * the audit data from the logged-in user's id. The copy constructor takes ID, name, description
 * and a cloned audit from any Slownik. Both constructors start with an empty value list.
 */
using System;
using System.Collections.Generic;

using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.INTERFEJSY;

namespace DorvaTor.Model.SLOWNIKI
{
	[Serializable]
	public class SlownikPaczek : Slownik, ICloneable, IAudytowalny
	{
		#region POLA

		private List<WartoscSlownikaPaczek> wartosci;

		#endregion

		#region KONSTRUKTORY

		public SlownikPaczek ()
		{
			Audyt	=	new DaneAudytowe ( COMON.AdminPrefs.Instance.GetIdZalogowanego () );

			Wartosci	=	new List < WartoscSlownikaPaczek > ();
		}

		public SlownikPaczek ( Slownik slownik )
		{
			ID		=	slownik.ID;

			Nazwa	=	slownik.Nazwa;
			Opis	=	slownik.Opis;

			Audyt	=	( DaneAudytowe ) slownik.Audyt.Clone ();

			Wartosci	=	new List < WartoscSlownikaPaczek > ();
		}

		#endregion

		#region WLASCIWOCI

		public List < WartoscSlownikaPaczek > Wartosci
		{
			get => wartosci;
			set
			{
				// Equals on two lists compares references, so assigning the same list raises no
				// event, and changing the list in place is never reported.
				if ( Equals ( wartosci, value ) )
					return;

				wartosci = value;
				OnPropertyChanged ( ArgumentyZdarzen.Wartosci );
			}
		}
		#endregion
	}
}
