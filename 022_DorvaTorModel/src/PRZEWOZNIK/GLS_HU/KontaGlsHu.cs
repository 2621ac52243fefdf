/*
 * Holds the list of GLS HU accounts, hands it out as a list of the access-account interface, and
 * finds one account by Id. Replacing the list raises PropertyChanged. The constructor starts the
 * list empty through the setter.
 */
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace DorvaTor.Model.PRZEWOZNIK.GLS_HU
{
	[Serializable]
	public class KontaGlsHu : DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.KontaDostepoweBase, DorvaTor.ModelSTD.INTERFEJSY.IKontaDostepowe, INotifyPropertyChanged
	{
		private List<KontoGlsHu> _konta;

		public List<KontoGlsHu> Konta
		{
			get
			{
				return _konta;
			}
			set
			{
				KontaGlsHu kontaGlsHu = this;
				// List does not override Equals, so this is a reference check. Assigning the same
				// list instance does nothing, and adding items to the current list raises no
				// notification.
				if (object.Equals(_konta, value))
				{
					return;
				}
				_konta = value;
				kontaGlsHu.OnPropertyChanged(jq.Konta);
			}
		}

		/// <summary>
		/// Subscribers are left out of serialization, so after deserialization the event is null
		/// until handlers subscribe again.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		public override List<DorvaTor.ModelSTD.INTERFEJSY.IKontoDostepowe> GetDaneKonta()
		{
			// The result is a new list holding the same account references, so adding to or
			// removing from it leaves Konta unchanged. It throws if Konta has been set to null.
			return new List<DorvaTor.ModelSTD.INTERFEJSY.IKontoDostepowe>(Konta);
		}

		public KontoGlsHu GetKonto(string id)
		{
			// Uses ordinal string equality. Returns null when no account matches and the first one
			// when Ids repeat.
			return (
				from x in Konta
				where x.Id == id
				select x).FirstOrDefault<KontoGlsHu>();
		}

		public KontaGlsHu()
		{
			Konta = new List<KontoGlsHu>();
		}

		protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
		{
			// Copying the handler to a local first keeps a handler that unsubscribes between the
			// check and the call from causing a null invocation.
			PropertyChangedEventHandler handler = this.PropertyChanged;
			if (handler != null)
			{
				handler(this, eventArgs);
			}
		}
	}
}
