/*
 * Pairs a text value with an export method object as a serializable object that announces its
 * changes. Each setter compares before it assigns, so PropertyChanged fires only on a real change.
 */
using System.ComponentModel;
using DorvaTor.ModelSTD.COMON;

namespace DorvaTor.Model.COMON
{
	[System.Serializable]
	public class MapowanieTekstuNaMetode : INotifyPropertyChanged
	{
		private string _wartosc;
		private MetodaEksportu _metoda;

		/// <summary>
		/// Leaves both properties null; unlike MapowanieSlownika, it creates no default target
		/// object.
		/// </summary>
		public MapowanieTekstuNaMetode()
		{
		    
		}

		public MapowanieTekstuNaMetode(string tekst, MetodaEksportu metoda)
		{
			Wartosc = tekst;
			Metoda = metoda;
		}

		public string Wartosc
		{
			get { return _wartosc; }
		    set
		    {
		        if (value == _wartosc) return;

		        _wartosc = value;
		        OnPropertyChanged(new PropertyChangedEventArgs(nameof(Wartosc)));
		    }
		}

		public MetodaEksportu Metoda
		{
			get { return _metoda; }
		    set
		    {
		        if (Equals(Metoda, value)) return;

		        _metoda = value;
		        OnPropertyChanged(new PropertyChangedEventArgs(nameof(Metoda)));
		    }
		}

	    #region INotifyPropertyChanged Members

		/// <summary>
		/// NonSerialized keeps subscribers out of the serialized state. After deserialization the
		/// field is null, which the null-conditional invoke below handles without error.
		/// </summary>
		[System.NonSerialized]
		private PropertyChangedEventHandler m_PropertyChanged;

		public event PropertyChangedEventHandler PropertyChanged
		{
			add { m_PropertyChanged += value; }
			remove { m_PropertyChanged -= value; }
		}

		protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
		{
			m_PropertyChanged?.Invoke(this, eventArgs);
		}

		#endregion
	}
}
