/*
 * Replaces kit lines on a Subiekt nexo document with one line per kit component. Dekompletuj finds
 * lines whose IdRodzaju is 4 and loads, in three batched calls to SubiektNexoService, the
 * components of those kits, then the measures of those components, then the conversion factors for
 * those measures. Each loaded set feeds the next query. Each kit line is then expanded by
 * DekompletujPozycje, removed from the caller's list, and its component lines are appended to the
 * end. As a result, the line order changes whenever a kit is present.
 */
using DorvaTor.Model.SubiektNexo.POZYCJE;
using DorvaTor.Model.SubiektNexo.TOWARY;
using DorvaTor.ModelSTD.UTILS;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.SUBIEKT_NEXO.MODEL
{
    public class DekompletacjaSubiektNexoService
    {
        private readonly SubiektNexoService _subiekt;

        public DekompletacjaSubiektNexoService(SubiektNexoService subiekt)
        {
            _subiekt = subiekt ?? throw new ArgumentNullException(nameof(subiekt));
        }

        /// <summary>
        /// The list passed in is edited in place. If there is no line with IdRodzaju 4, the method
        /// returns before any service call. A kit that has no components loaded is removed and
        /// nothing takes its place.
        /// </summary>
        public void Dekompletuj(ref List<PozycjaDokumentuSubiektNexo> pozycje)
        {
            List<PozycjaDokumentuSubiektNexo> kompletePozycje = pozycje.Where(x => x.IdRodzaju == 4).ToList();

            if (!kompletePozycje.Any()) return;

            // Distinct keeps the component query to one entry per kit product, even when the same
            // kit appears on several lines.
            List<long> kompletNazwySkladnikowIds = kompletePozycje.Select(x => x.IdAsortymentu).Distinct().ToList();

            List<SkladnikSubiektNexo> skladniki = _subiekt.PobierzSkladniki(kompletNazwySkladnikowIds);

            List<long> skladnikiIds = skladniki.Select(x => x.SkladnikId).Distinct().ToList();

            List<MiaraAsortymentuNexo> miarySkladnikow = _subiekt.PobierzMiaryAsortymentow(skladnikiIds, false);

            List<long> mirayIds = miarySkladnikow.Select(x => x.IdMiary).Distinct().ToList();

            List<PrzelicznikMiarySubiektNexo> przelicznikiMiarSkladnikow = _subiekt.PobierzPrzeliczniki(mirayIds);

            foreach (PozycjaDokumentuSubiektNexo komplet in kompletePozycje)
            {
                // Components are matched to the kit by product ID, so two lines of the same kit
                // each receive the full component set.
                List<SkladnikSubiektNexo> skladnikiKomplet = skladniki.Where(x => x.KompletId == komplet.IdAsortymentu).ToList();

                List<PozycjaDokumentuSubiektNexo> dekompletowanePozycje = DekompletujPozycje(komplet, skladnikiKomplet, miarySkladnikow, przelicznikiMiarSkladnikow);

                pozycje.Remove(komplet);

                pozycje.AddRange(dekompletowanePozycje);
            }




        }

        /// <summary>
        /// Throws as soon as a component fails the kit check, has no matching measure, or has a
        /// non-base measure with no base measure found. In that case no partial result is returned.
        /// </summary>
        private List<PozycjaDokumentuSubiektNexo> DekompletujPozycje(PozycjaDokumentuSubiektNexo komplet, List<SkladnikSubiektNexo> skladniki, List<MiaraAsortymentuNexo> miarySkladnikow, List<PrzelicznikMiarySubiektNexo> przelicznikiMiarSkladnikow)
        {
            List<PozycjaDokumentuSubiektNexo> dekompletowanePozycje = new List<PozycjaDokumentuSubiektNexo>();

            foreach (SkladnikSubiektNexo skladnik in skladniki)
            {
                if (skladnik.KompletId != komplet.IdAsortymentu)
                {
                    throw new Exception("Skladnik " + skladnik.SkladnikSymbol + " nie pasuje do kompletu " + komplet.Symbol);
                }

                MiaraAsortymentuNexo miara_skladnika = miarySkladnikow.FirstOrDefault(x => x.IdMiary == skladnik.SkladnikMiaraId);

                if (miara_skladnika == null)
                {
                    throw new Exception("Nie udało się wyszukać miary dla składnika: " + Environment.NewLine + SerializacjaXml.SerializeObjectToString<SkladnikSubiektNexo>(skladnik));
                }

                // The XML round-trip gives each component line its own copy of the kit line, so
                // fields not reset below keep the kit's values without sharing the object.
                PozycjaDokumentuSubiektNexo skladnikPozycji = SerializacjaXml.KlonujSerializujac<PozycjaDokumentuSubiektNexo>(komplet);

                skladnikPozycji.IdAsortymentu = skladnik.SkladnikId;
                skladnikPozycji.IdMiary = skladnik.SkladnikMiaraId;
                skladnikPozycji.Nazwa = skladnik.SkladnikNazwa;
                skladnikPozycji.Symbol = skladnik.SkladnikSymbol;
                // This line reads the kit's base quantity from the clone before the line after
                // next overwrites it. For example, a kit with base quantity 3 and a component
                // quantity of 2 gives 6.
                skladnikPozycji.Ilosc = skladnikPozycji.IloscPodstawowa * skladnik.Ilosc;
                skladnikPozycji.Jm = skladnik.SkladnikJm;
                skladnikPozycji.IloscPodstawowa = skladnikPozycji.Ilosc;
                skladnikPozycji.JmPodstawowa = skladnik.SkladnikJm;
                skladnikPozycji.IdRodzaju = skladnik.SkladnikIdrodzaju;
                skladnikPozycji.Rodzaj = skladnik.SkladnikRodzaj;

                // A component kept in its base unit keeps base quantity equal to quantity.
                // Otherwise, the quantity is converted into the product's base unit.
                if (!miara_skladnika.CzyJmPodstawowa)
                {
                    var jm_podst = miarySkladnikow.FirstOrDefault(x => x.CzyJmPodstawowa && x.IdTowaru == skladnik.SkladnikId);
                    if (jm_podst == null)
                    {
                        throw new Exception("Nie znaleziono miary podstawowej składnika: " + Environment.NewLine + SerializacjaXml.SerializeObjectToString<SkladnikSubiektNexo>(skladnik));
                    }

                    // Only this product's measures and factors are passed on, so the conversion
                    // cannot pick up another component's data.
                    var skladnikiMiary = miarySkladnikow.Where(x => x.IdTowaru == skladnik.SkladnikId).ToList();

                    var skladnikiprzeliczniki = przelicznikiMiarSkladnikow.Where(x => x.IdAsortymentu == skladnik.SkladnikId).ToList();


                    decimal przelicznik = new PrzeliczenieMiarTowaruNexoService().GetPrzelicznik(skladnik.SkladnikId, skladnik.SkladnikJm, jm_podst.Jm, skladnikiMiary, skladnikiprzeliczniki);

                    // With quantity 6 and a factor of 12 from the component's unit to the base
                    // unit, the base quantity becomes 72 in the base unit.
                    skladnikPozycji.IloscPodstawowa = skladnikPozycji.Ilosc * przelicznik;
                    skladnikPozycji.JmPodstawowa = jm_podst.Jm;
                }

                dekompletowanePozycje.Add(skladnikPozycji);
            }

            return dekompletowanePozycje;
        }




    }
}
