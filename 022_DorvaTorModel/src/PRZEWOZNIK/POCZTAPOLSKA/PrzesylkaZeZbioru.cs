/*
 * Couples a shipment read from the current set with the matching record from the history list,
 * under a position number LP that comes from RekordListyBase. Both references notify through the
 * base OnPropertyChanged only when replaced by a different object.
 */
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;

namespace DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA
{
    /// <summary>
    /// Klasa odzwierciedla informacje o przesyłce używające dane przesyłki zapisanej w obecnym pliku - potrzebne dodatkowo wyniki wykonania listy z poprzedniego pliku
    /// </summary>
    public class PrzesylkaZeZbioru : RekordListyBase
    {
        public PrzesylkaZeZbioru()
        {

        }
        /// <summary>
        /// Values go through the setters, and null is accepted for either reference.
        /// </summary>
        public PrzesylkaZeZbioru(int lp, PrzesylkaType zeZbioru, RekordListuPoczty zHistorii)
        {
            LP = lp;
            ZeZbioru = zeZbioru;
            ZHistorii = zHistorii;
        }

        private PrzesylkaType _zeZbioru;

        public PrzesylkaType ZeZbioru
        {
            get
            {
                return _zeZbioru;
            }

            set
            {
                // object.Equals treats two nulls as equal and otherwise defers to the stored
                // object's Equals, which is reference identity unless the type overrides it.
                if (Equals(_zeZbioru, value))
                    return;

                _zeZbioru = value;
                OnPropertyChanged(PrzesylkaZeZbioruEventPropertyChangedArgs.ZeZbioru);
            }
        }

        private RekordListuPoczty _zHistorii;

        public RekordListuPoczty ZHistorii
        {
            get
            {
                return _zHistorii;
            }

            set
            {
                // Same rule as ZeZbioru: two nulls or an equal record cause no event.
                if (Equals(_zHistorii, value))
                    return;

                _zHistorii = value;
                OnPropertyChanged(PrzesylkaZeZbioruEventPropertyChangedArgs.ZHistorii);
            }
        }
    }
}
