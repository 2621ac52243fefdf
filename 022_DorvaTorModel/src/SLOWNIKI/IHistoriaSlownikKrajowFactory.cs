/*
 * Chooses which country dictionary callers get: a fixed in-memory copy built from a shipment
 * history object, or a live dictionary that re-reads active countries on each call.
 */
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.INTERFEJSY;
using System.Linq;

namespace DorvaTor.Model.SLOWNIKI
{
    public class IHistoriaSlownikKrajowFactory
    {
        /// <summary>
        /// W przypadku gdy przekazana historia jest null to utworzy obiekt z pustą listą krajów
        /// </summary>
        /// <param name="historia"></param>
        /// <returns></returns>
        public static IHistoriaSlownikKrajow GetSlownikDoWstawieniaNadania(HistoriaPp historia)
        {
            // A null history yields an empty local dictionary, so its lookups return empty strings
            // instead of throwing.
            if (historia != null)
            {
                // Countries already held by the history are preferred; PobierzKraje is called only
                // when that list is null or empty.
                if (historia.Kraje?.Any()==true)
                {
                    return new LokalnySlownikKrajow(historia.Kraje);
                }else
                {
                    return new LokalnySlownikKrajow(historia.PobierzKraje());
                }

            }
            else
            {
                return new LokalnySlownikKrajow(new System.Collections.Generic.List<ModelSTD.SLOWNIKI.Kraj>());
            }
        }

        public static IHistoriaSlownikKrajow GetSlownikAktualizowany(IHistoriaWartosciSlownikaKrajow historia)
        {
            return new AktualizowanySlownikKrajow(historia);
        }
    }
}
