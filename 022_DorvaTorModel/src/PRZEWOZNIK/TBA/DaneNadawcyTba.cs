/*
 * Sender data for the carrier: client number, company name, first and last name, email, phone and
 * signature, each as a string with change notification. Setters compare ordinally and skip equal
 * values. Clone builds an independent instance by copying each property through its setter.
 */
using System;
using System.ComponentModel;

namespace DorvaTor.Model.PRZEWOZNIK.TBA
{
	[Serializable()]
	public class DaneNadawcyTba : INotifyPropertyChanged
	{
		#region Publiczne Pole
		public string NumerKlienta
		{
			get { return _numerKlienta; }
			set
			{
				// The comparison is ordinal and case-sensitive, and null and "" count as
				// different, so replacing null with "" raises PropertyChanged.
				if (string.Equals(_numerKlienta, value, StringComparison.Ordinal)) return;
				_numerKlienta = value;
				OnPropertyChanged(jq.NumerKlienta);
			}
		}

		public string NazwaFirmy
		{
			get { return _nazwaFirmy; }
			set
			{
				if (string.Equals(_nazwaFirmy, value, StringComparison.Ordinal)) return;
				_nazwaFirmy = value;
				OnPropertyChanged(jq.NazwaFirmy);
			}
		}


		public string Imie
		{
			get { return _imie; }
			set
			{
				if (string.Equals(_imie, value, StringComparison.Ordinal)) return;
				_imie = value;
				OnPropertyChanged(jq.Imie);
			}
		}

		public string Nazwisko
		{
			get { return _nazwisko; }
			set
			{
				if (string.Equals(_nazwisko, value, StringComparison.Ordinal)) return;
				_nazwisko = value;
				OnPropertyChanged(jq.Nazwisko);
			}
		}

		public string Email
		{
			get { return _email; }
			set
			{
				if (string.Equals(_email, value, StringComparison.Ordinal)) return;
				_email = value;
				OnPropertyChanged(jq.Email);
			}
		}

		public string Telefon
		{
			get { return _telefon; }
			set
			{
				if (string.Equals(_telefon, value, StringComparison.Ordinal)) return;
				_telefon = value;
				OnPropertyChanged(jq.Telefon);
			}
		}

		public string PodpisNadawcy
		{
			get { return _podpisNadawcy; }
			set
			{
				if (string.Equals(_podpisNadawcy, value, StringComparison.Ordinal)) return;
				_podpisNadawcy = value;
				OnPropertyChanged(jq.PodpisNadawcy);
			}
		}

		#endregion Publiczne Pole

		#region Konstruktory

		/// <summary>
		/// The copy is made through the public setters on a fresh instance that has no subscribers,
		/// so no events reach any listener. Strings are immutable, so sharing the references gives
		/// the same result as copying the text. All seven properties are copied, and any property
		/// added later must be added here too, or clones will lack it.
		/// </summary>
		public DaneNadawcyTba Clone()
		{
			DaneNadawcyTba nadawca = new DaneNadawcyTba();

			nadawca.Email = Email;
			nadawca.Imie = Imie;
			nadawca.NazwaFirmy = NazwaFirmy;
			nadawca.Nazwisko = Nazwisko;
			nadawca.NumerKlienta = NumerKlienta;
			nadawca.PodpisNadawcy = PodpisNadawcy;
			nadawca.Telefon = Telefon;

			return nadawca;
		}

		#endregion Konstruktory

		#region Events
		/// <summary>
		/// Only the event's backing field is excluded from serialization; the seven string fields
		/// are serialized.
		/// </summary>
		[field: NonSerialized()]
		public event PropertyChangedEventHandler PropertyChanged;
		#endregion Events
		protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
		{
			// The local copy stops an unsubscribe that happens after the null check from causing a
			// null call.
			PropertyChangedEventHandler handler = PropertyChanged;
			if (handler != null)
				handler(this, eventArgs);
		}


		#region Pola prywatne
		private string _numerKlienta;
		private string _nazwaFirmy;
		private string _imie;
		private string _nazwisko;
		private string _email;
		private string _telefon;
		private string _podpisNadawcy;


		#endregion Pola prywatne

	}
}
