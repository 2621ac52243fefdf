/*
 * Wraps an export method with a selection flag, so a list can show checkable choices and react to
 * ticking. It has no parameterless constructor and no Serializable attribute, yet its handler
 * field still carries NonSerialized.
 */
using System.ComponentModel;
using DorvaTor.ModelSTD.COMON;

namespace DorvaTor.Model.COMON
{
	public class MetodaEksportuDoWyboru : INotifyPropertyChanged
	{
		public MetodaEksportuDoWyboru(MetodaEksportu metoda)
		{
			Metoda = metoda;
		}

		MetodaEksportu _metoda;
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

		bool _zaznaczone;
		public bool Zaznaczone
		{
			get { return _zaznaczone; }
		    set
		    {
		        // Zaznaczone starts false. Setting the same value again raises nothing, so
		        // handlers see only real toggles.
		        if (_zaznaczone == value) return;

		        _zaznaczone = value;
		        OnPropertyChanged(new PropertyChangedEventArgs(nameof(Zaznaczone)));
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
