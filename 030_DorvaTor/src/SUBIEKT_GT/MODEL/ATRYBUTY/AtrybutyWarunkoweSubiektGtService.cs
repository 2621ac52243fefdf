/*
 * Decides whether conditional attributes and groups of them hold for a document, and picks account
 * identifiers for an export method. WybierzKontaDlaMetody reads the account-choice mappings from
 * the current profile's settings and keeps those for the method whose condition group holds. It
 * then gathers the account GUIDs that each matching mapping lists for that method. A group
 * combines its conditions with all or any. Each condition takes text built from the document by
 * the attribute service and passes it, with the condition, to the checking service.
 */
using DorvaTor.ModelSTD.ATRYBUTY;
using DorvaTor.ModelSTD.ATRYBUTY.ENUMS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.SUBIEKT_GT.MODEL.ATRYBUTY
{
    public class AtrybutyWarunkoweSubiektGtService
    {
        AtrybutySubiektGtService _atrybutyService;

        public AtrybutyWarunkoweSubiektGtService()
        {
            _atrybutyService = new AtrybutySubiektGtService();
        }

        /// <summary>
        /// Only text comparison is handled; any other kind throws InvalidOperationException instead
        /// of returning false, so one unsupported condition aborts evaluation of the whole group.
        /// </summary>
        public Boolean CzySpelniony(AtrybutWarunkowySubiektGt atrybut, DokumentSubiektGT dokument)
        {
            if (atrybut.Warunek.RodzajPorownania == RodzajPorownaniaAtrybutu.Tekstowe)
            {
                return CzyWarunekSpelnionyTekstowe(atrybut, dokument);
            }
            else
            {
                throw new InvalidOperationException($"Brak obsługi porównywania wartości o typie '{atrybut.Warunek.RodzajPorownania}' dla dokumentu z Subiekta nexo");
            }
        }

        /// <summary>
        /// Oraz needs every condition and Lub needs just one. All/Any stop at the first deciding
        /// result, so later conditions, including ones that would throw, may never run. An empty
        /// group gives true for Oraz and false for Lub.
        /// </summary>
        public Boolean CzySpelniony(GrupaAtrybutowWarunkowychSubiektGt grupa, DokumentSubiektGT dokument)
        {
            switch(grupa.Porownanie)
            {
                case SposobPorownaniaWarunkow.Oraz:
                    return grupa.Warunki.All(x => CzySpelniony(x, dokument));
                case SposobPorownaniaWarunkow.Lub:
                    return grupa.Warunki.Any(x => CzySpelniony(x, dokument));
                default:
                    throw new InvalidOperationException($"Brak obsługi porównywania atrybutów warunkowych ze sposobem porównywania '{grupa.Porownanie}' dla dokumentu z Subiekta nexo");
            }
        }
        
        Boolean CzyWarunekSpelnionyTekstowe(AtrybutWarunkowySubiektGt atrybut, DokumentSubiektGT dokument)
        {
            // Text assembled from the document for the attribute list this condition refers to.
            String tekstDoSprawdzenia = _atrybutyService.GetTekst(dokument, atrybut.Atrybuty);
            return new SprawdzenieWarunkuService().CzySpelniony(atrybut.Warunek, tekstDoSprawdzenia);
        }

        
        public List<String> WybierzKontaDlaMetody(MetodaEksportuEnum metoda, IBazaUstawien bazaUstawien, DokumentSubiektGT dokument)
        {
            List<MapowanieGrupyWarunkowNaKontoSubiektGt> mapowania = bazaUstawien.PobierzUstawienieAktualnegoProfilu<UstawieniaWyboruKontaPrzewoznikaSubiektGt>(DorvaTor.ModelSTD.USTAWIENIA.ENUMS.RodzajUstawienia.SubiektGtWyborKonta)
                .Mapowania.Where(x => x.CzyDlaMetody(metoda)).ToList();
            // With no mapping for the method, the result is an empty list rather than null.
            if (mapowania == null || mapowania.Any() == false)
            {
                return new List<String>();
            }

            // Evaluates every remaining mapping's group against the document; an unsupported
            // condition throws here.
            List<MapowanieGrupyWarunkowNaKontoSubiektGt> dopasowaneDoWarunkow = mapowania.Where(x => CzySpelniony(x.Grupa, dokument)).ToList();
            if (dopasowaneDoWarunkow == null || dopasowaneDoWarunkow.Any() == false)
            {
                return new List<String>();
            }

            List<string> guidy = new List<string>();
            foreach(MapowanieGrupyWarunkowNaKontoSubiektGt mapowanie in dopasowaneDoWarunkow)
            {
                // Keeps only entries with exactly this method, e.g. entries A, A, B for it give A
                // and B.
                List<String> guidyZGrupy = mapowanie.Mapowania.Where(x => x.Metoda == metoda).Select(x => x.GuidKonta).Distinct().ToList();
                if (guidyZGrupy.Any())
                {
                    guidy.AddRange(guidyZGrupy);
                }
            }

            // Removes duplicates that arise when several matched mappings point to the same
            // account.
            return guidy.Distinct().ToList();
        }
    }
}
