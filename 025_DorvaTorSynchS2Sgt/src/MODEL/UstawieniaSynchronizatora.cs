// Type: DorvaTor.Synch.S2Sgt.MODEL.UstawieniaSynchronizatora
using DorvaTor.Synch.S2Sgt.ENUMS;
using System;
using System.ComponentModel;

namespace DorvaTor.Synch.S2Sgt.MODEL;

/// <summary>
/// Serializable synchronizer settings holding the synchronization type, with PropertyChanged raised
/// on every real change.
/// </summary>
[Serializable]
public class UstawieniaSynchronizatora : INotifyPropertyChanged
{
	private TypSynchronizacji _TypSynchronizacji;

	[field: NonSerialized]
	public event PropertyChangedEventHandler PropertyChanged;

	public UstawieniaSynchronizatora()
	{
		// A new settings object starts in the SubiektGtDokumentWstepny mode. The assignment goes
		// through the setter, so it raises the event only if that mode differs from the enum's
		// default value, and no handler is attached yet anyway.
		TypSynchronizacji = TypSynchronizacji.SubiektGtDokumentWstepny;
	}

	public TypSynchronizacji TypSynchronizacji
	{
		get
		{
			return _TypSynchronizacji;
		}
		set
		{
			UstawieniaSynchronizatora ustawieniaSynchronizatora = this;
			if (_TypSynchronizacji != value)
			{
				_TypSynchronizacji = value;
				ustawieniaSynchronizatora.OnPropertyChanged(PropertyChangedArgs.TypSynchronizacji);
			}
		}
	}

	protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
	{
		PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
		propertyChanged?.Invoke(this, eventArgs);
	}
}
