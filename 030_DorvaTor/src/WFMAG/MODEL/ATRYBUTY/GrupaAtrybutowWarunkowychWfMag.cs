/*
 * Holds a named group of conditions together with one comparison mode that links them. Other code
 * exchanges the conditions through IAtrybutWarunkowy, while the group stores them as
 * AtrybutWarunkowyWfMag. A copy is made by a serialization round trip, so any data that needs to
 * be copied must be serializable.
 */
using DorvaTor.ModelSTD.ATRYBUTY.ENUMS;
using DorvaTor.ModelSTD.ATRYBUTY.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Serialization;

namespace DorvaTor.WFMAG.MODEL.ATRYBUTY
{
    [Serializable()]
    public class GrupaAtrybutowWarunkowychWfMag : IGrupaWarunkow
    {
        public GrupaAtrybutowWarunkowychWfMag()
        {
            // Creating the list here means Warunki is never null after construction, unless it is
            // set to null later.
            Warunki = new List<AtrybutWarunkowyWfMag>();
        }
        public string NazwaGrupy { get; set; }

        public string GuidGrupy { get; set; }

        public List<AtrybutWarunkowyWfMag> Warunki { get; set; }

        public SposobPorownaniaWarunkow Porownanie { get; set; }

        public List<IAtrybutWarunkowy> GetListaWarunkow()
        {
            // ToList builds a new list, so adding or removing items in it does not change Warunki
            // unless the list is passed back through AktualizujWarunki.
            return Warunki.Cast<IAtrybutWarunkowy>().ToList();
        }

        public void AktualizujWarunki(List<IAtrybutWarunkowy> warunki)
        {
            // Every element must be an AtrybutWarunkowyWfMag, otherwise Cast throws
            // InvalidCastException. A null argument also throws.
            Warunki=warunki.Cast<AtrybutWarunkowyWfMag>().ToList();
        }


        public IGrupaWarunkow Clone()
        {
            // The copy is made by SerializacjaXml.KlonujSerializujac, not by copying fields one by
            // one.
            return SerializacjaXml.KlonujSerializujac(this);
        }


        public override string ToString()
        {
            StringBuilder _sb=new StringBuilder();
            var iloscWarunkow = Warunki.Count;
            int _x = 1;
            foreach (var w in Warunki)
            {
                _sb.AppendLine(w.ToString());
                // The comparison mode is written only between conditions. For example, 3
                // conditions give it twice, and 0 conditions give an empty string.
                if (_x < iloscWarunkow)
                {
                    _sb.AppendLine($"Porównanie: {Porownanie}");
                    _sb.AppendLine("");
                }
                _x++;
            }

            return _sb.ToString();
        }
    }
}
