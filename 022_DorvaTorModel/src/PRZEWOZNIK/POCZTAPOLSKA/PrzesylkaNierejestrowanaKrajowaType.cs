/*
 * Extends PrzesylkaNieRejestrowanaType with an address, a category, a format and an int mass. Each
 * one calls the inherited OnPropertyChanged only when its value really changes, and the override
 * of GetAdres returns this type's own Adres.
 */
namespace DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA
{
    using ENUMS;
    using System;

    public class PrzesylkaNierejestrowanaKrajowaType : PrzesylkaNieRejestrowanaType
    {
        public PrzesylkaNierejestrowanaKrajowaType()
        {
        }

		AdresPoczty adres;
		public AdresPoczty Adres
		{ 
			get
			{
				return adres;
			}
			set
			{
				// Object.Equals treats two nulls as equal and a single null as different, so
				// clearing an already empty address raises nothing.
				if (Object.Equals(adres, value)) return;
				adres = value;
				this.OnPropertyChanged(PropertyChangedArgs.Adres);
			}
		}

		KategoriaType kategoriaPrzesylki;
		public KategoriaType kategoria
		{ 
			get
			{
				return kategoriaPrzesylki;
			}
			set
			{
				if (kategoriaPrzesylki == value) return;
				kategoriaPrzesylki = value;
				this.OnPropertyChanged(PropertyChangedArgs.kategoria);
			}
		}

		FormatType formatPrzesylki;
		public FormatType format
		{ 
			get
			{
				return formatPrzesylki;
			}
			set
			{
				if (formatPrzesylki == value) return;
				formatPrzesylki = value;
				this.OnPropertyChanged(PropertyChangedArgs.format);
			}
		}

		int masaPrzesylki;
		public int masa
		{ 
			get
			{
				return masaPrzesylki;
			}
			set
			{
				if (masaPrzesylki == value) return;
				masaPrzesylki = value;
				this.OnPropertyChanged(PropertyChangedArgs.masa);
			}
		}

        /// <summary>
        /// Returns the Adres property, which stays null until something assigns it, because the
        /// constructor sets nothing.
        /// </summary>
        public override AdresPoczty GetAdres()
        {
            return Adres;
        }
    }
}
