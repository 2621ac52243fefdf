/*
 * Provides change notification for a main-window view: OnPropertyChanged passes the given
 * arguments to PropertyChanged subscribers, doing nothing when there are none.
 */
using DorvaTor.Model.HISTORIA;

using System;
using System.ComponentModel;

namespace DorvaTor.VIEWMODEL
{

	public class MainWIndowsVIEWModel : INotifyPropertyChanged
	{
		public MainWIndowsVIEWModel( Historia historia )
		{
		}


		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
		{
			PropertyChanged?.Invoke(this, eventArgs);
		}


	}

}
