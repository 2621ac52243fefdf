/*
 * Connects the condition editor to the UstawieniaWyboruKontaPrzewoznikaSubiektNexo settings of the
 * current profile. The constructor loads those settings once. The Get and Aktualizuj methods then
 * read or replace the mappings and the alternative on that in-memory object, converting between
 * the generic MapowanieGrupyWarunkowNaKonto and its Subiekt Nexo form. Nothing reaches the
 * settings store until Zapisz serializes the object to XML and writes it back. UtworzNowyWarunek
 * builds a new condition from attributes that the user picks in a window.
 */
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.SubiektNexo.ATRYBUTY;
using DorvaTor.Model.SubiektNexo.POLA.INTERFEJSY;
using DorvaTor.Model.SubiektNexo.USTAWIENIA;
using DorvaTor.ModelSTD.ATRYBUTY;
using DorvaTor.ModelSTD.ATRYBUTY.ENUMS;
using DorvaTor.ModelSTD.ATRYBUTY.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.USTAWIENIA;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.ATRYBUTY;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.SUBIEKT_NEXO.ATRYBUTY
{
    public class ZrodloWarunkowSubiektNexo : IZrodloWarunkowWyboruKonta
    {
        private readonly IWindowService _windowService;
        private readonly IMessageBoxService _messageService;
        private readonly IBazaUstawien _bazaUstawien;
        private readonly UstawieniaWyboruKontaPrzewoznikaSubiektNexo _ustawienia;
        private readonly ISubiektNexoDefinicjePolWlasnych _polaWlasne;

        public ZrodloWarunkowSubiektNexo(IWindowService windowSedrvice, IBazaUstawien bazaUstawien, IMessageBoxService messageService, ISubiektNexoDefinicjePolWlasnych polaWlasne)
        {
            _windowService = windowSedrvice;
            _bazaUstawien = bazaUstawien;
            _messageService = messageService;
            _polaWlasne = polaWlasne;
            _ustawienia = _bazaUstawien.PobierzUstawienieAktualnegoProfilu<UstawieniaWyboruKontaPrzewoznikaSubiektNexo>(RodzajUstawienia.SubiektNexoWyborKonta);
        }

        public List<MapowanieGrupyWarunkowNaKonto> GetMapowania()
        {
            // Each mapping is wrapped in a new generic object, but Grupa and Mapowania are shared
            // references, so changes made to them reach the stored settings directly.
            return _ustawienia.Mapowania.Select(x =>
            {
                return new MapowanieGrupyWarunkowNaKonto() { Grupa = x.Grupa, Mapowania = x.Mapowania };
            }).ToList();
        }

        public IAtrybutWarunkowy UtworzNowyWarunek(RodzajAtrybutu oczekiwanyRodzajAtrybutu)
        {
            var generator = new AtrybutySubiektNexoGenerator(_polaWlasne);

            var WybraneAtrybuty = new List<AtrybutBase>();

            // The selected list starts empty, so the window opens with nothing pre-selected; the
            // generator supplies the attributes the user can choose from.
            var okno = new ZarzadzanieAtrybutamiViewModel(generator.GetDoDokumentu(), WybraneAtrybuty, _windowService, _messageService, oczekiwanyRodzajAtrybutu);
            _windowService.ShowWindow(okno, "Tytuł");
            // If the window was closed without saving, null is returned, and callers must handle
            // it.
            if (okno.CzyZapisany)
            {
                return new AtrybutWarunkowySubiektNexo(okno.WybraneAtrybuty.Select(x => x.Atrybut).ToList(), oczekiwanyRodzajAtrybutu);
            }

            return null;
        }

        public IGrupaWarunkow UtworzNowaGrupe()
        {
            // The "N" format gives 32 hex digits with no hyphens.
            return new GrupaAtrybutowWarunkowychSubiektNexo() { GuidGrupy = Guid.NewGuid().ToString("N") };
        }

        public void AktualizujMapowania(List<MapowanieGrupyWarunkowNaKonto> wszystkieMapowania)
        {
            _ustawienia.Mapowania = wszystkieMapowania.Select(x =>
            {
                // The cast succeeds only when each Grupa is a
                // GrupaAtrybutowWarunkowychSubiektNexo, such as one created by UtworzNowaGrupe, or
                // is null; any other group type throws InvalidCastException.
                return new MapowanieGrupyWarunkowNaKontoSubiektNexo() { Grupa = (GrupaAtrybutowWarunkowychSubiektNexo)x.Grupa, Mapowania = x.Mapowania };
            }).ToList();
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
            // The whole settings object is written at once, including the mappings and alternative
            // changed since loading.
            _bazaUstawien.AktualizujUstawieniaAktualnegoProfilu(RodzajUstawienia.SubiektNexoWyborKonta, SerializacjaXml.SerializeObjectToString<UstawieniaWyboruKontaPrzewoznikaSubiektNexo>(_ustawienia));
        }
    }
}
