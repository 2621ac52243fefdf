/*
 * Abstract base that adds one change-notifying int, ilosc, to PrzesylkaType for the unregistered
 * letter classes; assigning the current value, such as 0 on a new object, raises nothing.
 */
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using System.Xml.Serialization;

namespace DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA
{
    public abstract class PrzesylkaNieRejestrowanaType : PrzesylkaType
    {

        private int iloscField;

        public int ilosc
        {
            get
            {
                return this.iloscField;
            }
            set
            {
                if (this.iloscField == value)
                {
                    return;
                }
                this.iloscField = value;
                this.OnPropertyChanged("ilosc");
            }
        }
    }

}
