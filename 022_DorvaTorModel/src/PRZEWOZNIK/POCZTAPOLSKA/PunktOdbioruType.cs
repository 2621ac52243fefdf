/*
 * Wraps one PlacowkaPocztowaType in the same way as PunktNadaniaType. It adds GetDanePunktu, which
 * returns the wrapped object's GetDanePlacowki text only once CzyUstawiony holds.
 */
namespace DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA
{
    using System;

    [System.Serializable]
    public class PunktOdbioruType : System.ComponentModel.INotifyPropertyChanged
    {
        public PunktOdbioruType()
        {
            Placowka = new PlacowkaPocztowaType();
        }

        public PunktOdbioruType(PlacowkaPocztowaType placowka)
        {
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
            return Placowka?.id > 0;
        }

        public string GetDanePunktu()
        {
            // An unset point, meaning no Placowka or an id not above zero, yields an empty string
            // even though the parameterless constructor has put a default Placowka in place.
            if (!CzyUstawiony())
            {
                return string.Empty;
            }

            // The ?? keeps the result non-null when GetDanePlacowki itself returns null.
            return Placowka?.GetDanePlacowki() ?? string.Empty;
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
