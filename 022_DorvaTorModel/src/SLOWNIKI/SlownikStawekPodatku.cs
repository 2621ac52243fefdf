/*
 * Represents a Slownik of StawkaPodatku entries that raises a change event when the list is
 * replaced. Rates can be appended one at a time or copied in from another list.
 */
using System.Collections.Generic;

using DorvaTor.ModelSTD.COMMON;

namespace DorvaTor.Model.SLOWNIKI
{
	public class SlownikStawekPodatku : Slownik
	{
		#region POLA

		private List < StawkaPodatku > stawki;

		#endregion

		#region KONSTRUKTORY

		public SlownikStawekPodatku ()
		{
			Stawki	=	new List < StawkaPodatku > ();
		}

		/// <summary>
		/// Stawki stays null here; DodajStawke creates the list on the first add.
		/// </summary>
		public SlownikStawekPodatku ( Slownik slownik )
		{
			ID		=	slownik.ID;

			Audyt	=	( DaneAudytowe ) slownik.Audyt.Clone ();

			Nazwa	=	slownik.Nazwa;
			Opis	=	slownik.Opis;
		}

		#endregion
		#region WLASCIWOCI

		public List < StawkaPodatku > Stawki
		{
			get => stawki;
			set
			{
				if ( Equals ( stawki, value ) )
					return;

				stawki = value;
				OnPropertyChanged ( ArgumentyZdarzen.Stawki );
			}
		}
		#endregion

		#region METODY

		public void DodajStawke ( StawkaPodatku stawka )
		{
			if ( Stawki == null )
				Stawki	=	new List < StawkaPodatku > ();

			Stawki.Add ( stawka );
		}

		public void ZapiszStawki ( List < StawkaPodatku > stawki )
		{
			// A new list is built rather than keeping the caller's one, so later changes to the
			// argument do not reach Stawki; a null argument throws.
			Stawki	=	new List < StawkaPodatku > ();

			foreach ( var s in stawki )
				Stawki.Add ( s );
		}
		#endregion
	}
}
