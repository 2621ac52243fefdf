using DorvaTor.ModelSTD.COMMON.INTERFEJSY;

namespace DorvaTor.ModelSTD.COMMON
{
    /// <summary>
    /// Any object offered in a selection list, with the text shown for it.
    /// </summary>
    public class ObiektDoWyboru : IObiektDoWyboru
    {
        public ObiektDoWyboru()
        {
        }

        public ObiektDoWyboru(object obiekt, string nazwaWyswietlana)
        {
            Obiekt = obiekt;
            NazwaWyswietlana = nazwaWyswietlana;
        }

        public object Obiekt { get; set; }
        public string NazwaWyswietlana { get; set; }
    }
}
