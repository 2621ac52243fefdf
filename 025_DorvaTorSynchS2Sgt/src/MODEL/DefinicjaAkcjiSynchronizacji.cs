// Type: DorvaTor.Synch.S2Sgt.MODEL.DefinicjaAkcjiSynchronizacji
using DorvaTor.Synch.S2Sgt.ENUMS;
using System;
using System.ComponentModel;

namespace DorvaTor.Synch.S2Sgt.MODEL;

/// <summary>
/// Serializable model of one synchronization action, holding its type, identifier string and name.
/// Each setter stores the value and raises PropertyChanged only when it differs from the stored
/// one, with the string properties compared ordinally, so listeners see real changes only. Event
/// args come from the shared PropertyChangedArgs members rather than being built for each change.
/// </summary>
[Serializable]
public class DefinicjaAkcjiSynchronizacji : INotifyPropertyChanged
{
	private TypAkcjiSynchronizacji _Typ;

	private string _Guid;

	private string _Nazwa;

	/// <summary>
	/// The attribute targets the delegate field the compiler creates for the event, so serializing
	/// the object leaves its subscribers behind.
	/// </summary>
	[field: NonSerialized]
	public event PropertyChangedEventHandler PropertyChanged;

	public DefinicjaAkcjiSynchronizacji()
	{
	}

	public TypAkcjiSynchronizacji Typ
	{
		get
		{
			return _Typ;
		}
		set
		{
			DefinicjaAkcjiSynchronizacji definicjaAkcjiSynchronizacji = this;
			if (_Typ != value)
			{
				_Typ = value;
				definicjaAkcjiSynchronizacji.OnPropertyChanged(PropertyChangedArgs.Typ);
			}
		}
	}

	public string Guid
	{
		get
		{
			return _Guid;
		}
		set
		{
			DefinicjaAkcjiSynchronizacji definicjaAkcjiSynchronizacji = this;
			if (!string.Equals(_Guid, value, StringComparison.Ordinal))
			{
				_Guid = value;
				definicjaAkcjiSynchronizacji.OnPropertyChanged(PropertyChangedArgs.Guid);
			}
		}
	}

	public string Nazwa
	{
		get
		{
			return _Nazwa;
		}
		set
		{
			DefinicjaAkcjiSynchronizacji definicjaAkcjiSynchronizacji = this;
			if (!string.Equals(_Nazwa, value, StringComparison.Ordinal))
			{
				_Nazwa = value;
				definicjaAkcjiSynchronizacji.OnPropertyChanged(PropertyChangedArgs.Nazwa);
			}
		}
	}

	protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
	{
		PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
		propertyChanged?.Invoke(this, eventArgs);
	}
}
