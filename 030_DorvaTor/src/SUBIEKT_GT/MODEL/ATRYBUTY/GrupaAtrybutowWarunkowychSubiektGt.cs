/*
 * A serializable group of conditional attributes, exposed through the generic condition-group
 * interface. The conversion methods cast between the concrete and interface condition types, Clone
 * copies through XML serialization, and ToString lists the conditions separated by the combining
 * mode.
 */
using DorvaTor.ModelSTD.ATRYBUTY;
using DorvaTor.ModelSTD.ATRYBUTY.ENUMS;
using DorvaTor.ModelSTD.ATRYBUTY.INTERFEJSY;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace DorvaTor.SUBIEKT_GT.MODEL.ATRYBUTY
{
    [Serializable]
    public class GrupaAtrybutowWarunkowychSubiektGt : IGrupaWarunkow
    {
        public GrupaAtrybutowWarunkowychSubiektGt()
        {
            // Starting empty lets ToString and evaluation run on a freshly created group without a
            // null check.
            Warunki= new List<AtrybutWarunkowySubiektGt>();
        }
        
        public String NazwaGrupy { get; set; }

        public String GuidGrupy { get; set; }

        public List<AtrybutWarunkowySubiektGt> Warunki { get; set; }

        /// <summary>
        /// Valrelio traktować porównanie całej grupy - czy wymagać aby wszystkie warunki zostały spełnione
        /// czy wystarczy aby jeden został spełniony
        /// </summary>
        public SposobPorownaniaWarunkow Porownanie { get; set; }

        public List<IAtrybutWarunkowy> GetListaWarunkow()
        {
            return Warunki.Cast<IAtrybutWarunkowy>().ToList();
        }

        public void AktualizujWarunki(List<IAtrybutWarunkowy> warunki)
        {
            // Replaces the list rather than merging; the cast throws InvalidCastException if any
            // element is not AtrybutWarunkowySubiektGt.
            Warunki = warunki.Cast<AtrybutWarunkowySubiektGt>().ToList();
        }

        public IGrupaWarunkow Clone()
        {
            // Copies by serializing to XML and back rather than member by member.
            return SerializacjaXml.KlonujSerializujac(this);
        }

        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            int liczba = Warunki.Count;
            int licznik = 1;
            foreach (AtrybutWarunkowySubiektGt warunek in Warunki)
            {
                builder.AppendLine(warunek.ToString());
                // Adds a separator only between conditions, so three conditions produce two
                // "Porównanie" lines.
                if (licznik < liczba)
                {
                    builder.AppendLine($"Porównanie: {Porownanie}");
                    builder.AppendLine("");
                }
                licznik++;
            }
            return builder.ToString();
        }
    }
}
