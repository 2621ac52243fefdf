/*
 * Holds a device's type, id, name and model for binding, raising PropertyChanged with an argument
 * from PropertyChangedEventArgsUrzadzenieNexo only when a setter receives a different value.
 */
using System;
using System.ComponentModel;
using DorvaTor.Model.SubiektNexo.ENUMS;

namespace DorvaTor.Model.SubiektNexo.URZADZENIA
{
	/// <doc>
	/// <summary>Urządzenie podłączone do Nexo, lub zezwolone do połączenia</summary>
	/// </doc>
	[System.Serializable]
	public class UrzadzenieNexo : System.ComponentModel.INotifyPropertyChanged  
	{
		private TypUrzadzeniaNexoEnum typ;
		private int id;
		private string nazwa;
		private string model;
		
		public UrzadzenieNexo()
		{
		}
		
		
		public TypUrzadzeniaNexoEnum Typ
		{	get{ return this.typ; }
			set
			{   if (this.typ == value) return;
				this.typ = value;
				this.OnPropertyChanged(PropertyChangedEventArgsUrzadzenieNexo.Typ);
			}
		}
						/// <doc>
		/// <summary>Identyfikator urządzenia.</summary>
		/// </doc>
		public int Id
		{	get{ return this.id; }
			set
			{   if (this.id == value) return;
				this.id = value;
				this.OnPropertyChanged(PropertyChangedEventArgsUrzadzenieNexo.Id);
			}
		}
						/// <doc>
		/// <summary>Nazwa urządzenia</summary>
		/// </doc>
		public string Nazwa
		{	get{ return this.nazwa; }
			set
			{   if (string.Equals(this.nazwa, value, StringComparison.Ordinal)) return;
				this.nazwa = value;
				this.OnPropertyChanged(PropertyChangedEventArgsUrzadzenieNexo.Nazwa);
			}
		}
						/// <doc>
		/// <summary>Model urządzenia</summary>
		/// </doc>
		public string Model
		{	get{ return this.model; }
			set
			{   if (string.Equals(this.model, value, StringComparison.Ordinal)) return;
				this.model = value;
				this.OnPropertyChanged(PropertyChangedEventArgsUrzadzenieNexo.Model);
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
			// The handler is copied to a local first, so one detached between the null check and
			// the call cannot cause a NullReferenceException.
			PropertyChangedEventHandler eh = PropertyChanged;
			if (eh != null) eh(this, eventArgs);
		}
		#endregion
	}
}
