/*
 * A serializable set of shipment service options that notifies listeners of changes: cash on
 * delivery, insurance amount, content description, return of documents or a waybill copy, delivery
 * restrictions, delivery to a private address or a retail chain, and email confirmations. Each
 * setter compares the new value with the stored one and returns early, so PropertyChanged fires
 * only on a real change. The constructor fills both nested objects. The event is excluded from
 * serialization, so a deserialized instance starts with no subscribers.
 */
using System;
using System.ComponentModel;

namespace DorvaTor.Model.PRZEWOZNIK.DELTA_KURIER
{
	[Serializable()]
	public class UslugiDelta : INotifyPropertyChanged
	{
		public UslugiDelta()
		{
			// Both nested objects exist from construction, so callers can read Pobranie and
			// Zastrzezenie without a null check unless a setter later assigns null.
			Zastrzezenie = new ZastrzezenieDoreczeniaDelta();
			Pobranie = new PobranieDelta();
		}

		#region Publiczne Pole

		public PobranieDelta Pobranie
		{
			get { return _pobranie; }
			set
			{
				// The static object.Equals treats two nulls as equal and otherwise defers to the
				// stored value's Equals. Assigning the same instance again raises nothing, and
				// edits made inside the nested object never raise this class's event.
				if (Equals(_pobranie, value)) return;
				_pobranie = value;
				OnPropertyChanged(jq.Pobranie);
			}
		}

		public decimal KwotaUbezpieczenia
		{
			get { return _kwotaUbezpieczenia; }
			set
			{
				// Decimal equality ignores scale, so changing 1.0m to 1.00m counts as no change
				// and raises no event.
				if (decimal.Equals(_kwotaUbezpieczenia, value)) return;
				_kwotaUbezpieczenia = value;
				OnPropertyChanged(jq.KwotaUbezpieczenia);
			}
		}

		public string OpisZawartosci
		{
			get { return _opisZawartosci; }
			set
			{
				// The ordinal comparison is case-sensitive and tells null from an empty string, so
				// setting "" over null raises the event while "abc" over "abc" does not.
				if (string.Equals(_opisZawartosci, value, StringComparison.Ordinal)) return;
				_opisZawartosci = value;
				OnPropertyChanged(jq.OpisZawartosci);
			}
		}

		public bool ZwrotDokumentow
		{
			get { return _zwrotDokumentow; }
			set
			{
				if (_zwrotDokumentow == value) return;
				_zwrotDokumentow = value;
				OnPropertyChanged(jq.ZwrotDokumentow);
			}
		}

		public bool ZwrotKopiiListu
		{
			get { return _zwrotKopiiListu; }
			set
			{
				if (_zwrotKopiiListu == value) return;
				_zwrotKopiiListu = value;
				OnPropertyChanged(jq.ZwrotKopiiListu);
			}
		}

		public ZastrzezenieDoreczeniaDelta Zastrzezenie
		{
			get { return _zastrzezenie; }
			set
			{
				if (Equals(_zastrzezenie, value)) return;
				_zastrzezenie = value;
				OnPropertyChanged(jq.Zastrzezenie);
			}
		}

		public bool DoreczenieNaAdresPrywatny
		{
			get { return _doreczenieNaAdresPrywatny; }
			set
			{
				if (_doreczenieNaAdresPrywatny == value) return;
				_doreczenieNaAdresPrywatny = value;
				OnPropertyChanged(jq.DoreczenieNaAdresPrywatny);
			}
		}

		public bool DoreczenieDoSieciHandlowej
		{
			get { return _doreczenieDoSieciHandlowej; }
			set
			{
				if (_doreczenieDoSieciHandlowej == value) return;
				_doreczenieDoSieciHandlowej = value;
				OnPropertyChanged(jq.DoreczenieDoSieciHandlowej);
			}
		}

		public bool PotwierdzenieDorNaEmail
		{
			get { return _potwierdzenieDorNaEmail; }
			set
			{
				if (_potwierdzenieDorNaEmail == value) return;
				_potwierdzenieDorNaEmail = value;
				OnPropertyChanged(jq.PotwierdzenieDorNaEmail);
			}
		}

		public bool PotwierdzenieNadaniaEmail
		{
			get { return _potwierdzenieNadaniaEmail; }
			set
			{
				if (_potwierdzenieNadaniaEmail == value) return;
				_potwierdzenieNadaniaEmail = value;
				OnPropertyChanged(jq.PotwierdzenieNadaniaEmail);
			}
		}

		#endregion Publiczne Pole

		#region Events

		/// <summary>
		/// The attribute targets the event's compiler-generated delegate field, which keeps
		/// subscribers out of the serialized data.
		/// </summary>
		[field: NonSerialized()]
		public event PropertyChangedEventHandler PropertyChanged;
		#endregion Events
		protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
		{
			// Copying the delegate to a local first means a subscriber that unsubscribes between
			// the null check and the call cannot cause a NullReferenceException.
			PropertyChangedEventHandler handler = PropertyChanged;
			if (handler != null)
				handler(this, eventArgs);
		}


		#region Pola prywatne

		private PobranieDelta _pobranie;
		private decimal _kwotaUbezpieczenia;
		private string _opisZawartosci;
		private bool _zwrotDokumentow;
		private bool _zwrotKopiiListu;
		private ZastrzezenieDoreczeniaDelta _zastrzezenie;
		private bool _doreczenieNaAdresPrywatny;
		private bool _doreczenieDoSieciHandlowej;
		private bool _potwierdzenieDorNaEmail;
		private bool _potwierdzenieNadaniaEmail;

		#endregion Pola prywatne
	}
}
