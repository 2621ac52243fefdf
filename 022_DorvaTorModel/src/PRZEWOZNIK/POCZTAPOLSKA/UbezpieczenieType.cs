using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;

namespace DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA
{
    /// <summary>
    /// Rodzaj typu ubezpieczenia i kwota wysyłanej paczki
    /// </summary>
    public class UbezpieczenieType
    {
        /// <summary>
        /// Rodzaj ubezpieczenia
        /// </summary>
        public RodzajUbezpieczeniaType rodzaj { get; set; }

        /// <summary>
        /// Kwota wysyłanego przedmiotu/paczki
        /// w groszach!
        /// </summary>
        public decimal kwota { get; set; }
    }
}
