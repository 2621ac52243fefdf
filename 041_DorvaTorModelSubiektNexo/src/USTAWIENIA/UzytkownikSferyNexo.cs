using System;
using System.ComponentModel;

namespace DorvaTor.Model.SubiektNexo.USTAWIENIA
{
	/// <doc>
	/// <summary>Użytkownik Sfery Nexo</summary>
	/// </doc>
	[System.Serializable]
	public class UzytkownikSferyNexo : System.ComponentModel.INotifyPropertyChanged
	{
		/// <summary>
		/// Both fields stay null until set. The password is held as plain text exactly as assigned.
		/// </summary>
		private string login;
		private string haslo;
		
		public UzytkownikSferyNexo()
		{
		}		
		
		public string Login
		{	get{ return this.login; }
			set
			{   if (string.Equals(this.login, value, StringComparison.Ordinal)) return;
				this.login = value;
				this.OnPropertyChanged(PropertyChangedEventArgsUzytkownikSferyNexo.Login);
			}
		}
						/// <doc>
		/// <summary>Hasło użytkownika sfery Nexo, bez szyfrowania</summary>
		/// </doc>
		public string Haslo
		{	get{ return this.haslo; }
			set
			{   if (string.Equals(this.haslo, value, StringComparison.Ordinal)) return;
				this.haslo = value;
				this.OnPropertyChanged(PropertyChangedEventArgsUzytkownikSferyNexo.Haslo);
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
