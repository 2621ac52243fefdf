/*
 * Holds a single Valrovia2021KurierUslugiWspolne in Uslugi and raises PropertyChanged when a
 * different instance is assigned.
 */
namespace DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA
{
    using System;

	[System.Serializable]
	public class Valrovia2021KurierUstawieniaWspolne : System.ComponentModel.INotifyPropertyChanged
	{
		public Valrovia2021KurierUstawieniaWspolne()
		{
			// Creating Uslugi up front lets UzupelnijNaPodstawieUstawien read a fresh settings
			// object without hitting null, with every flag false. A later assignment of null is
			// still accepted by the setter.
			Uslugi = new Valrovia2021KurierUslugiWspolne();
		}

		Valrovia2021KurierUslugiWspolne uslugi;
		public Valrovia2021KurierUslugiWspolne Uslugi
		{ 
			get
			{
				return uslugi;
			}
			set
			{
				if (Object.Equals(uslugi, value)) return;
				uslugi = value;
				this.RaisePropertyChanged(PropertyChangedArgs.Uslugi);
			}
		}
		#region INotifyPropertyChanged Members

		[field: NonSerialized()]
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		protected void RaisePropertyChanged(System.ComponentModel.PropertyChangedEventArgs eventArgs)
		{
            System.ComponentModel.PropertyChangedEventHandler eh = this.PropertyChanged;
            if (eh != null)
            {
				eh(this, eventArgs);
			}
		}

		#endregion
	}
}
