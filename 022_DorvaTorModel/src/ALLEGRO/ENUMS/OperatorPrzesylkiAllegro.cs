/*
 * Lists shipping operators, each fixed to an explicit integer, so a stored number maps back to the
 * same member.
 */
namespace DorvaTor.Model.ALLEGRO.ENUMS
{
    public enum OperatorPrzesylkiAllegro
    {
        /// <summary>
        /// Powiązano z operatorem nieobsługiwaym w PP
        /// </summary>
        Inny = 0,
        UPS = 1,
        GLS = 2,
        Ruch = 3,
        DHL = 4,
        InPost = 5,
        PocztaPolska = 6,
        Siodemka = 7,
        /// <summary>
        /// No member has value 8, so casting 8 to this enum gives an unnamed value that
        /// Enum.IsDefined reports as false.
        /// </summary>
        DPD = 9,
        FedEX = 10,
        TNTExpress = 11,
        DBSchenker = 12,
        Raben = 13,
        GEIS = 14,
        Valrovia = 15,
        DTS = 16,
        PEKAES = 17,
        PatronService = 18
    }
}
