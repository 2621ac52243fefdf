/*
 * Each getter copies the Subiekt nexo attribute list into a List<AtrybutBase>. It then passes that
 * list, with the document, to the base method of the same name, which works out the value.
 */
using DorvaTor.ModelSTD.ATRYBUTY;
using DorvaTor.ModelSTD.ATRYBUTY.INTERFEJSY;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.Model.SubiektNexo.ATRYBUTY
{
    /// <summary>
    /// Odczytuje wartości list atrybutów Subiekta nexo przez serwis bazowy, który działa na listach AtrybutBase.
    /// </summary>
    public class AtrybutySubiektNexoService : AtrybutyServiceBase, IAtrybutyService
    {
        public int GetCalkowita(IZrodloAtrybutu dokument, List<AtrybutSubiektNexoBase> atrybuty)
        {
            return base.GetCalkowita(dokument, Konwertuj(atrybuty));
        }

        public decimal GetRzeczywista(IZrodloAtrybutu dokument, List<AtrybutSubiektNexoBase> atrybuty)
        {
            return base.GetRzeczywista(dokument, Konwertuj(atrybuty));
        }

        public string GetTekst(IZrodloAtrybutu dokument, List<AtrybutSubiektNexoBase> atrybuty)
        {
            return base.GetTekst(dokument, Konwertuj(atrybuty));
        }

        /// <summary>
        /// List&lt;T&gt; is invariant, so the elements are cast into a new list built on each call.
        /// The caller's list is left unchanged, and a null list makes Select throw
        /// ArgumentNullException.
        /// </summary>
        private List<AtrybutBase> Konwertuj(List<AtrybutSubiektNexoBase> atrybuty)
        {
            return atrybuty.Select(x => (AtrybutBase)x).ToList();
        }
    }
}
