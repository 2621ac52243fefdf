/*
 * Keeps the list of Polkurier access accounts and answers queries over it. It returns all accounts
 * or only those whose Id is in a given list, picks the default account, and moves the default flag
 * to one Id. It also gathers the carriers of all accounts and reduces them to one KodNazwa entry
 * per carrier code. Replacing the whole list raises PropertyChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.INTERFEJSY;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.POLKURIER
{
	[Serializable]
	public class KontaPolkurier : IKontaDostepowe, INotifyPropertyChanged
	{
		public KontaPolkurier()
		{
			this.Konta = new List<KontoPolkurier>();
		}

		private List<KontoPolkurier> _konta;
		public List<KontoPolkurier> Konta
		{
			get { return this._konta; }
			set
			{
				// List<T> does not override Equals, so this is a reference check: assigning the
				// same list instance raises no notification.
				if (Equals(this._konta, value)) return;
				this._konta = value;
				OnPropertyChanged();
			}
		}

		public List<IKontoDostepowe> GetDaneKonta()
		{
			// The accounts are copied into a new list, so adding or removing items in the result
			// leaves Konta unchanged.
			return new List<IKontoDostepowe>(this.Konta);
		}

		public List<IKontoDostepowe> GetDaneKonta(List<string> guidPrzypisanych)
		{
			// A null or empty Id list returns an empty list, not all accounts.
			if (guidPrzypisanych == null || !guidPrzypisanych.Any()) return new List<IKontoDostepowe>();
			return this.Konta.Where(k => guidPrzypisanych.Contains(k.Id)).ToList<IKontoDostepowe>();
		}

		public IKontoDostepowe GetDomyslneKonto()
		{
			// With several accounts this returns the first one flagged CzyDomyslne, or null if
			// none is flagged. A single account is returned whether it is flagged or not.
			if (this.Count() > 1) return this.Konta.Where(k => k.CzyDomyslne).FirstOrDefault();
			if (this.Count() == 1) return this.Konta[0];
			return null;
		}

		public int Count()
		{
			return this.Konta?.Count ?? 0;
		}

		public void SetDomyslne(string guid)
		{
			foreach (KontoPolkurier kontoPolkurier in this.Konta)
			{
				// Every account is rewritten, so the previous default is cleared. An Id that
				// matches nothing leaves no account flagged.
				kontoPolkurier.CzyDomyslne = kontoPolkurier.Id == guid;
			}
		}

		public KontoPolkurier GetKonto(string id)
		{
			return this.Konta.FirstOrDefault(k => k.Id == id);
		}

		public List<PrzewoznikPolKurier> GetPrzewoznicyZeWszystkichKont()
		{
			List<PrzewoznikPolKurier> przewoznicy = new List<PrzewoznikPolKurier>();
			foreach (KontoPolkurier kontoPolkurier in this.Konta)
			{
				// Accounts whose carrier list is null or empty are skipped. Carriers shared by
				// several accounts appear once per account.
				if (kontoPolkurier.DostepniPrzewoznicy?.Any() == true) przewoznicy.AddRange(kontoPolkurier.DostepniPrzewoznicy);
			}
			return przewoznicy;
		}

		public List<KodNazwa> GetUnikalneKodNazwaPrzewoznikow()
		{
			List<PrzewoznikPolKurier> przewoznicy = this.GetPrzewoznicyZeWszystkichKont();
			if (przewoznicy == null) return new List<KodNazwa>();
			List<KodNazwa> antyDuplikat = new List<KodNazwa>();
			foreach (PrzewoznikPolKurier przewoznik in przewoznicy)
			{
				// Only the first carrier with a given Kod is kept. Carriers with codes X, X and Y
				// give two entries, X from the first carrier and Y.
				if (antyDuplikat.FirstOrDefault(x => x.Kod == przewoznik.Kod) == null) antyDuplikat.Add(przewoznik.NaKodNazwa());
			}
			return antyDuplikat;
		}

		/// <summary>
		/// The event's backing field is not serialized, so subscribers are not saved with the
		/// object.
		/// </summary>
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
		{
			var handler = this.PropertyChanged;
			handler?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

		protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
		{
			var handler = this.PropertyChanged;
			handler?.Invoke(this, eventArgs);
		}
	}
}
