/*
 * Groups four bool flags with change notification. UzupelnijNaPodstawieUstawien in
 * Valrovia2021KurierType reads all four through the settings object's Uslugi and sets the matching
 * flags on a shipment. Every flag starts false, and a setter raises PropertyChanged only when the
 * flag actually flips.
 */
namespace DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA
{
    using System;

	[System.Serializable]
	public class Valrovia2021KurierUslugiWspolne : System.ComponentModel.INotifyPropertyChanged
	{
		public Valrovia2021KurierUslugiWspolne()
		{
		}

		bool doRakWlasnych;
		public bool DoRakWlasnych
		{ 
			get
			{
				return doRakWlasnych;
			}
			set
			{
				if (doRakWlasnych == value) return;
				doRakWlasnych = value;
				this.RaisePropertyChanged(PropertyChangedArgs.DoRakWlasnych);
			}
		}

		bool kopertaValrovia;
		public bool KopertaValrovia
		{ 
			get
			{
				return kopertaValrovia;
			}
			set
			{
				if (kopertaValrovia == value) return;
				kopertaValrovia = value;
				this.RaisePropertyChanged(PropertyChangedArgs.KopertaValrovia);
			}
		}

		bool ostroznie;
		public bool Ostroznie
		{ 
			get
			{
				return ostroznie;
			}
			set
			{
				if (ostroznie == value) return;
				ostroznie = value;
				this.RaisePropertyChanged(PropertyChangedArgs.Ostroznie);
			}
		}

		bool ponadGabaryt;
		public bool PonadGabaryt
		{ 
			get
			{
				return ponadGabaryt;
			}
			set
			{
				if (ponadGabaryt == value) return;
				ponadGabaryt = value;
				this.RaisePropertyChanged(PropertyChangedArgs.PonadGabaryt);
			}
		}
		#region INotifyPropertyChanged Members

		[field: NonSerialized()]
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		protected void RaisePropertyChanged(System.ComponentModel.PropertyChangedEventArgs eventArgs)
		{
            // The delegate is copied to a local before it is tested, so a concurrent unsubscribe
            // between the check and the call cannot produce an invocation on null.
            System.ComponentModel.PropertyChangedEventHandler eh = this.PropertyChanged;
            if (eh != null)
            {
				eh(this, eventArgs);
			}
		}

		#endregion
	}
}
