/*
 * Represents one contact person linked to a contractor through IdKontrahenta, as a bindable object
 * whose setters store a value and raise PropertyChanged only when it differs. Clone returns the
 * result of Serializacja.KlonujSerializujac for this type, and the event accessors update the
 * subscriber list with a compare-and-swap loop so concurrent subscriptions are not lost.
 */
using DorvaTor.ModelSTD.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.COMMON;
using System;
using System.ComponentModel;
using System.Collections.Generic;
using DorvaTor.Model.COMON;

namespace DorvaTor.Model.ZLECENIA.MODEL
{
	/// <summary>
	/// With no constructor, a new instance has ID and IdKontrahenta 0, null strings and a null
	/// Audyt, unlike Kontrahent, so Audyt stays null until assigned.
	/// </summary>
	[global::System.Serializable]
public class OsobaKontaktowa : IAudytowalny, ICloneable, INotifyPropertyChanged
	{
		private int __Backing__ID;
		private DaneAudytowe __Backing__Audyt;
		private int __Backing__IdKontrahenta;
		private string __Backing__Imie;
		private string __Backing__Nazwisko;
		private string __Backing__Telefon;
		private string __Backing__Email;
		private string __Backing__Uwagi;
		/// <summary>
		/// NonSerialized keeps subscribers out of serialized state, so a serialized copy starts
		/// with no PropertyChanged handlers.
		/// </summary>
		[NonSerialized]
		private PropertyChangedEventHandler __Backing__PropertyChanged;

		public int ID
		{
			get
			{
				return this.__Backing__ID;
			}
			set
			{
				if (this.__Backing__ID != value)
				{
					this.__Backing__ID = value;
					RaisePropertyChanged(jq.ID);
				}
			}
		}
		public DaneAudytowe Audyt
		{
			get
			{
				return this.__Backing__Audyt;
			}
			set
			{
				if (!object.Equals(this.__Backing__Audyt, value))
				{
					this.__Backing__Audyt = value;
					RaisePropertyChanged(jq.Audyt);
				}
			}
		}
		public int IdKontrahenta
		{
			get
			{
				return this.__Backing__IdKontrahenta;
			}
			set
			{
				// Only a changed value notifies, so stamping the same contractor ID again raises
				// nothing.
				if (this.__Backing__IdKontrahenta != value)
				{
					this.__Backing__IdKontrahenta = value;
					RaisePropertyChanged(jq.IdKontrahenta);
				}
			}
		}
		public string Imie
		{
			get
			{
				return this.__Backing__Imie;
			}
			set
			{
				// Ordinal comparison that treats null and an empty string as different values.
				if (!string.Equals(this.__Backing__Imie, value))
				{
					this.__Backing__Imie = value;
					RaisePropertyChanged(jq.Imie);
				}
			}
		}
		public string Nazwisko
		{
			get
			{
				return this.__Backing__Nazwisko;
			}
			set
			{
				if (!string.Equals(this.__Backing__Nazwisko, value))
				{
					this.__Backing__Nazwisko = value;
					RaisePropertyChanged(jq.Nazwisko);
				}
			}
		}
		public string Telefon
		{
			get
			{
				return this.__Backing__Telefon;
			}
			set
			{
				if (!string.Equals(this.__Backing__Telefon, value))
				{
					this.__Backing__Telefon = value;
					RaisePropertyChanged(jq.Telefon);
				}
			}
		}
		public string Email
		{
			get
			{
				return this.__Backing__Email;
			}
			set
			{
				if (!string.Equals(this.__Backing__Email, value))
				{
					this.__Backing__Email = value;
					RaisePropertyChanged(jq.Email);
				}
			}
		}
		public string Uwagi
		{
			get
			{
				return this.__Backing__Uwagi;
			}
			set
			{
				if (!string.Equals(this.__Backing__Uwagi, value))
				{
					this.__Backing__Uwagi = value;
					RaisePropertyChanged(jq.Uwagi);
				}
			}
		}

		public object Clone()
		{
			return Serializacja.KlonujSerializujac<OsobaKontaktowa>(this);
		}

		/// <summary>
		/// Each accessor retries until CompareExchange confirms the field still held the snapshot
		/// the new delegate was built from.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged {
		add {
			var oldHandler = this.__Backing__PropertyChanged;
			PropertyChangedEventHandler expectedHandler;
			do
			{
				expectedHandler = oldHandler;
				var newHandler = (PropertyChangedEventHandler)System.Delegate.Combine(expectedHandler, value);
				oldHandler = System.Threading.Interlocked.CompareExchange(ref this.__Backing__PropertyChanged, newHandler, expectedHandler);
			} while((object)oldHandler != (object)expectedHandler);
		}
		remove {
			var oldHandler = this.__Backing__PropertyChanged;
			PropertyChangedEventHandler expectedHandler;
			do
			{
				expectedHandler = oldHandler;
				var newHandler = (PropertyChangedEventHandler)System.Delegate.Remove(expectedHandler, value);
				oldHandler = System.Threading.Interlocked.CompareExchange(ref this.__Backing__PropertyChanged, newHandler, expectedHandler);
			} while((object)oldHandler != (object)expectedHandler);
		}
	}
		/// <summary>
		/// Invokes a local copy of the subscriber list so an unsubscribe on another thread cannot
		/// null it between the check and the call.
		/// </summary>
		protected void RaisePropertyChanged(PropertyChangedEventArgs eventArgs)
		{
			var handler = this.__Backing__PropertyChanged;
			if (handler != null)
				handler(this, eventArgs);
		}
	}
}
