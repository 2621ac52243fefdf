/*
 * Wraps one PlacowkaPocztowaType and raises PropertyChanged when a different instance is assigned.
 * GetId and CzyUstawiony both read the wrapped object's id and tolerate a null Placowka.
 */
namespace DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA
{
    using System;

    [System.Serializable]
    public class PunktNadaniaType : System.ComponentModel.INotifyPropertyChanged
    {
        public PunktNadaniaType()
        {
            Placowka = new PlacowkaPocztowaType();
        }

        public PunktNadaniaType(PlacowkaPocztowaType placowka)
        {
            // Passing null leaves the field null, since Object.Equals sees null as equal to the
            // unset field and the setter returns. No event fires here either way, because no
            // handler can be attached yet.
            Placowka = placowka;
        }

        PlacowkaPocztowaType placowka;
        public PlacowkaPocztowaType Placowka
        {
            get
            {
                return placowka;
            }

            set
            {
                if (Object.Equals(placowka, value)) return;
                placowka = value;
                this.RaisePropertyChanged(PropertyChangedArgs.Placowka);
            }
        }

        public int GetId()
        {
            return Placowka?.id ?? 0;
        }

        public bool CzyUstawiony()
        {
            // The lifted comparison null > 0 is false, so a missing Placowka and an id of 0 or
            // below both give false, while an id of 7 gives true.
            return Placowka?.id > 0;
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
