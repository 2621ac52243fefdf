using System.Collections.Generic;
using System.ComponentModel;
using DorvaTor.Model.SubiektNexo.POLA;

namespace DorvaTor.Model.SubiektNexo.USTAWIENIA
{
	/// <doc>
	/// <summary>Ustawienia sterowania słownikami na magazynie</summary>
	/// </doc>
	[System.Serializable]
	public class UstawieniaSterowaniaSlownikiem : System.ComponentModel.INotifyPropertyChanged  
	{
		private List<PoleWlasneSubiektNexo> pola;
		private SlownikWlasny slownik;
		private List<SlownikNaMetode> mapowania;
				
		/// <summary>
		/// The constructor fills all three members, so a settings object built this way never hands
		/// out a null list or a null query holder.
		/// </summary>
		public UstawieniaSterowaniaSlownikiem()
		{
			this.Pola = new List<PoleWlasneSubiektNexo>();
			this.Mapowania = new List<SlownikNaMetode>();
			this.Slownik = new SlownikWlasny();
		}
		
		
				/// <doc>
		/// <summary>Wyszukiwania pól Subiekta używane do mapowania</summary>
		/// </doc>
		public List<PoleWlasneSubiektNexo> Pola
		{	get{ return this.pola; }
			set
			{   if (object.Equals(this.pola, value)) return;
				this.pola = value;
				this.OnPropertyChanged(PropertyChangedEventArgsUstawieniaSterowaniaSlownikiem.Pola);
			}
		}
						/// <doc>
		/// <summary>Zapytanie do listy własnej</summary>
		/// </doc>
		public SlownikWlasny Slownik
		{	get{ return this.slownik; }
			set
			{   if (object.Equals(this.slownik, value)) return;
				this.slownik = value;
				this.OnPropertyChanged(PropertyChangedEventArgsUstawieniaSterowaniaSlownikiem.Slownik);
			}
		}
						/// <doc>
		/// <summary>Mapowanie słownika na magazynie na metody wykonujące operację</summary>
		/// </doc>
		public List<SlownikNaMetode> Mapowania
		{	get{ return this.mapowania; }
			set
			{   if (object.Equals(this.mapowania, value)) return;
				this.mapowania = value;
				this.OnPropertyChanged(PropertyChangedEventArgsUstawieniaSterowaniaSlownikiem.Mapowania);
			}
		}
				
		#region INotifyPropertyChanged
		/// <doc>
		/// <summary>Obsługa zdarzenia ustawienia wartości pola</summary>
		/// </doc>
		[field: System.NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <doc>
		/// <summary>Skrócona wersja wywołania zdarzenia ustawienia wartości pola</summary>
		/// </doc>
		protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
		{
			// Copying the handler first keeps the null check and the call on the same delegate if
			// a subscriber detaches in between.
			PropertyChangedEventHandler eh = PropertyChanged;
			if (eh != null) eh(this, eventArgs);
		}
		#endregion
	}
}
