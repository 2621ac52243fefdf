/*
 * Numbers the kinds of reference a Schenker shipment can carry, with a Description label for each;
 * the integer values matter because some are set explicitly and the rest follow from them.
 */
using System.ComponentModel;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.SCHENKER.ENUMS
{
    /// <summary>
    /// Wartości zaczerpnięte z API oraz z defines.h z api_client.
    /// </summary>
    public enum TypReferencjiSchenker
    {
        /// <summary>
        /// Starting at 1 gives the members through NumerNadawcyUOdbiorcy the values 1 to 7 in
        /// order, so inserting a member here would renumber every later one.
        /// </summary>
        [Description("zlecenie spedycyjne")]
        ZlecenieSpedycyjne = 1,
        [Description("dokument WZ")]
        WZ,
        [Description("faktura")]
        FV,
        [Description("zamówienie odbiorcy")]
        ZamowienieOdbiorcy,
        [Description("MPK")]
        MPK,
        [Description("zamówienie wg nadawcy")]
        ZamowienieNadawcy,
        [Description("nr nadawcy w systemie odbiorcy")]
        NumerNadawcyUOdbiorcy,
        /// <summary>
        /// Set explicitly to 21, leaving 8 to 20 unused; no member has value 0, so a
        /// default-initialised field holds no named value.
        /// </summary>
        [Description("przesyłka objęta SENT")]
        PrzesylkaSent = 21
    }
}
