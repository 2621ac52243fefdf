// Type: DorvaTor.Synch.S2Sgt.MODEL.MapowaniePlatnosciNaPozycjeKredytu
using DorvaTor.SELLO.MODEL;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using System;
using System.ComponentModel;

namespace DorvaTor.Synch.S2Sgt.MODEL;

/// <summary>
/// Serializable pair linking a Sello payment intermediary to a Subiekt GT dictionary record,
/// raising PropertyChanged when either side is replaced by a different value. The parameterized
/// constructor routes both arguments through the setters.
/// </summary>
[Serializable]
public class MapowaniePlatnosciNaPozycjeKredytu : INotifyPropertyChanged
{
	private PosrednikPlatnosciSello _Posrednik;

	private RekordSlownikaSubiektGT _Pozycja;

	[field: NonSerialized]
	public event PropertyChangedEventHandler PropertyChanged;

	public MapowaniePlatnosciNaPozycjeKredytu()
	{
	}

	public MapowaniePlatnosciNaPozycjeKredytu(PosrednikPlatnosciSello posrednik, RekordSlownikaSubiektGT pozycja)
	{
		Posrednik = posrednik;
		Pozycja = pozycja;
	}

	public PosrednikPlatnosciSello Posrednik
	{
		get
		{
			return _Posrednik;
		}
		set
		{
			MapowaniePlatnosciNaPozycjeKredytu mapowaniePlatnosciNaPozycjeKredytu = this;
			if (_Posrednik != value)
			{
				_Posrednik = value;
				mapowaniePlatnosciNaPozycjeKredytu.OnPropertyChanged(PropertyChangedArgs.Posrednik);
			}
		}
	}

	public RekordSlownikaSubiektGT Pozycja
	{
		get
		{
			return _Pozycja;
		}
		set
		{
			MapowaniePlatnosciNaPozycjeKredytu mapowaniePlatnosciNaPozycjeKredytu = this;
			// object.Equals treats two nulls as equal and then defers to the record's Equals. A
			// different instance that the record type considers equal therefore leaves the field
			// and its listeners untouched.
			if (!object.Equals(_Pozycja, value))
			{
				_Pozycja = value;
				mapowaniePlatnosciNaPozycjeKredytu.OnPropertyChanged(PropertyChangedArgs.Pozycja);
			}
		}
	}

	protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
	{
		PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
		propertyChanged?.Invoke(this, eventArgs);
	}
}
