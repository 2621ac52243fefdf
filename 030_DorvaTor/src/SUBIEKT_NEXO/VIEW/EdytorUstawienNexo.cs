/*
 * Opens the settings window that matches a setting's kind and reports whether that window's view
 * model ended up saved. The constructor stores the shared dependencies and the user id. Edytuj
 * switches on Rodzaj, builds that kind's view model from the stored values and the setting, shows
 * it through the window service, and returns the view model's CzyZapisany. Every call builds a
 * fresh view model.
 */
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.SubiektNexo.POLA.INTERFEJSY;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.SUBIEKT_NEXO.DO_GEIS;
using DorvaTor.SUBIEKT_NEXO.DO_LISTU.DHL;
using DorvaTor.SUBIEKT_NEXO.DO_LISTU.DPD;
using DorvaTor.SUBIEKT_NEXO.DO_LISTU.DSV;
using DorvaTor.SUBIEKT_NEXO.DO_LISTU.GLS_DE;
using DorvaTor.SUBIEKT_NEXO.DO_LISTU.SUUS;
using DorvaTor.SUBIEKT_NEXO.DO_LISTU.SWIAT_PRZESYLEK;
using DorvaTor.ModelSTD.USTAWIENIA;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using System;

namespace DorvaTor.SUBIEKT_NEXO.VIEW
{
    public class EdytorUstawienNexo : IEdytorUstawien
    {
        /// <summary>
        /// These fields are set once in the constructor and afterwards only passed as arguments to
        /// the view models that Edytuj builds.
        /// </summary>
        private IWindowService _windowService;
        private IMessageBoxService _messageService;
        private ISubiektNexoDefinicjePolWlasnych _polaWlasne;
        private IBazaUstawien _bazaUstawien;
        private int _idUzytkownika;

        public EdytorUstawienNexo(
           IWindowService windowService,
        IMessageBoxService messageService,
        ISubiektNexoDefinicjePolWlasnych polaWlasne,
        IBazaUstawien bazaUstawien,
         int idUzytkownika)
        {
            _windowService = windowService;
            _messageService = messageService;
            _polaWlasne = polaWlasne;
            _bazaUstawien = bazaUstawien;
            _idUzytkownika = idUzytkownika;
        }

        /// <summary>
        /// The result is read straight after ShowWindow returns, so it is whatever CzyZapisany
        /// holds at that moment.
        /// </summary>
        public bool Edytuj(Ustawienie ustawienie)
        {
            switch (ustawienie.Rodzaj)
            {
                case RodzajUstawienia.SubiektNexoDoDpd:
                    var vmDpd = new SubiektNexoDoDpdUstawieniaViewModel(_windowService, _messageService, _polaWlasne, _bazaUstawien, ustawienie,_idUzytkownika);
                    _windowService.ShowWindow(vmDpd, "Subiekt nexo -> DPD");
                    return vmDpd.CzyZapisany;
                case RodzajUstawienia.SubiektNexoDoDhl:
                    var vmDhl = new SubiektNexoDoDhl24UstawieniaViewModel(_windowService, _messageService, _polaWlasne, _bazaUstawien, ustawienie, _idUzytkownika);
                    _windowService.ShowWindow(vmDhl, "Subiekt nexo -> DHL");
                    return vmDhl.CzyZapisany;
                case RodzajUstawienia.SubiektNexoDoDsv:
                    var vmDsv = new SubiektNexoDoDsvUstawieniaViewModel(_windowService, _messageService, _polaWlasne, _bazaUstawien, ustawienie, _idUzytkownika);
                    _windowService.ShowWindow(vmDsv, "Subiekt nexo -> DSV");
                    return vmDsv.CzyZapisany;
                case RodzajUstawienia.SubiektNexoDoGeis:
                    // Both GEIS variants are built through the static DlaWersjiZBazyDanych
                    // factory. They receive only the store, the setting and the user id, with no
                    // window, message or custom-field service.
                    var vmGeis = SubiektNexoDoGeisUstawieniaViewModel.DlaWersjiZBazyDanych(_bazaUstawien, ustawienie, _idUzytkownika);
                    _windowService.ShowWindow(vmGeis, "Subiekt nexo -> GEIS");
                    return vmGeis.CzyZapisany;
                case RodzajUstawienia.SubiektNexoDoGeisCargo:
                    var vmGeisCargo = SubiektNexoDoGeisCargoUstawieniaViewModel.DlaWersjiZBazyDanych(_bazaUstawien, ustawienie, _idUzytkownika);
                    _windowService.ShowWindow(vmGeisCargo, "Subiekt nexo -> GEIS");
                    return vmGeisCargo.CzyZapisany;
                case RodzajUstawienia.SubiektNexoDoGlsDe:
                    var vmGlsDe = new SubiektNexoDoGlsDeUstawieniaViewModel(_windowService, _messageService, _polaWlasne, _bazaUstawien, ustawienie, _idUzytkownika);
                    _windowService.ShowWindow(vmGlsDe, "Subiekt nexo -> GLS DE");
                    return vmGlsDe.CzyZapisany;
                case RodzajUstawienia.SubiektNexoDoSuus:
                    // The Suus and Swiat Przesylek constructors order their arguments differently
                    // from the DPD-style ones. When editing a call, copy it from its own
                    // constructor's signature, not from a neighbouring case.
                    var vmSuus = new SubiektNexoDoSuusUstawieniaViewModel(_bazaUstawien, _windowService, _messageService, _polaWlasne, ustawienie, _idUzytkownika);
                    _windowService.ShowWindow(vmSuus, "Subiekt nexo -> Suus");
                    return vmSuus.CzyZapisany;
                case RodzajUstawienia.SubiektNexoDoSwiatPrzesylek:
                    var vmSwiatPrzesylek = new SubiektNexoDoSwiatPrzesylekUstawieniaViewModel(_windowService, _messageService, _polaWlasne, ustawienie,_bazaUstawien,_idUzytkownika);
                    _windowService.ShowWindow(vmSwiatPrzesylek, "Subiekt nexo -> ŚWIAT PRZESYŁEK");
                    return vmSwiatPrzesylek.CzyZapisany;
                default:
                    // A kind with no case, such as a newly added RodzajUstawienia member, fails
                    // here at edit time and puts the kind in the message. Supporting a carrier
                    // means adding a case.
                    throw new NotImplementedException($"Brak obsługi edycji ustawienia: {ustawienie.Rodzaj}");
            }
        }
    }
}
