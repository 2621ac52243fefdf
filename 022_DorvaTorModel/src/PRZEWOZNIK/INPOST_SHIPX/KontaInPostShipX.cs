/*
 * Holds the carrier's accounts and reports NAZWA_PLIKU as their settings file name. GetKonto
 * returns the first account with the given Id, or null when none matches.
 */
using System.Collections.Generic;
using System.Linq;
using DorvaTor.ModelSTD.INTERFEJSY;

namespace DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX
{
    public class KontaInPostShipX : DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.KontaDostepoweBase, IKontaDostepowe, DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY.IUstawienieZapisywalneDoPliku
    {
        public const string NAZWA_PLIKU = "inpost_shipx_ustawienia.xml";
		
        public KontaInPostShipX()
        {
            Konta = new List<KontoInPostShipX>();
        }

        public List<KontoInPostShipX> Konta { get; set; }

        public override List<IKontoDostepowe> GetDaneKonta()
        {
            // The result is a new list, so adding or removing entries in it leaves Konta
            // unchanged.
            return new List<IKontoDostepowe>(Konta);
        }
        public string GetNazwaPliku()
        {
            return NAZWA_PLIKU;
        }

        public KontoInPostShipX GetKonto(string id)
        {
            return Konta.FirstOrDefault(x => x.Id == id);
        }
    }
}
