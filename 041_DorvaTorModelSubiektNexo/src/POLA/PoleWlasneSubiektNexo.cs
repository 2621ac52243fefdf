using System;
using System.ComponentModel;
using DorvaTor.Model.SubiektNexo.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;

namespace DorvaTor.Model.SubiektNexo.POLA
{
	/// <doc>
	/// <summary>Pole własne Subiekta Nexo</summary>
	/// </doc>
	[System.Serializable]
	public class PoleWlasneSubiektNexo : System.ComponentModel.INotifyPropertyChanged  
	{
		/// <summary>
		/// Typ here is a one-letter string, unlike the enum in PoleWlasne2Nexo; nothing in this
		/// class checks that it is one of the listed letters.
		/// </summary>
		private TabelaPolWlasnychSubiektNexo nazwaTabeli;
		private string typ;
		private string nazwaKolumny;

		public PoleWlasneSubiektNexo(){
		}

		
		/// <doc>
		/// <summary>Tabela pól</summary>
		/// </doc>
		public TabelaPolWlasnychSubiektNexo NazwaTabeli
		{	get{ return this.nazwaTabeli; }
			set
			{	if (this.nazwaTabeli == value) return;
				this.nazwaTabeli = value;
				// NazwaTabeliOpis has no setter and is derived from NazwaTabeli, so a change of
				// table also raises the event for the description and bindings to it refresh.
				this.OnPropertyChanged(PropertyChangedEventArgsPoleWlasneSubiektNexo.NazwaTabeliOpis);
				this.OnPropertyChanged(PropertyChangedEventArgsPoleWlasneSubiektNexo.NazwaTabeli);
			}
		}
		
		/// <doc>
		/// <summary>Nazwa tabeli</summary>
		/// </doc>
		public string NazwaTabeliOpis
		{	get{ return this.NazwaTabeli.GetOpisAlboWartosc(); }
		}

		/// <doc>
		/// <summary>Typ pola.<br/>
		/// T - Data<br/>
		/// S - Tekst<br/>
		/// I - Liczba całkowita<br/>
		/// B - Wartość logiczna<br/>
		/// D - Liczba rzeczywista<br/>
		/// G - Guid(identyfikator globalnie unikalny)<br/>
		/// </summary>
		/// </doc>
		public string Typ
		{	get{ return this.typ; }
			set
			{   if (string.Equals(this.typ, value, StringComparison.Ordinal)) return;
				this.typ = value;
				this.OnPropertyChanged(PropertyChangedEventArgsPoleWlasneSubiektNexo.Typ);
			}
		}

		/// <doc>
		/// <summary>Nazwa kolumny bez prefiksu.</summary>
		/// </doc>
		public string NazwaKolumny
		{	get{ return this.nazwaKolumny; }
			set
			{   if (string.Equals(this.nazwaKolumny, value, StringComparison.Ordinal)) return;
				this.nazwaKolumny = value;
				this.OnPropertyChanged(PropertyChangedEventArgsPoleWlasneSubiektNexo.NazwaKolumny);
			}
		}
				
		#region INotifyPropertyChanged
		/// <doc>
		/// <summary>Obsługa zdarzenia ustawienia wartości pola</summary>
		/// </doc>
		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <doc>
		/// <summary>Skrócona wersja wywołania zdarzenia ustawienia wartości pola</summary>
		/// </doc>
		protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
		{
			// Copying the handler first means a subscriber detaching between the check and the
			// call cannot cause a null call.
			PropertyChangedEventHandler eh = PropertyChanged;
			if (eh != null) eh(this, eventArgs);
		}
		#endregion
	}
}
