/*
 * Holds two lists of AtrybutSubiektGtBase, Waga and Opis, plus a PosteRestante flag, and reports
 * its file name through GetNazwaPliku to satisfy IUstawienieZapisywalneDoPliku. Setters raise
 * PropertyChanged only on a real change. The constructor gives both lists an empty instance, so
 * readers start with non-null lists.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.MODEL.ATRYBUTY;

namespace DorvaTor.SUBIEKT_GT.DO_POCZTY
{
	[Serializable]
	public class SubiektGtDoZagranicznaPoleconaUstawienia : IUstawienieZapisywalneDoPliku, INotifyPropertyChanged
	{
		public SubiektGtDoZagranicznaPoleconaUstawienia()
		{
			this.Waga = new List<AtrybutSubiektGtBase>();
			this.Opis = new List<AtrybutSubiektGtBase>();
		}

		/// <summary>
		/// object.Equals on a List compares references. Assigning a different list with identical
		/// items still raises the event, while adding or removing items in the current list raises
		/// nothing.
		/// </summary>
		public List<AtrybutSubiektGtBase> Waga
		{
			get
			{
				return this.waga;
			}
			set
			{
				if (object.Equals(this.waga, value))
				{
					return;
				}
				this.waga = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("Waga"));
			}
		}

		public List<AtrybutSubiektGtBase> Opis
		{
			get
			{
				return this.opis;
			}
			set
			{
				if (object.Equals(this.opis, value))
				{
					return;
				}
				this.opis = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("Opis"));
			}
		}

		public bool PosteRestante
		{
			get
			{
				return this.posteRestante;
			}
			set
			{
				if (this.posteRestante == value)
				{
					return;
				}
				this.posteRestante = value;
				this.OnPropertyChanged(new PropertyChangedEventArgs("PosteRestante"));
			}
		}

		/// <summary>
		/// Returns the static field, whose value is shared by every instance.
		/// </summary>
		public string GetNazwaPliku()
		{
			return SubiektGtDoZagranicznaPoleconaUstawienia.NAZWA_PLIKU;
		}

		public static string NAZWA_PLIKU = "subiekt_gt_poczta_polecona_zagraniczna.xml";

		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
		{
			PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
			if (propertyChanged == null)
			{
				return;
			}
			propertyChanged(this, eventArgs);
		}

		private List<AtrybutSubiektGtBase> waga;

		private List<AtrybutSubiektGtBase> opis;

		private bool posteRestante;
	}
}
