/*
 * Pairs a source string with a target dictionary value as a serializable object that announces its
 * changes, so bindings see each edit of either side. Both setters raise PropertyChanged only when
 * the value really differs, and the handler field is kept out of serialization.
 */
using System.ComponentModel;
using DorvaTor.ModelSTD.SLOWNIKI;

namespace DorvaTor.Model.COMON
{
	[System.Serializable]
	public class MapowanieSlownika : INotifyPropertyChanged
	{
		private string _wartoscZrodlowa;
		private WartoscSlownika _wartoscDocelowa;

		public MapowanieSlownika()
		{
			// Gives WartoscDocelowa a fresh object, so the target starts non-null while the source
			// string stays null.
			WartoscDocelowa = new WartoscSlownika();
		}

		public MapowanieSlownika(string zrodlo, WartoscSlownika docelowe)
		{
			WartoscZrodlowa = zrodlo;
			WartoscDocelowa = docelowe;
		}

		public string WartoscZrodlowa
		{
			get { return _wartoscZrodlowa; }
		    set
		    {
		        if (value == _wartoscZrodlowa) return;

		        _wartoscZrodlowa = value;
		        OnPropertyChanged(new PropertyChangedEventArgs(nameof(WartoscZrodlowa)));
		    }
		}


		public WartoscSlownika WartoscDocelowa
		{
			get { return _wartoscDocelowa; }
		    set
		    {
		        // Static Equals counts two nulls or the same reference as equal and otherwise
		        // defers to the value's own Equals.
		        if (Equals(WartoscDocelowa, value)) return;

		        _wartoscDocelowa = value;
		        OnPropertyChanged(new PropertyChangedEventArgs(nameof(WartoscDocelowa)));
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
