// Type: DorvaTor.Synch.S2Sgt.MODEL.MapowanieDokumentuKoncowegoTekst
using DorvaTor.SELLO.ENUMS;
using System;
using System.ComponentModel;

namespace DorvaTor.Synch.S2Sgt.MODEL;

/// <summary>
/// Serializable mapping that pairs a Sello final document type and a flag about NIP with a text
/// value, notifying listeners through PropertyChanged whenever a setter receives a different value.
/// The three-argument constructor assigns through the setters, so it applies the same comparison
/// rules as later edits. No handler can be attached yet at that point, so no event reaches anyone.
/// </summary>
[Serializable]
public class MapowanieDokumentuKoncowegoTekst : INotifyPropertyChanged
{
	private TypDokumentuKoncowegoSello _TypSello;

	private bool _CzyJestNIP;

	private string _Tekst;

	[field: NonSerialized]
	public event PropertyChangedEventHandler PropertyChanged;

	public MapowanieDokumentuKoncowegoTekst()
	{
	}

	public MapowanieDokumentuKoncowegoTekst(TypDokumentuKoncowegoSello typ, bool czyJestNIP, string tekst)
	{
		TypSello = typ;
		CzyJestNIP = czyJestNIP;
		Tekst = tekst;
	}

	public TypDokumentuKoncowegoSello TypSello
	{
		get
		{
			return _TypSello;
		}
		set
		{
			MapowanieDokumentuKoncowegoTekst mapowanieDokumentuKoncowegoTekst = this;
			if (_TypSello != value)
			{
				_TypSello = value;
				mapowanieDokumentuKoncowegoTekst.OnPropertyChanged(PropertyChangedArgs.TypSello);
			}
		}
	}

	public bool CzyJestNIP
	{
		get
		{
			return _CzyJestNIP;
		}
		set
		{
			MapowanieDokumentuKoncowegoTekst mapowanieDokumentuKoncowegoTekst = this;
			if (_CzyJestNIP != value)
			{
				_CzyJestNIP = value;
				mapowanieDokumentuKoncowegoTekst.OnPropertyChanged(PropertyChangedArgs.CzyJestNIP);
			}
		}
	}

	public string Tekst
	{
		get
		{
			return _Tekst;
		}
		set
		{
			MapowanieDokumentuKoncowegoTekst mapowanieDokumentuKoncowegoTekst = this;
			// Ordinal comparison: changing only letter case, e.g. "FV" to "fv", counts as a change
			// and raises the event, while null to null does not.
			if (!string.Equals(_Tekst, value, StringComparison.Ordinal))
			{
				_Tekst = value;
				mapowanieDokumentuKoncowegoTekst.OnPropertyChanged(PropertyChangedArgs.Tekst);
			}
		}
	}

	protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
	{
		PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
		propertyChanged?.Invoke(this, eventArgs);
	}
}
