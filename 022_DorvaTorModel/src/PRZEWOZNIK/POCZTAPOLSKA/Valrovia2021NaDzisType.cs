/*
 * Extends Valrovia2021Type with its own list of SubValrovia2021NaDzisType, an int Odleglosc and an
 * Obszar. Each of them calls the inherited OnPropertyChanged only when its value changes.
 */
namespace DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA
{
    using ENUMS;
    using System;
    using System.Collections.Generic;

    [Serializable]
    public class Valrovia2021NaDzisType : Valrovia2021Type
    {
        public Valrovia2021NaDzisType()
        {
            // The list starts empty rather than null, so callers can add to it straight away. The
            // setter compares references, so changing the list's contents raises no event.
            SubPrzesylki = new List<SubValrovia2021NaDzisType>();
        }
               
		List<SubValrovia2021NaDzisType> subPrzesylki;
		public List<SubValrovia2021NaDzisType> SubPrzesylki
		{ 
			get
			{
				return subPrzesylki;
			}
			set
			{
				if (Object.Equals(subPrzesylki, value)) return;
				subPrzesylki = value;
				this.OnPropertyChanged(PropertyChangedArgs.SubPrzesylki);
			}
		}

		int odleglosc;
		public int Odleglosc
		{ 
			get
			{
				return odleglosc;
			}
			set
			{
				if (odleglosc == value) return;
				odleglosc = value;
				this.OnPropertyChanged(PropertyChangedArgs.Odleglosc);
			}
		}

		ObszarDoreczeniaNaDzis obszar;
		public ObszarDoreczeniaNaDzis Obszar
		{ 
			get
			{
				return obszar;
			}
			set
			{
				if (obszar == value) return;
				obszar = value;
				this.OnPropertyChanged(PropertyChangedArgs.Obszar);
			}
		}
    }
}
