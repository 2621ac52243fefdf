/*
 * Static helpers that turn a settings object and an Allegro transaction record into shipment
 * values: a description string, an insurance amount, dimensions and a weight. Each call builds a
 * fresh service around the given settings and returns what that service's Get computes for the
 * record.
 */
using DorvaTor.Model.ALLEGRO.MODEL;
using DorvaTor.ModelSTD.COMMON;

namespace DorvaTor.Model.ALLEGRO.DO_LISTU.COMMON
{
    public abstract class AllegroPrzetwarzanie
    {
        public AllegroPrzetwarzanie()
        {
        }

        /// <summary>
        /// Null settings are accepted here because OpisService substitutes a default
        /// OpisUstawienia.
        /// </summary>
        public static string GetOpis(OpisUstawienia ustawienia, RekordTransakcjiAllegroRest dokument)
        {
            var serwis = new OpisService(ustawienia);
            return serwis.Get(dokument);
        }

        public static decimal GetUbezpieczenie(UbezpieczenieUstawienia ustawienia, RekordTransakcjiAllegroRest dokument)
        {
            var serwis = new UbezpieczenieService(ustawienia);
            return serwis.Get(dokument);
        }

        public static Wymiary GetWymiary(WymiaryUstawienia ustawienia, RekordTransakcjiAllegroRest dokument)
        {
            var serwis = new WymiaryService(ustawienia);
            return serwis.Get(dokument);
        }

        public static decimal GetWaga(WagaUstawienia ustawienia, RekordTransakcjiAllegroRest dokument)
        {
            var serwis = new WagaService(ustawienia);
            return serwis.Get(dokument);
        }
    }
}
