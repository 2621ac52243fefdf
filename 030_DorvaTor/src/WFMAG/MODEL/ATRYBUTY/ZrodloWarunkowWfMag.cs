/*
 * Supplies the carrier-account selection rules for the profile that is current when the object is
 * built: mappings from condition groups to accounts, plus an alternative setting. The settings are
 * loaded once in the constructor and kept in memory. GetMapowania and AktualizujMapowania convert
 * between the WfMag-specific stored types and the generic MapowanieGrupyWarunkowNaKonto, and the
 * Aktualizuj methods change only that in-memory copy. Nothing reaches the settings store until
 * Zapisz serializes the whole object to XML and writes it back under the same settings kind. New
 * conditions are built through a dialog window.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.ATRYBUTY.ENUMS;
using DorvaTor.ModelSTD.ATRYBUTY.INTERFEJSY;
using DorvaTor.ModelSTD.USTAWIENIA;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.View.ATRYBUTY;

namespace DorvaTor.WFMAG.MODEL.ATRYBUTY
{
    public class ZrodloWarunkowWfMag : IZrodloWarunkowWyboruKonta
    {
        private readonly IWindowService _windowService;
        private readonly IMessageBoxService _messageService;
        private readonly IBazaUstawien _bazaUstawien;

        private readonly UstawieniaWyboruKontaPrzewoznikaWfMag _ustawienia;

        public ZrodloWarunkowWfMag(IWindowService windowSedrvice, IBazaUstawien bazaUstawien, IMessageBoxService messageService)
        {
            _windowService = windowSedrvice ?? throw new ArgumentNullException(nameof(windowSedrvice));
            _bazaUstawien = bazaUstawien ?? throw new ArgumentNullException(nameof(bazaUstawien));
            _messageService = messageService ?? throw new ArgumentNullException(nameof(messageService));

            // Loaded only here, so a profile switch after construction is not picked up by this
            // instance.
            _ustawienia = _bazaUstawien.PobierzUstawienieAktualnegoProfilu<UstawieniaWyboruKontaPrzewoznikaWfMag>(RodzajUstawienia.WfMagWyborKonta);
        }

        public List<MapowanieGrupyWarunkowNaKonto> GetMapowania()
        {
            return _ustawienia.Mapowania.Select(x => new MapowanieGrupyWarunkowNaKonto() { Grupa = (IGrupaWarunkow)x.Grupa, Mapowania = x.Mapowania }).ToList();
        }

        public IAtrybutWarunkowy UtworzNowyWarunek(RodzajAtrybutu oczekiwanyRodzajAtrybutu)
        {
            var atrGen = new AtrybutyWfMagGenerator();

            var atrybutyDostepne = new List<ModelSTD.ATRYBUTY.AtrybutBase>();

            ZarzadzanieAtrybutamiViewModel edytujWarunkiViewModel = new ZarzadzanieAtrybutamiViewModel(atrGen.GetDoDokumentu(), atrybutyDostepne, _windowService, _messageService, oczekiwanyRodzajAtrybutu);
            // CzyZapisany is read right after ShowWindow, so this relies on the window being shown
            // modally.
            _windowService.ShowWindow(edytujWarunkiViewModel, "Tytuł");

            // When the dialog was not saved, null is returned and callers must check for it.
            if (edytujWarunkiViewModel.CzyZapisany)
            {
                return new AtrybutWarunkowyWfMag(edytujWarunkiViewModel.WybraneAtrybuty.Select(x => x.Atrybut).ToList(), oczekiwanyRodzajAtrybutu);
            }

            return null;
        }

        public IGrupaWarunkow UtworzNowaGrupe()
        {
            // Each new group gets a fresh GUID written as 32 hex digits without hyphens ("N"
            // format).
            return new GrupaAtrybutowWarunkowychWfMag() { GuidGrupy = Guid.NewGuid().ToString("N") };
        }

        public void AktualizujMapowania(List<MapowanieGrupyWarunkowNaKonto> wszystkieMapowania)
        {
            // Replaces the whole list; each Grupa is cast back to GrupaAtrybutowWarunkowychWfMag,
            // so a group of any other type fails here.
            _ustawienia.Mapowania = wszystkieMapowania.Select(x => new USTAWIENIA.MapowanieGrupyWarunkowNaKontoWfMag() { Grupa = (GrupaAtrybutowWarunkowychWfMag)x.Grupa, Mapowania = x.Mapowania }).ToList();
        }

        public UstawieniaAlternatywyWyboruKonta GetUstawieniaAlternatywne()
        {
            return _ustawienia.Alternatywa;
        }

        public void AktualizujAlternatywe(UstawieniaAlternatywyWyboruKonta alternatywa)
        {
            _ustawienia.Alternatywa = alternatywa;
        }

        public void Zapisz()
        {
            // Writes the whole in-memory settings, including any mapping or alternative changes
            // made since loading, as one XML string to the current profile.
            _bazaUstawien.AktualizujUstawieniaAktualnegoProfilu(RodzajUstawienia.WfMagWyborKonta, SerializacjaXml.SerializeObjectToString<UstawieniaWyboruKontaPrzewoznikaWfMag>(_ustawienia));
        }
    }
}
