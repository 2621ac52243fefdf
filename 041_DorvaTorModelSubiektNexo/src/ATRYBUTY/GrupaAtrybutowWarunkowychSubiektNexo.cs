/*
 * A serializable, named group of conditions joined by one Porownanie mode. It exposes its
 * conditions through the IGrupaWarunkow interface and rebuilds them from an interface list. It
 * copies itself through KlonujSerializujac and renders a multi-line description of its conditions.
 */
namespace DorvaTor.Model.SubiektNexo.ATRYBUTY
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using DorvaTor.ModelSTD.ATRYBUTY.ENUMS;
    using DorvaTor.ModelSTD.ATRYBUTY.INTERFEJSY;
    using DorvaTor.ModelSTD.UTILS;

    [Serializable]
    public class GrupaAtrybutowWarunkowychSubiektNexo : IGrupaWarunkow
    {
        public GrupaAtrybutowWarunkowychSubiektNexo()
        {
            // Starts with an empty list so Count, Cast and foreach work on a new group.
            Warunki = new List<AtrybutWarunkowySubiektNexo>();
        }

        public string NazwaGrupy { get; set; }

        public string GuidGrupy { get; set; }

        public List<AtrybutWarunkowySubiektNexo> Warunki { get; set; }

        public List<IAtrybutWarunkowy> GetListaWarunkow()
        {
            return Warunki.Cast<IAtrybutWarunkowy>().ToList();
        }

        public void AktualizujWarunki(List<IAtrybutWarunkowy> warunki)
        {
            // Replaces the whole list; Cast throws InvalidCastException if any element is not an
            // AtrybutWarunkowySubiektNexo.
            Warunki = warunki.Cast<AtrybutWarunkowySubiektNexo>().ToList();
        }

        public SposobPorownaniaWarunkow Porownanie { get; set; }

        public IGrupaWarunkow Clone()
        {
            return this.KlonujSerializujac();
        }

        public override string ToString()
        {
            StringBuilder opis = new StringBuilder();

            int liczbaWarunkow = Warunki.Count;
            int preiteracja = 1;
            foreach (AtrybutWarunkowySubiektNexo atrybutWarunkowy in Warunki)
            {
                opis.AppendLine(atrybutWarunkowy.ToString());

                // The comparison line and blank line go only between conditions. Three conditions
                // give w1, Porównanie, blank, w2, Porównanie, blank, w3, and an empty group gives
                // an empty string.
                if (preiteracja < liczbaWarunkow)
                {
                    opis.AppendLine($"Porównanie: {Porownanie}");
                    opis.AppendLine(string.Empty);
                }

                preiteracja++;
            }

            return opis.ToString();
        }
    }
}
