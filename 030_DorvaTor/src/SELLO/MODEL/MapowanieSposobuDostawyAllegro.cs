using System;
using System.Collections.Generic;
using System.Linq;
using DorvaTor.Model.ALLEGRO.MODEL;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;

namespace DorvaTor.SELLO.MODEL
{
    /// <summary>
    /// One Allegro delivery method as the REST API identifies it (the id Sello stores with a
    /// transaction) with its name, used to show the delivery method's name on Sello transactions.
    /// The list is kept in the settings file "sello_allegro_sposoby_dostawy.xml", written from the
    /// delivery methods downloaded from Allegro (Zapisz); with no file every name is empty.
    /// </summary>
    [Serializable]
    public class MapowanieSposobuDostawyAllegro
    {
        private const string NAZWA_PLIKU = "sello_allegro_sposoby_dostawy.xml";

        public MapowanieSposobuDostawyAllegro()
        {
        }

        public MapowanieSposobuDostawyAllegro(string idRestApi, string nazwa)
        {
            IdRestApi = idRestApi;
            Nazwa = nazwa;
        }

        /// <summary>The delivery method's id in the Allegro REST API.</summary>
        public string IdRestApi { get; set; }

        /// <summary>The delivery method's name.</summary>
        public string Nazwa { get; set; }

        /// <summary>The saved delivery methods; an empty list when none are saved.</summary>
        public static List<MapowanieSposobuDostawyAllegro> Get()
        {
            var lista = Serializacja.DeSerializeObject<List<MapowanieSposobuDostawyAllegro>>(NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
            return lista ?? new List<MapowanieSposobuDostawyAllegro>();
        }

        /// <summary>Replaces the saved list with the delivery methods downloaded from Allegro.</summary>
        public static void Zapisz(IEnumerable<SposobDostawyAllegroRest> sposoby)
        {
            var lista = (sposoby ?? Enumerable.Empty<SposobDostawyAllegroRest>())
                .Where(s => s != null && !string.IsNullOrWhiteSpace(s.IdAllegro))
                .Select(s => new MapowanieSposobuDostawyAllegro(s.IdAllegro, s.Nazwa))
                .ToList();
            Serializacja.SerializeObject(lista, NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
        }
    }
}
