/*
 * Converts post-office buffers in both directions between the service buforType and the model
 * BuforType, copying the same five values each way.
 */
using PP_MODEL = DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using ENADAWCA = DorvaTor.External.PocztaPolska.ENadawcaService;

namespace DorvaTor.External.PocztaPolska.KONWERTERY
{
    public class BuforTypeKonwerter
    {
        /// <summary>
        /// A null input gives null. The service object's Specified flags are not read, so unset
        /// values arrive as whatever the service object holds.
        /// </summary>
        public static PP_MODEL.BuforType Konwertuj(ENADAWCA.buforType bufor)
        {
            if (bufor == null)
                return null;

            return new PP_MODEL.BuforType()
            {
                idBufor = bufor.idBufor,
                opis = bufor.opis,
                dataNadania = bufor.dataNadania,
                urzadNadania = bufor.urzadNadania,
                active = bufor.active,
            };
        }

        /// <summary>
        /// The input is not null-checked. idBufor is marked specified only when positive, so 0
        /// leaves it unspecified. The date and office are always marked specified. activeSpecified
        /// mirrors active, so false is left unmarked.
        /// </summary>
        public static ENADAWCA.buforType Konwertuj(PP_MODEL.BuforType bufor)
        {
            return new ENADAWCA.buforType()
            {
                idBufor = bufor.idBufor,
                idBuforSpecified = bufor.idBufor > 0,
                opis = bufor.opis,
                dataNadania = bufor.dataNadania,
                dataNadaniaSpecified = true,
                urzadNadania = bufor.urzadNadania,
                urzadNadaniaSpecified = true,
                active = bufor.active,
                activeSpecified = bufor.active,
            };
        }
    }
}
