/*
 * Holds an Id, an IdListu, a Typ from ENUMS.TypPowiadomieniaPekaes, a string Wartosc and two
 * flags, with every setter raising PropertyChanged only on a real change. The constructor defaults
 * Typ to EMAIL. Konwertuj builds an instance from a DataRow, casting an integer column to the enum
 * and turning "1" strings into true.
 */
using System;
using System.ComponentModel;
using System.Data;

namespace DorvaTor.Model.PRZEWOZNIK.PEKAES
{
    [Serializable]
    public class PowiadomieniePekaes : INotifyPropertyChanged
    {
        private int f_Id;
        private int f_IdListu;
        private ENUMS.TypPowiadomieniaPekaes f_Typ;
        private string f_Wartosc;
        private bool f_PowiadomienieOPrzyjeciu;
        private bool f_PowiadomienieOWydaniu;

        public PowiadomieniePekaes()
        {
            // This default holds only for instances built directly; Konwertuj overwrites it with
            // the TYP column.
            this.Typ = ENUMS.TypPowiadomieniaPekaes.EMAIL;
        }

        public int Id
        {
            get
            {
                return this.f_Id;
            }
            set
            {
                if (this.f_Id == value)
                    return;
                this.f_Id = value;
                this.OnPropertyChanged(jq.Id);
            }
        }

        public int IdListu
        {
            get
            {
                return this.f_IdListu;
            }
            set
            {
                if (this.f_IdListu == value)
                    return;
                this.f_IdListu = value;
                this.OnPropertyChanged(jq.IdListu);
            }
        }

        public ENUMS.TypPowiadomieniaPekaes Typ
        {
            get
            {
                return this.f_Typ;
            }
            set
            {
                // Enum values compare by their underlying number, so assigning the same member
                // again raises nothing.
                if (this.f_Typ == value)
                    return;
                this.f_Typ = value;
                this.OnPropertyChanged(jq.Typ);
            }
        }

        public string Wartosc
        {
            get
            {
                return this.f_Wartosc;
            }
            set
            {
                if (string.Equals(this.f_Wartosc, value, StringComparison.Ordinal))
                    return;
                this.f_Wartosc = value;
                this.OnPropertyChanged(jq.Wartosc);
            }
        }

        public bool PowiadomienieOPrzyjeciu
        {
            get
            {
                return this.f_PowiadomienieOPrzyjeciu;
            }
            set
            {
                if (this.f_PowiadomienieOPrzyjeciu == value)
                    return;
                this.f_PowiadomienieOPrzyjeciu = value;
                this.OnPropertyChanged(jq.PowiadomienieOPrzyjeciu);
            }
        }

        public bool PowiadomienieOWydaniu
        {
            get
            {
                return this.f_PowiadomienieOWydaniu;
            }
            set
            {
                if (this.f_PowiadomienieOWydaniu == value)
                    return;
                this.f_PowiadomienieOWydaniu = value;
                this.OnPropertyChanged(jq.PowiadomienieOWydaniu);
            }
        }

        public static PowiadomieniePekaes Konwertuj(DataRow dr)
        {
            // The TYP cast does not check the number against the enum's members, so a value with
            // no named member is stored as that bare number without error. For the flags, only a
            // string form exactly equal to "1" gives true: an integer 1 or the text "1" does. The
            // text "0", "true" or " 1", a decimal 1.0, and DBNull, which prints as empty, all give
            // false.
            return new PowiadomieniePekaes()
            {
                Id = Convert.ToInt32(dr["ID"]),
                IdListu = Convert.ToInt32(dr["ID_LIST"]),
                Wartosc = dr["WARTOSC"].ToString(),
                Typ = (ENUMS.TypPowiadomieniaPekaes)Convert.ToInt32(dr["TYP"]),
                PowiadomienieOPrzyjeciu = dr["O_PRZYJECIU"].ToString() == "1",
                PowiadomienieOWydaniu = dr["O_WYDANIU"].ToString() == "1"
            };
        }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Handlers are invoked synchronously with this instance as sender. An exception from one
        /// handler stops the later ones and reaches the setter's caller.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if (propertyChanged == null)
                return;
            propertyChanged(this, eventArgs);
        }
    }
}
