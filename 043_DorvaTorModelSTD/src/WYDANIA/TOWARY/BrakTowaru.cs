namespace DorvaTor.ModelSTD.WYDANIA.TOWARY
{
    /// <summary>
    /// Towar i ilość, której brakuje do wydania.
    /// </summary>
    public class BrakTowaru
    {
        public BrakTowaru(DaneTowaru towar, decimal ilosc)
        {
            Towar = towar;
            Ilosc = ilosc;
        }

        public DaneTowaru Towar { get; set; }
        public decimal Ilosc { get; set; }
    }
}
