/*
 * Applies the per-state settings to a Subiekt nexo document when a release document reaches a
 * given StanDokumentu. ZmienStan loads the nexo document and picks the settings for the state. It
 * then runs up to three steps in a fixed order: realizing shortages, changing the flag with a
 * generated comment, and writing configured fields. RealizujBraki checks the single carrier's
 * contents against the document positions. It asks Sfera to issue a document covering only the
 * missing quantities.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.NOSNIKI;
using DorvaTor.ModelSTD.NOSNIKI.INTERFEJSY;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.WYDANIA.DOKUMENTY;
using DorvaTor.ModelSTD.WYDANIA.ENUMS;
using DorvaTor.ModelSTD.WYDANIA.INTERFEJSY;
using DorvaTor.ModelSTD.WYDANIA.TOWARY;
using DorvaTor.ModelSTD.WYDANIA.ZRODLO;
using DorvaTor.Model.SubiektNexo.DOKUMENTY;
using DorvaTor.Model.SubiektNexo.INTERFEJSY;
using DorvaTor.Model.SubiektNexo.Sfera;
using DorvaTor.Model.SubiektNexo.ZAPISYWANIE;
using DorvaTor.Model.SubiektNexo;

namespace DorvaTor.SUBIEKT_NEXO.WYDANIA
{
    public class StatusWydaniaDoSubiektaNexoService
    {
        private readonly List<StatusWydaniaDoSubiektaNexoUstawienia> _ustawienia;
        private readonly SferaNexoService _sfera;
        private readonly IZapisywanieInformacjiDoPolanexo _zapisDoPola;
        private readonly IPobieranieDokumentuSubiektNexo _pobieranieDokumentu;
        private readonly TworzenieKomentarzaService _komentarzService;
        private readonly IBazaDokumentowMagazynowych _bazaWydan;
        private readonly IHistoriaNosniki _bazaNosnikow;

        public StatusWydaniaDoSubiektaNexoService(List<StatusWydaniaDoSubiektaNexoUstawienia> ustawienia,
            SferaNexoService sfera,
            IZapisywanieInformacjiDoPolanexo zapisDoPola,
            IPobieranieDokumentuSubiektNexo pobieranieDokumentu,
            TworzenieKomentarzaService komentarzService,
            IBazaDokumentowMagazynowych bazaWydan,
            IHistoriaNosniki bazaNosnikow)
        {
            _ustawienia = ustawienia ?? throw new ArgumentNullException(nameof(ustawienia));
            _sfera = sfera ?? throw new ArgumentNullException(nameof(sfera));
            _zapisDoPola = zapisDoPola ?? throw new ArgumentNullException(nameof(zapisDoPola));
            _pobieranieDokumentu = pobieranieDokumentu ?? throw new ArgumentNullException(nameof(pobieranieDokumentu));
            _komentarzService = komentarzService;
            _bazaWydan = bazaWydan ?? throw new ArgumentNullException(nameof(bazaWydan));
            _bazaNosnikow = bazaNosnikow ?? throw new ArgumentNullException(nameof(bazaNosnikow));
        }

        /// <summary>
        /// The nexo document is loaded before the settings are checked. A missing document
        /// therefore throws even for a state that has no settings.
        /// </summary>
        public void ZmienStan(int idDokumentu, StanDokumentu stan, DaneDokumentu wydanie)
        {
            DaneDokumentuNexo wydanieSfera = _pobieranieDokumentu.PobierzDaneDokumentu(idDokumentu);

            if (wydanieSfera == null)
            {
                throw new Exception($"Nie znaleziono w Subiekcie nexo dokumentu o id: {idDokumentu}");
            }

            // If several settings share the same state, only the first one is used. A state with
            // no settings leaves the document unchanged.
            StatusWydaniaDoSubiektaNexoUstawienia ustawienia = _ustawienia.FirstOrDefault(x => x.DlaStanu == stan);
            if (ustawienia == null)
            {
                return;
            }

            // Shortages are realized only for the Skompletowane state. This step runs before the
            // flag check, so a shortage document may already be issued when the missing-flag
            // exception below is thrown.
            if (stan == StanDokumentu.Skompletowane && ustawienia.RealizujBraki)
            {
                RealizujBraki(wydanie, ustawienia.RealizujBrakiJako, ustawienia.RealizujJakoParametr);
            }

            if (ustawienia.ZmienFlage)
            {
                if (ustawienia.Flaga == null)
                {
                    throw new Exception("Brak wybranej flagi do zmiany dla stanu: " + stan.GetOpis());
                }

                string komentarz = _komentarzService.UtworzKomentarz(wydanie);
                _sfera.ZmienFlage(wydanieSfera.Id, ustawienia.Flaga, komentarz);
            }

            // A null ZapisWPolach counts as "do not save".
            if (ustawienia.ZapisWPolach?.Zapisuj ?? false)
            {
                ZapisywaneInformacjeService2 z = new ZapisywaneInformacjeService2(ustawienia.ZapisWPolach, _zapisDoPola);
                IObiektZapisywanyDoNexo2 obiektDoZapisu = new WydanieZapisywaneDoNexo(wydanie);
                z.Zapisz(wydanieSfera.Id, wydanieSfera.Numer, wydanieSfera.Symbol, obiektDoZapisu);
            }
        }

        private void RealizujBraki(DaneDokumentu wydanie, RealizujBrakiJako realizujBrakiJako, string parametr)
        {
            // Carriers are looked up by the release document's own Id. The nexo document id from
            // ZmienStan is not used here.
            List<NosnikZZawartoscia> nosniki = _bazaNosnikow.PobierzNosnikiZZawartosciaDokumentu(wydanie.Id);

            // No carriers means nothing to compare, so no shortage document is issued.
            if (nosniki == null || !nosniki.Any())
            {
                return;
            }

            if (nosniki.Count > 1)
            {
                throw new Exception($"Nieprawidłowa liczba nośników do realizacji braków: {nosniki.Count}");
            }

            var nosnik = nosniki.First();
            // Holdings are built from the document's positions and then updated with the goods on
            // the carrier. GetNiezgodne returns the entries where the two disagree.
            var stanyPosiadania = new StanyPosiadaniaTowarow(_bazaWydan.PobierzPozycjeDokumentowMagazynowych(new List<long>() {wydanie.Id}));
            stanyPosiadania.Aktualizuj(nosnik.Towary);

           List<StanPosiadaniaTowaru> niezgodne =  stanyPosiadania.GetNiezgodne();

           // Any entry with a positive IleNadmiaru aborts the step before anything is issued, even
           // if other entries are short.
           if (niezgodne.Where(x => x.IleNadmiaru() > 0).Any())
           {
               throw new Exception("Istnieją nadmiarowe towary w nośniku: " + nosnik.Nosnik.Nazwa + " dla dokumentu " + wydanie.NumerDokumentuZrodla);
           }

           // Each entry with a positive IleBrakuje becomes a BrakTowaru for exactly that amount.
           // For example, an entry reporting 2 missing yields a BrakTowaru of 2.
           List<BrakTowaru> braki = niezgodne.Where(x => x.IleBrakuje() > 0).Select(x => new BrakTowaru(x.Towar, x.IleBrakuje())).ToList();
           if (!braki.Any())
           {
               return;
           }

            // The shortage document is issued against the source document, whose id is converted
            // to int here. A value that cannot be converted throws before Sfera is called.
            var idFaktury = Convert.ToInt32(wydanie.IdDokumentuZrodla);
            var dokumentBraków = _sfera.RealizujNaBraki(idFaktury, realizujBrakiJako, parametr, braki);
            Loger.Instance.ZalogujInformacje($"Wystawiono dokument: {dokumentBraków.Numer} - {dokumentBraków.Id}");
        }
    }
}
