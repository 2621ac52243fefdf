/*
 * Holds an int Ilosc and an enum Sposob and tells listeners when either changes. Each setter
 * compares with the stored value first and returns early on a match, so assigning the same value
 * raises no PropertyChanged. The event's backing field is marked NonSerialized, so serialization
 * skips attached handlers and a deserialized copy starts with none.
 */
namespace DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA
{
    using ENUMS;
    using System;
    using System.Diagnostics.CodeAnalysis;
    [System.Serializable]
    public class PotwierdzenieOdbioruValrovia2021Type : System.ComponentModel.INotifyPropertyChanged
    {
        int ilosc;
        public int Ilosc
        {
            get
            {
                return ilosc;
            }

            set
            {
                if (ilosc == value) return;
                ilosc = value;
                this.RaisePropertyChanged(PropertyChangedArgs.Ilosc);
            }
        }

        SposobPrzekazaniaPotwierdzeniaOdbioruValrovia2021Enum sposob;
        public SposobPrzekazaniaPotwierdzeniaOdbioruValrovia2021Enum Sposob
        {
            get
            {
                return sposob;
            }

            set
            {
                if (sposob == value) return;
                sposob = value;
                this.RaisePropertyChanged(PropertyChangedArgs.Sposob);
            }
        }
		#region INotifyPropertyChanged Members

		[field: NonSerialized()]
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		protected void RaisePropertyChanged(System.ComponentModel.PropertyChangedEventArgs eventArgs)
		{
            // The delegate is read into a local once, so a handler detached between the null check
            // and the call cannot make the invocation a call on null.
            System.ComponentModel.PropertyChangedEventHandler eh = this.PropertyChanged;
            if (eh != null)
            {
				eh(this, eventArgs);
			}
		}

		#endregion
	}
}
