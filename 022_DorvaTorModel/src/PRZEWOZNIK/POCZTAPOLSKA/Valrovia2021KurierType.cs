/*
 * Extends Valrovia2021Type with PunktNadania, PunktOdbioru, a list of SubValrovia2021KurierType,
 * and envelope, delivery-hour and delivery-day options. The base constructor runs first and
 * creates its nested objects. This constructor then adds an empty PunktOdbioru and an empty list,
 * while PunktNadania stays null until assigned. UzupelnijNaPodstawieUstawien copies four flags
 * from a Valrovia2021KurierUstawieniaWspolne onto this object, three of them onto inherited
 * properties.
 */
namespace DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA
{
    using ENUMS;
    using System;
    using System.Collections.Generic;

    [Serializable]
    public class Valrovia2021KurierType : Valrovia2021Type
    {
        public Valrovia2021KurierType()
        {
            PunktOdbioru = new PunktOdbioruType();
            SubPrzesylki = new List<SubValrovia2021KurierType>();
        }

		PunktNadaniaType punktNadania;
		public PunktNadaniaType PunktNadania
		{ 
			get
			{
				return punktNadania;
			}
			set
			{
				if (Object.Equals(punktNadania, value)) return;
				punktNadania = value;
				this.OnPropertyChanged(PropertyChangedArgs.PunktNadania);
			}
		}

		PunktOdbioruType punktOdbioru;
		public PunktOdbioruType PunktOdbioru
		{ 
			get
			{
				return punktOdbioru;
			}
			set
			{
				if (Object.Equals(punktOdbioru, value)) return;
				punktOdbioru = value;
				this.OnPropertyChanged(PropertyChangedArgs.PunktOdbioru);
			}
		}

		System.Collections.Generic.List<SubValrovia2021KurierType> subPrzesylki;
		public System.Collections.Generic.List<SubValrovia2021KurierType> SubPrzesylki
		{ 
			get
			{
				return subPrzesylki;
			}
			set
			{
				// List does not override Equals, so this is a reference check. Adding or removing
				// items in the current list raises no change event; only replacing the list does.
				if (Object.Equals(subPrzesylki, value)) return;
				subPrzesylki = value;
				this.OnPropertyChanged(PropertyChangedArgs.SubPrzesylki);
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
				this.OnPropertyChanged(PropertyChangedArgs.KopertaValrovia);
			}
		}

		GodzinaDoreczeniaValrovia2021Enum godzinaDoreczenia;
		public GodzinaDoreczeniaValrovia2021Enum GodzinaDoreczenia
		{ 
			get
			{
				return godzinaDoreczenia;
			}
			set
			{
				if (godzinaDoreczenia == value) return;
				godzinaDoreczenia = value;
				this.OnPropertyChanged(PropertyChangedArgs.GodzinaDoreczenia);
			}
		}

		bool czyDoreczenieWDniu;
		public bool CzyDoreczenieWDniu
		{ 
			get
			{
				return czyDoreczenieWDniu;
			}
			set
			{
				if (czyDoreczenieWDniu == value) return;
				czyDoreczenieWDniu = value;
				this.OnPropertyChanged(PropertyChangedArgs.CzyDoreczenieWDniu);
			}
		}

		System.DateTime doreczenieWDniu;
		public System.DateTime DoreczenieWDniu
		{ 
			get
			{
				return doreczenieWDniu;
			}
			set
			{
				// DateTime equality compares ticks only, so a value that differs just in Kind
				// counts as unchanged and raises nothing.
				if (System.DateTime.Equals(doreczenieWDniu, value)) return;
				doreczenieWDniu = value;
				this.OnPropertyChanged(PropertyChangedArgs.DoreczenieWDniu);
			}
		}

        /// <summary>
        /// Each assignment goes through its setter, so only flags that differ from the current ones
        /// raise change events. A null ustawienia or a null Uslugi throws NullReferenceException on
        /// the first line, before anything is copied.
        /// </summary>
        public void UzupelnijNaPodstawieUstawien(Valrovia2021KurierUstawieniaWspolne ustawienia)
        {
            DoRakWlasnych = ustawienia.Uslugi.DoRakWlasnych;
            KopertaValrovia = ustawienia.Uslugi.KopertaValrovia;
            Ostroznie = ustawienia.Uslugi.Ostroznie;
            Ponadgabaryt = ustawienia.Uslugi.PonadGabaryt;
        }
    }
}
