using System;
using System.ComponentModel;
namespace DorvaTor.Model.SubiektNexo.TOWARY.ENUMS
{
	/// <doc>
	/// <summary>Rodzaj asortymentu Subiekta</summary>
	/// </doc>
	[System.Serializable]
	public class RodzajAsortymentuSubiektNexo : System.ComponentModel.INotifyPropertyChanged  
	{
		/// <summary>
		/// Only these fields are serialized. The event is NonSerialized, so a deserialized object
		/// starts with no subscribers.
		/// </summary>
		private int id;
		private string symbol;
		private string nazwa;
		
		public RodzajAsortymentuSubiektNexo()
		{
		}
		
		
		/// <doc>
		/// <summary>Id rekordu w bazie Nexo</summary>
		/// </doc>
		public int Id
		{	get{ return this.id; }
			set
			{   if (this.id == value) return;
				// The setter notifies only when the Id really changes; setting 0 on a new object
				// is silent.
				this.id = value;
				this.OnPropertyChanged(PropertyChangedEventArgsRodzajAsortymentuSubiektNexo.Id);
			}
		}
				
		public string Symbol
		{	get{ return this.symbol; }
			set
			{   if (string.Equals(this.symbol, value, StringComparison.Ordinal)) return;
				this.symbol = value;
				this.OnPropertyChanged(PropertyChangedEventArgsRodzajAsortymentuSubiektNexo.Symbol);
			}
		}
						/// <doc>
		/// <summary>Nazwa rodzaju asortymentu</summary>
		/// </doc>
		public string Nazwa
		{	get{ return this.nazwa; }
			set
			{   if (string.Equals(this.nazwa, value, StringComparison.Ordinal)) return;
				this.nazwa = value;
				this.OnPropertyChanged(PropertyChangedEventArgsRodzajAsortymentuSubiektNexo.Nazwa);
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
