/*
 * Gets the lines of a document with a given code from the WfMag service, keeps only those
 * belonging to the warehouse fixed at construction, and maps each one to the generic
 * picking-position type. A null or empty result from the service becomes an empty list.
 */
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.KOMPLETACJA;
using DorvaTor.WFMAG.MODEL.DOKUMENTY;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.WFMAG.MODEL.KOMPLETACJA
{
    public class ZrodloKompletacjiWfMag : IZrodloDoKompletacji
    {
        readonly WfMagService _wfMag;
        /// <summary>
        /// Warehouse id used as the filter in PobierzPozycje; lines from any other warehouse are
        /// dropped.
        /// </summary>
        readonly int _idMagazynu;
        public ZrodloKompletacjiWfMag(WfMagService wfMag,int idMagazynu)
        {
            _wfMag = wfMag;
            _idMagazynu = idMagazynu;
        }
        public List<IPozycjaDoKompletacji> PobierzPozycje(string kod)
        {
            var dokument = _wfMag.PobierzPozycje(kod);
            // Returning a new empty list instead of null lets callers iterate without a null
            // check.
            if (dokument == null || !dokument.Any())
            {
                return new List<IPozycjaDoKompletacji>();
            }
            List<PozycjaDoKompletacjiWfMag> doKompletacji = dokument.Where(x => x.IdMagazynu == this._idMagazynu).ToList();
            return Konwertuj(doKompletacji);

        }

        List<IPozycjaDoKompletacji> Konwertuj(List<PozycjaDoKompletacjiWfMag> zWapro)
        {
            List<IPozycjaDoKompletacji> dokument = new List<IPozycjaDoKompletacji>(); ;
            foreach (var item in zWapro)
            {
                PozycjaDoKompletacji fgg = new PozycjaDoKompletacji();
                // Quantity is taken in the item's base unit, not the document's unit.
                fgg.Ilosc = item.IloscWJednostcePodstawowej;
                fgg.Kod = string.Empty;
                // The numeric product id is carried as a string.
                fgg.IdAsortymentu = item.IdTowaru.ToString();
                fgg.Nazwa = item.NazwaTowaru;
                fgg.Symbol = item.IndeksKatalogowy;
                fgg.JednostkaMiary = item.JednostkaMiaryTowaru;
                fgg.OpisTowaru= item.OpisTowaru;
                dokument.Add(fgg);
            }
            return dokument;
        }
    }
}
