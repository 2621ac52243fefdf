/*
 * Explicit interface implementations send each carrier history's UsunList to the single shared
 * UsunList of BazaDanychPP. This way every carrier removes a list in the same way.
 */
using DorvaTor.Model.PRZEWOZNIK.GLS_HU;
using DorvaTor.ModelSTD.PRZEWOZNIK.CZECH_LOGISTIC.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.JAS.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.OLZA;
using DorvaTor.ModelSTD.PRZEWOZNIK.PACKETA.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.PHARMALINK;
using DorvaTor.ModelSTD.PRZEWOZNIK.POLKURIER;
using DorvaTor.ModelSTD.PRZEWOZNIK.RABEN;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA;

namespace DorvaTor.Model.Baza
{
    public partial class BazaDanychPP
    {
        // Each carrier's history deletes its lists the same way: through UsunList, whose result
        // (whether a list was removed) these contracts do not return.
        void IHistoriaCzechLogistic.UsunList(int idListu, int idUzytkownika) { UsunList(idListu, idUzytkownika); }
        /// <summary>
        /// Because these implementations are explicit, they can be called only through a reference
        /// of the interface type. A plain call on BazaDanychPP reaches the shared UsunList
        /// directly.
        /// </summary>
        void IHistoriaGlsHu.UsunList(int idListu, int idUzytkownika) { UsunList(idListu, idUzytkownika); }
        void IHistoriaJasFbg.UsunList(int idListu, int idUzytkownika) { UsunList(idListu, idUzytkownika); }
        void IHistoriaOlza.UsunList(int idListu, int idUzytkownika) { UsunList(idListu, idUzytkownika); }
        void IHistoriaPacketa.UsunList(int idListu, int idUzytkownika) { UsunList(idListu, idUzytkownika); }
        void IHistoriaPharmalink.UsunList(int idListu, int idUzytkownika) { UsunList(idListu, idUzytkownika); }
        void IHistoriaPolkurier.UsunList(int idListu, int idUzytkownika) { UsunList(idListu, idUzytkownika); }
        /// <summary>
        /// The full namespace is written out because the POST_INT interfaces namespace is not among
        /// this file's usings.
        /// </summary>
        void DorvaTor.Model.PRZEWOZNIK.POST_INT.INTERFEJSY.IHistoriaPostInt.UsunList(int idListu, int idUzytkownika) { UsunList(idListu, idUzytkownika); }
        void IHistoriaRaben.UsunList(int idListu, int idUzytkownika) { UsunList(idListu, idUzytkownika); }
        void IHistoriaWza.UsunList(int idListu, int idUzytkownika) { UsunList(idListu, idUzytkownika); }
    }
}
