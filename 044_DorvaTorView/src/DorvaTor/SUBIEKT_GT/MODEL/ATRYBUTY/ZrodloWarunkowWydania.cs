/*
 * Loads the condition-group settings of one settings kind for the current profile once, at
 * construction, and keeps them in memory. Groups are read and replaced there. New conditions come
 * from an attribute-selection dialog, and new groups get fresh identifiers. Only Zapisz writes the
 * groups back to the settings store, as XML.
 */
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.ATRYBUTY;
using DorvaTor.ModelSTD.ATRYBUTY.ENUMS;
using DorvaTor.ModelSTD.ATRYBUTY.INTERFEJSY;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.WYDANIA.ATRYBUTY;
using DorvaTor.SUBIEKT_GT.MODEL.ATRYBUTY;
using DorvaTor.View.ATRYBUTY;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.SUBIEKT_GT.MODEL.ATRYBUTY
{
    public class ZrodloWarunkowWydania : IDefinicjeGrupWarunkow, IZrodloWarunkow
    {
        private readonly IWindowService _windowService;
        private readonly IMessageBoxService _messageService;
        private readonly IBazaUstawien _bazaUstawien;
        private GrupyWarunkowWydaniaUstawienia _ustawienia;
        private readonly RodzajUstawienia _rodzajUstawienia;


        public ZrodloWarunkowWydania(IWindowService windowSedrvice, IBazaUstawien bazaUstawien, IMessageBoxService messageService, RodzajUstawienia rodzajUstawienia)
        {
            _windowService = windowSedrvice ?? throw new ArgumentNullException(nameof(windowSedrvice));
            _bazaUstawien = bazaUstawien ?? throw new ArgumentNullException(nameof(bazaUstawien));
            _messageService = messageService ?? throw new ArgumentNullException(nameof(messageService));
            _rodzajUstawienia = rodzajUstawienia;
            // The settings are read only here, so later changes in the store are not seen by this
            // instance.
            _ustawienia = _bazaUstawien.PobierzUstawienieAktualnegoProfilu<GrupyWarunkowWydaniaUstawienia>(_rodzajUstawienia);
        }

        public IAtrybutWarunkowy UtworzNowyWarunek(RodzajAtrybutu oczekiwanyRodzajAtrybutu)
        {
            var atrybuty = new AtrybutyMagazynGenerator();
            // The dialog starts with an empty selection; the condition is built from the dialog's
            // own WybraneAtrybuty afterwards.
            var wybraneAtrybuty = new List<AtrybutBase>();

            var viewmodel = new ZarzadzanieAtrybutamiViewModel(atrybuty.GetDoDokumentu(), wybraneAtrybuty, _windowService, _messageService, oczekiwanyRodzajAtrybutu);

            _windowService.ShowWindow(viewmodel, "Tytuł");

            // When the dialog is not saved, null is returned, so callers must handle a null
            // condition.
            if (viewmodel.CzyZapisany)
            {
                return new AtrybutWarunkowyMagazyn(viewmodel.WybraneAtrybuty.Select(x => x.Atrybut).ToList(), oczekiwanyRodzajAtrybutu);
            }

            return null;
        }

        public IGrupaWarunkow UtworzNowaGrupe()
        {
            // The "N" format gives 32 hex digits without hyphens.
            return new GrupaAtrybutowWarunkowychMagazyn() { GuidGrupy = Guid.NewGuid().ToString("N") };
        }

        public void Aktualizuj(List<IGrupaWarunkow> wszysktie)
        {
            // Replaces the in-memory list without persisting it. Each group must be a
            // GrupaAtrybutowWarunkowychMagazyn, or the cast throws InvalidCastException.
            _ustawienia.Grupy = wszysktie.Select(x => (GrupaAtrybutowWarunkowychMagazyn)x).ToList();
        }

        public List<ReferencjaGrupyWarunkow> GetReferencjeGrup()
        {
            // Built from the in-memory groups, so groups set by Aktualizuj but not yet saved are
            // included.
            return GetGrupy().Select(x => new ReferencjaGrupyWarunkow(x)).ToList();
        }

        public void Zapisz(List<IGrupaWarunkow> grupy)
        {
            // The whole settings object is serialized, not just the groups.
            _ustawienia.Grupy = grupy.Cast<GrupaAtrybutowWarunkowychMagazyn>().ToList();
            _bazaUstawien.AktualizujUstawieniaAktualnegoProfilu(_rodzajUstawienia, SerializacjaXml.SerializeObjectToString(_ustawienia));
        }

        public List<IGrupaWarunkow> GetGrupy()
        {
            return _ustawienia.Grupy.Cast<IGrupaWarunkow>().ToList();
        }
    }
}
