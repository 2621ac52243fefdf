/*
 * Holds the two delivery restrictions for a shipment, one by hour and one by day. Both start as
 * Brak, and each raises PropertyChanged only when its value actually changes.
 */
using System;
using System.ComponentModel;
using DorvaTor.Model.PRZEWOZNIK.DELTA_KURIER.ENUMS;

namespace DorvaTor.Model.PRZEWOZNIK.DELTA_KURIER
{
	[Serializable()]
	public class ZastrzezenieDoreczeniaDelta : INotifyPropertyChanged
	{
		public ZastrzezenieDoreczeniaDelta()
		{
			// Setting Brak explicitly makes it the starting value whichever enum member happens to
			// be the zero default.
			DoGodziny = ZastrzezenieDoreczeniaDoGodzDelta.Brak;
			NaDzien = ZastrzezenieDoreczeniaNaDzienDelta.Brak;
		}

		#region Publiczne Pole

		public ZastrzezenieDoreczeniaDoGodzDelta DoGodziny
		{
			get { return _doGodziny; }
			set
			{
				// The enum values are compared directly, so assigning the current value again
				// raises no event.
				if (_doGodziny == value) return;
				_doGodziny = value;
				OnPropertyChanged(jq.DoGodziny);
			}
		}

		public ZastrzezenieDoreczeniaNaDzienDelta NaDzien
		{
			get { return _naDzien; }
			set
			{
				if (_naDzien == value) return;
				_naDzien = value;
				OnPropertyChanged(jq.NaDzien);
			}
		}
		#endregion Publiczne Pole

		#region Events
		/// <summary>
		/// Subscribers are kept out of serialization, so after deserialization nothing is
		/// subscribed until handlers attach again.
		/// </summary>
		[field: NonSerialized()]
		public event PropertyChangedEventHandler PropertyChanged;
		#endregion Events

		protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
		{
			PropertyChangedEventHandler handler = PropertyChanged;
			if (handler != null)
				handler(this, eventArgs);
		}
		#region Pola prywatne

		private ZastrzezenieDoreczeniaDoGodzDelta _doGodziny;
		private ZastrzezenieDoreczeniaNaDzienDelta _naDzien;

		#endregion Pola prywatne
	}
}
