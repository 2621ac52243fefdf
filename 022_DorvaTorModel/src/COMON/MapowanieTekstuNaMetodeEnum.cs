/*
 * Pairs text with an export method like MapowanieTekstuNaMetode, but the method is an enum value.
 * It therefore serializes by value and is compared with == instead of Equals.
 */
using System.ComponentModel;
using DorvaTor.ModelSTD.COMMON.ENUMS;

namespace DorvaTor.Model.COMON
{
	[System.Serializable]
	public class MapowanieTekstuNaMetodeEnum : INotifyPropertyChanged
	{
		private string _wartosc;
		private MetodaEksportuEnum _metoda;

		/// <summary>
		/// Metoda starts at the enum's zero value and Wartosc starts null.
		/// </summary>
		public MapowanieTekstuNaMetodeEnum()
		{
		    
		}

		public MapowanieTekstuNaMetodeEnum(string tekst, MetodaEksportuEnum metoda)
		{
			Wartosc = tekst;
			// These setters raise events from inside the constructor, but no handler can be
			// attached yet, so nothing is notified.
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

		public MetodaEksportuEnum Metoda
		{
			get { return _metoda; }
		    set
		    {
		        if (_metoda == value) return;

		        _metoda = value;
		        OnPropertyChanged(new PropertyChangedEventArgs(nameof(Metoda)));
		    }
		}

	    #region INotifyPropertyChanged Members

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
