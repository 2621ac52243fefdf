using DorvaTor.ModelSTD.ATRYBUTY;
using DorvaTor.ModelSTD.ATRYBUTY.ENUMS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.WFMAG.MODEL.DOKUMENTY;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.WFMAG.MODEL.ATRYBUTY
{
    /// <summary>
    /// Serwis używający atrybutów i samodzielnie sprawdzający warunek
    /// </summary>
    public class AtrybutyWarunkoweWfMagService
    {
        private AtrybutyWfMagService _atrybutyService;

        public AtrybutyWarunkoweWfMagService()
        {
            _atrybutyService = new AtrybutyWfMagService();
        }

        public bool CzySpelniony(AtrybutWarunkowyWfMag atrybut, DokumentWfMag dokument)
        {
            // Only text comparison is handled; any other comparison kind throws instead of
            // returning false.
            if (atrybut.Warunek.RodzajPorownania == RodzajPorownaniaAtrybutu.Tekstowe)
            {
                return CzyWarunekSpelnionyTekstowe(atrybut, dokument);
            }

            throw new InvalidOperationException($"Brak obsługi porównywania wartości o typie '{atrybut.Warunek.RodzajPorownania}' dla dokumentu z Subiekta nexo");
        }

        public bool CzySpelniony(GrupaAtrybutowWarunkowychWfMag grupa, DokumentWfMag dokument)
        {
            // With Wszystkie an empty Warunki list gives true, and with PrzynajmniejJeden it gives
            // false, per All and Any. Both stop at the first deciding condition.
            switch (grupa.Porownanie)
            {
                case SposobPorownaniaWarunkow.Oraz:
                    return grupa.Warunki.All(x => CzySpelniony(x, dokument));
                case SposobPorownaniaWarunkow.Lub:
                    return grupa.Warunki.Any(x => CzySpelniony(x, dokument));
                default:
                    break;
            }

            // Reached only for a comparison mode with no case above.
            throw new InvalidOperationException($"Brak obsługi porównywania atrybutów warunkowych ze sposobem porównywania '{grupa.Porownanie}' dla dokumentu z Subiekta nexo");
        }

        /// <summary>
        /// Wartość atrybutu jest porównywana do tekstowej wartości tekstowej zadeklarowanej wartości referencyjnej
        /// </summary>
        /// <param name="atrybut"></param>
        /// <param name="dokument"></param>
        /// <returns></returns>
        private bool CzyWarunekSpelnionyTekstowe(AtrybutWarunkowyWfMag atrybut, DokumentWfMag dokument)
        {
            // The attribute text is read with no condition check and then tested as text, even for
            // numeric attributes.
            string porownanie = _atrybutyService.GetTekst(dokument, atrybut.Atrybuty);

            //wykorzystuje takie samo porównanie valrelio mechanizm tekstowy, bo przecież docelowo to nadal jest TEKST a nie wartość liczbowa
            SprawdzenieWarunkuService _sprawdzenieWarunkuService = new SprawdzenieWarunkuService();
            return _sprawdzenieWarunkuService.CzySpelniony(atrybut.Warunek, porownanie);
        }

        /// <summary>
        /// Zwraca guidy kont, dla których metoda eksportu ma zostać ustawiona. Warunki dla grup atrybutów określających listę kont wybierane są spośród kont przypisanych do danego dokumentu. Jeżeli wartość aktualnego atrybutu WfMag pasuje do wartości porównawczej zapisanej w definicji listy guidów kont możliwych do wykorzystywania w danym dokumencie, to do wynikowej listy zostają dodane guidy dla danej metody
        /// </summary>
        /// <param name="metoda"></param>
        /// <param name="bazaUstawien"></param>
        /// <param name="dokument"></param>
        /// <returns></returns>
        public List<string> WybierzKontaDlaMetody(MetodaEksportuEnum metoda, ModelSTD.USTAWIENIA.INTERFEJSY.IBazaUstawien bazaUstawien, DokumentWfMag dokument)
        {
            // Mappings of the current profile limited to this export method; with none the method
            // returns an empty list.
            List<DorvaTor.WFMAG.MODEL.USTAWIENIA.MapowanieGrupyWarunkowNaKontoWfMag> mapowaniaAktualnejMetody = bazaUstawien.PobierzUstawienieAktualnegoProfilu<UstawieniaWyboruKontaPrzewoznikaWfMag>(ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia.WfMagWyborKonta).Mapowania
                .Where(x => x.CzyDlaMetody(metoda)).ToList();

            if (mapowaniaAktualnejMetody == null || !mapowaniaAktualnejMetody.Any())
            {
                return new List<string>();
            }

            // Keeps only the mappings whose condition group holds for this document; evaluating a
            // group can throw for an unsupported comparison.
            List<DorvaTor.WFMAG.MODEL.USTAWIENIA.MapowanieGrupyWarunkowNaKontoWfMag> mapowaniaCzyZawieraAktualnyAtrybut = mapowaniaAktualnejMetody
                .Where(x => CzySpelniony(x.Grupa, dokument)).ToList();

            if (mapowaniaCzyZawieraAktualnyAtrybut == null || !mapowaniaCzyZawieraAktualnyAtrybut.Any())
            {
                return new List<string>();
            }

            List<string> wynik = new List<string>();
            foreach (DorvaTor.WFMAG.MODEL.USTAWIENIA.MapowanieGrupyWarunkowNaKontoWfMag mapowanieGrupyWarunkow in mapowaniaCzyZawieraAktualnyAtrybut)
            {
                // A mapping can list accounts for several methods, so the method is filtered again
                // here.
                List<string> guidyDlaAktualnejMetody = mapowanieGrupyWarunkow.Mapowania
                    .Where(x => x.Metoda == metoda)
                    .Select(x => x.GuidKonta)
                    .Distinct()
                    .ToList();

                if (guidyDlaAktualnejMetody.Any())
                {
                    wynik.AddRange(guidyDlaAktualnejMetody);
                }
            }

            // Guids are de-duplicated per mapping and again across mappings, e.g. mappings giving
            // {A,B} and {B,C} return A, B, C in first-seen order.
            return wynik.Distinct().ToList();
        }
    }
}
