using System;
using System.ComponentModel;

namespace DorvaTor.Model.SubiektNexo.POLA
{
	/// <doc>
	/// <summary>Definicja zapytania dla słownika Słownik użytkownika (qrySlownikNaMagazyn)</summary>
	/// </doc>
	[System.Serializable]
	public class SlownikWlasny : System.ComponentModel.INotifyPropertyChanged  
	{
		/// <summary>
		/// No constructor: the query stays null until assigned. The setter keeps the text exactly
		/// as given, and a change in whitespace or letter case alone counts as a new value and
		/// notifies listeners.
		/// </summary>
		private string zapytanie;
		
		/// <doc>
		/// <summary>Zapytanie do uzyskania słownika użytkownika.<br/>
		/// Jest wykonywany jako "SELECT * FROM ({Zapytanie})"
		/// </summary>
		/// </doc>
		public string Zapytanie
		{	get{ return this.zapytanie; }
			set
			{   if (string.Equals(this.zapytanie, value, StringComparison.Ordinal)) return;
				this.zapytanie = value;
				this.OnPropertyChanged(PropertyChangedEventArgsSlownikWlasny.Zapytanie);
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
			PropertyChangedEventHandler eh = PropertyChanged;
			if (eh != null) eh(this, eventArgs);
		}
		#endregion
	}
}
