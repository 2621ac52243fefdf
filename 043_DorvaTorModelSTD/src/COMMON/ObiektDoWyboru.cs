using DorvaTor.ModelSTD.COMMON.INTERFEJSY;

namespace DorvaTor.ModelSTD.COMMON
{
    /// <summary>
    /// Any object offered in a selection list, with the text shown for it.
    /// </summary>
    public class ObiektDoWyboru : IObiektDoWyboru
    {
        public object Obiekt { get; set; }

        public string NazwaWyswietlana { get; set; }

        public override string ToString()
        {
            return NazwaWyswietlana;
        }
    }
}
