namespace DorvaTor.ModelSTD.WYDANIA.TOWARY
{
    /// <summary>
    /// Porównanie ilości towaru wymaganej z posiadaną.
    /// </summary>
    public class StanPosiadaniaTowaru
    {
        public DaneTowaru Towar { get; set; }
        public decimal IloscWymagana { get; set; }
        public decimal IloscPosiadana { get; set; }

        /// <summary>
        /// Zero, gdy posiadana ilość pokrywa wymaganą.
        /// </summary>
        public decimal IleBrakuje()
        {
            return IloscWymagana > IloscPosiadana ? IloscWymagana - IloscPosiadana : 0;
        }

        /// <summary>
        /// Zero, gdy posiadana ilość nie przekracza wymaganej.
        /// </summary>
        public decimal IleNadmiaru()
        {
            return IloscPosiadana > IloscWymagana ? IloscPosiadana - IloscWymagana : 0;
        }
    }
}
