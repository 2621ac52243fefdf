/*
 * Groups warehouse conditional attributes under a name and id, with one comparison mode joining
 * them, and exposes them through IGrupaWarunkow as interface-typed lists. Reading and replacing
 * the conditions both build new lists, so editing the returned list leaves Warunki unchanged until
 * AktualizujWarunki is called. AktualizujWarunki throws InvalidCastException if any item is a
 * different IAtrybutWarunkowy type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DorvaTor.ModelSTD.ATRYBUTY.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.ATRYBUTY.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;


namespace DorvaTor.ModelSTD.WYDANIA.ATRYBUTY
{
    [Serializable]
    public class GrupaAtrybutowWarunkowychMagazyn : IGrupaWarunkow
    {
        public GrupaAtrybutowWarunkowychMagazyn()
        {
            // Starts with an empty list so GetListaWarunkow and ToString can enumerate a new
            // group.
            Warunki = new List<AtrybutWarunkowyMagazyn>();
        }

        public string NazwaGrupy { get; set; }
        public string GuidGrupy { get; set; }
        public List<AtrybutWarunkowyMagazyn> Warunki { get; set; }
        public SposobPorownaniaWarunkow Porownanie { get; set; }

        public List<IAtrybutWarunkowy> GetListaWarunkow()
            => Warunki
                .Cast<IAtrybutWarunkowy>()
                .ToList();
        /// <summary>
        /// Aktualizuje listę warunków atrybutami warunkowymi
        /// </summary>
        /// <param name="warunki">Lista atrybutów warunkowych wchodzących w skład grupy</param>
        public void AktualizujWarunki(List<IAtrybutWarunkowy> warunki)
            => Warunki = warunki
                .Cast<AtrybutWarunkowyMagazyn>()
                .ToList();

        public IGrupaWarunkow Clone() => SerializacjaXml.KlonujSerializujac(this);

        public override string ToString()
        {
            StringBuilder textBuilder = new StringBuilder();

            textBuilder.AppendLine(NazwaGrupy);
            // Porownanie is written only between conditions: three conditions give condition,
            // mode, blank line, condition, mode, blank line, condition; zero conditions leave only
            // the group name line.
            var warunkiCount = Warunki.Count;
            int i = 1;
            foreach (var warunek in Warunki)
            {
                textBuilder.AppendLine(warunek.ToString());
                if (i < warunkiCount)
                {
                    textBuilder.AppendLine($"Porównanie: {Porownanie.ToString()}");
                    textBuilder.AppendLine($"");
                }

                i++;
            }

            return textBuilder.ToString();
        }
    }
}
