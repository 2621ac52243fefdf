/*
 * Decides whether conditions on a Subiekt nexo document hold, and picks account identifiers for an
 * export method. WybierzKontaDlaMetody reads the current profile's account-choice settings and
 * keeps the mappings for the method. It then tests each mapping's group through the group overload
 * of CzySpelniony, which tests each of the group's conditions through the single-condition
 * overload. A single condition reads the document's text through the shared _atrybutyService and
 * compares it through a new SprawdzenieWarunkuService. Only textual comparisons are handled; any
 * other kind throws.
 */
namespace DorvaTor.Model.SubiektNexo.ATRYBUTY
{
    using ENUMS;
    using DorvaTor.ModelSTD.ATRYBUTY;
    using DorvaTor.ModelSTD.ATRYBUTY.ENUMS;
    using DorvaTor.ModelSTD.ATRYBUTY.INTERFEJSY;
    using DorvaTor.ModelSTD.COMMON.ENUMS;
    using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
    using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
    using Model.SubiektNexo.DOKUMENTY;
    using Model.SubiektNexo.USTAWIENIA;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public class AtrybutyWarunkoweSubiektNexoService
    {
        /// <summary>
        /// Created once in the constructor and reused by every condition check on this instance.
        /// </summary>
        private AtrybutySubiektNexoService _atrybutyService;

        public AtrybutyWarunkoweSubiektNexoService()
        {
            _atrybutyService = new AtrybutySubiektNexoService();
        }

        public bool CzySpelniony(AtrybutWarunkowySubiektNexo atrybut, DokumentSubiektNexo dokument)
        {
            // Any comparison kind other than Tekstowe throws InvalidOperationException, so a group
            // that reaches such a condition fails with an exception instead of evaluating to
            // false.
            switch (atrybut.Warunek.RodzajPorownania)
            {
                case RodzajPorownaniaAtrybutu.Tekstowe:
                    return CzyWarunekSpelnionyTekstowe(atrybut, dokument);
                default:
                    throw new InvalidOperationException($"Brak obsługi porównywania wartości o typie '{atrybut.Warunek.RodzajPorownania}' dla dokumentu z Subiekta nexo");
            }
        }

        public bool CzySpelniony(GrupaAtrybutowWarunkowychSubiektNexo grupa, DokumentSubiektNexo dokument)
        {
            // Oraz needs every condition to hold and Lub needs at least one. On an empty Warunki
            // list, All gives true and Any gives false. Both stop at the first deciding condition,
            // so later conditions, even unsupported ones, are not evaluated.
            switch (grupa.Porownanie)
            {
                case SposobPorownaniaWarunkow.Oraz:
                {
                    return grupa.Warunki.All(x => CzySpelniony(x, dokument));
                }
                case SposobPorownaniaWarunkow.Lub:
                    return grupa.Warunki.Any(x => CzySpelniony(x, dokument));
            }
            // Reached only for Porownanie values other than Oraz and Lub.
            throw new InvalidOperationException($"Brak obsługi porównywania atrybutów warunkowych ze sposobem porównywania '{grupa.Porownanie}' dla dokumentu z Subiekta nexo");
        }

        private bool CzyWarunekSpelnionyTekstowe(AtrybutWarunkowySubiektNexo atrybut, DokumentSubiektNexo dokument)
        {
            string wartoscDokumentu = _atrybutyService.GetTekst(dokument, atrybut.Atrybuty);
            return new SprawdzenieWarunkuService().CzySpelniony(atrybut.Warunek, wartoscDokumentu);
        }

        private bool CzyWarunekSpelnionyLiczbowy(AtrybutWarunkowySubiektNexo atrybut, DokumentSubiektNexo dokument)
        {
            string wartoscDokumentu = _atrybutyService.GetTekst(dokument, atrybut.Atrybuty);
            return new SprawdzenieWarunkuService().CzySpelniony(atrybut.Warunek, wartoscDokumentu);
        }

        public List<string> WybierzKontaDlaMetody(MetodaEksportuEnum metoda, IBazaUstawien bazaUstawien, DokumentSubiektNexo dokument)
        {
            List<MapowanieGrupyWarunkowNaKontoSubiektNexo> mapowaniaWMetodzie = bazaUstawien
                .PobierzUstawienieAktualnegoProfilu<UstawieniaWyboruKontaPrzewoznikaSubiektNexo>(RodzajUstawienia.SubiektNexoWyborKonta)
                .Mapowania
                .Where(x => x.CzyDlaMetody(metoda))
                .ToList();

            // No mapping for this method means no accounts are chosen, so the groups are not
            // evaluated at all.
            if (mapowaniaWMetodzie == null || !mapowaniaWMetodzie.Any())
            {
                return new List<string>();
            }

            // Each remaining mapping's group is evaluated against the document, and only mappings
            // whose group holds contribute accounts.
            List<MapowanieGrupyWarunkowNaKontoSubiektNexo> spelnioneMapowania = mapowaniaWMetodzie
                .Where(x => CzySpelniony(x.Grupa, dokument))
                .ToList();

            if (spelnioneMapowania == null || !spelnioneMapowania.Any())
            {
                return new List<string>();
            }

            List<string> wybraneKontaLista = new List<string>();
            foreach (MapowanieGrupyWarunkowNaKontoSubiektNexo mapowanieWarunkowe in spelnioneMapowania)
            {
                // A chosen mapping may hold entries for several methods, so its entries are
                // filtered by metoda again before their GuidKonta values are taken.
                List<string> spelnioneMapowaniaKonta = mapowanieWarunkowe.Mapowania
                    .Where(x => x.Metoda == metoda)
                    .Select(x => x.GuidKonta)
                    .Distinct()
                    .ToList();

                if (spelnioneMapowaniaKonta.Any())
                {
                    wybraneKontaLista.AddRange(spelnioneMapowaniaKonta);
                }
            }

            // Accounts repeated across mappings appear once, in first-seen order. For example,
            // mapping A gives k1 and k2 and mapping B gives k2 and k3, so the result is k1, k2,
            // k3.
            return wybraneKontaLista
                .Distinct()
                .ToList();
        }
    }
}
