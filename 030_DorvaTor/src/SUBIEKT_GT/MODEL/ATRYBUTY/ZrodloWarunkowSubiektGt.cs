/*
 * Reads and edits, through settings of the current profile, the rules that map groups of attribute
 * conditions to accounts. The constructor loads UstawieniaWyboruKontaPrzewoznikaSubiektGt once.
 * GetMapowania, AktualizujMapowania, GetUstawieniaAlternatywne and AktualizujAlternatywe then read
 * or replace parts of that in-memory object. Nothing reaches storage until Zapisz serializes the
 * whole object to XML and writes it under RodzajUstawienia.SubiektGtWyborKonta. New conditions
 * come from an attribute window fed by AtrybutySubiektGtGenerator.
 */
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.ATRYBUTY;
using DorvaTor.ModelSTD.ATRYBUTY.ENUMS;
using DorvaTor.ModelSTD.ATRYBUTY.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.USTAWIENIA;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.View.ATRYBUTY;
using DorvaTor.View.COMMON.BASE;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.SUBIEKT_GT.MODEL.ATRYBUTY
{
    public class ZrodloWarunkowSubiektGt : IZrodloWarunkowWyboruKonta
    {
        private readonly IWindowService _windowService;
        private readonly IMessageBoxService _messageService;
        private readonly IBazaUstawien _bazaUstawien;
        private readonly UstawieniaWyboruKontaPrzewoznikaSubiektGt _ustawienia;
        private readonly IDefinicjePolWlasnychSubiektGt _polaWlasne;

        public ZrodloWarunkowSubiektGt(IWindowService windowSedrvice, IBazaUstawien bazaUstawien, IMessageBoxService messageService, IDefinicjePolWlasnychSubiektGt polaWlasne)
        {
            _windowService = windowSedrvice ?? throw new ArgumentNullException(nameof(windowSedrvice));
            _bazaUstawien = bazaUstawien ?? throw new ArgumentNullException(nameof(bazaUstawien));
            _messageService = messageService ?? throw new ArgumentNullException(nameof(messageService));
            _polaWlasne = polaWlasne ?? throw new ArgumentNullException(nameof(polaWlasne));

            // Settings are read only once, here; later changes to the stored profile are not seen
            // by this instance, and Zapisz replaces them with this copy.
            _ustawienia = _bazaUstawien.PobierzUstawienieAktualnegoProfilu<UstawieniaWyboruKontaPrzewoznikaSubiektGt>(RodzajUstawienia.SubiektGtWyborKonta);
        }

        public List<MapowanieGrupyWarunkowNaKonto> GetMapowania()
        {
            // Each stored SubiektGt entry is projected into the general
            // MapowanieGrupyWarunkowNaKonto type the caller works with.
            return _ustawienia.Mapowania.Select(x => new MapowanieGrupyWarunkowNaKonto()
            {
                Grupa = x.Grupa,
                Mapowania = x.Mapowania
            }).ToList();
        }

        public IAtrybutWarunkowy UtworzNowyWarunek(RodzajAtrybutu oczekiwanyRodzajAtrybutu)
        {
            // The window starts with no existing attributes, offers those from
            // factory.GetDoDokumentu(), and is given oczekiwanyRodzajAtrybutu as passed in.
            var factory = new AtrybutySubiektGtGenerator(_polaWlasne);
            var istniejaceAtrybuty = new List<AtrybutBase>();

            var vm = new ZarzadzanieAtrybutamiViewModel(factory.GetDoDokumentu(), istniejaceAtrybuty, _windowService, _messageService, oczekiwanyRodzajAtrybutu);
            this._windowService.ShowWindow(vm, "Tytuł");

            // The result is read right after ShowWindow returns: only a saved window yields a
            // condition built from the chosen attributes, otherwise null is returned and callers
            // must handle it.
            if (vm.CzyZapisany)
            {
                return new AtrybutWarunkowySubiektGt(vm.WybraneAtrybuty.Select(x => x.Atrybut).ToList(), oczekiwanyRodzajAtrybutu);
            }

            return null;
        }

        public IGrupaWarunkow UtworzNowaGrupe()
        {
            // Each new group gets a fresh GUID in "N" format, 32 hex digits without hyphens.
            return new GrupaAtrybutowWarunkowychSubiektGt() { GuidGrupy = Guid.NewGuid().ToString("N") };
        }

        public void AktualizujMapowania(List<MapowanieGrupyWarunkowNaKonto> wszystkieMapowania)
        {
            // Replaces the whole mapping list. Each Grupa must really be a
            // GrupaAtrybutowWarunkowychSubiektGt, such as one from UtworzNowaGrupe, or the cast
            // throws InvalidCastException. Changes stay in memory until Zapisz.
            _ustawienia.Mapowania = wszystkieMapowania.Select(x => new MapowanieGrupyWarunkowNaKontoSubiektGt()
            {
                Grupa = (GrupaAtrybutowWarunkowychSubiektGt)x.Grupa,
                Mapowania = x.Mapowania
            }).ToList();
        }

        public UstawieniaAlternatywyWyboruKonta GetUstawieniaAlternatywne()
        {
            return _ustawienia.Alternatywa;
        }

        public void AktualizujAlternatywe(UstawieniaAlternatywyWyboruKonta alternatywa)
        {
            // The new alternative stays in memory until Zapisz writes it.
            _ustawienia.Alternatywa = alternatywa;
        }

        public void Zapisz()
        {
            // Writes the whole in-memory settings object, with all mapping and alternative changes
            // made since construction, over the profile's stored value.
            _bazaUstawien.AktualizujUstawieniaAktualnegoProfilu(RodzajUstawienia.SubiektGtWyborKonta, SerializacjaXml.SerializeObjectToString(_ustawienia));
        }
    }
}
